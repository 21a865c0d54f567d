/*
 * Plays the game's music and sound effects through one static instance set in Awake. Every effect
 * is gated on soundOn. Start reads the "SoundOff" PlayerPrefs key, where 1 means off, to decide
 * whether music starts. SoundChange flips the flag, starts or stops the music, and saves the new
 * state under the same key.
 */
using UnityEngine;
using UnityEngine.UI;

public class SoundManager : MonoBehaviour
{
	public static SoundManager instance;
	public AudioSource bgMusic;
	public AudioSource registerKey;
	
	public AudioSource endCust;
	public AudioSource itemIntoCart;
	public AudioSource cartMove;
	public AudioSource scanRegister;
	public AudioSource receiptPrint;
	public AudioSource itemadded;
	public AudioSource itemIntoBag;
	public AudioSource fireworks;

	private bool soundOn=true;

	void Awake(){
		instance = this;
	}

	// Use this for initialization
	void Start ()
	{
		if (PlayerPrefs.GetInt ("SoundOff") == 1) {
			soundOn = false;
		}else{
			bgMusic.Play();
			soundOn=true;
		}
	}
	
	public void SoundChange(){
		soundOn = !soundOn;
		if(soundOn){
			// Checking isPlaying keeps music that is already running from restarting.
			if(!bgMusic.isPlaying){
				bgMusic.Play();
			}
			PlayerPrefs.SetInt ("SoundOff", 0);
		}else{
			bgMusic.Stop();
			PlayerPrefs.SetInt ("SoundOff", 1);
		}
	}
	
	public void PlayRegisterTap(){
		if(soundOn){
			registerKey.Play();
		}
	}
	
	public void PlayEndCust(){
		if(soundOn){
			endCust.Play();
		}
	}
	
	public void PlayItemIntoCart(){
		if(soundOn){
			itemIntoCart.Play();
			// A cart drop plays two clips at once.
			itemadded.Play();
		}
	}
	
	public void PlayItemIntoBag(){
		if(soundOn){
			itemIntoBag.Play();
		}
	}
	
	public void PlayCartMove(){
		if(soundOn){
			cartMove.Play();
		}
	}
	
	public void PlayScanRegister(){
		if(soundOn){
			scanRegister.Play();
		}
	}
	
	public void PlayReceiptPrint(){
		if(soundOn){
			receiptPrint.Play();
		}
	}
	
	public void PlayFireworks(){
		if(soundOn){
			fireworks.Play();
		}
	}
}
