/*
 * Moves a bought item through checkout. When it touches the belt while no longer parented under
 * "ShopItems", it jumps to the belt and tweens to the scanner over two seconds. On arrival a scan
 * sound plays, and a second later GameManager plays the register button animations and NumItems
 * drops by one. A belt hit while still under "ShopItems" only sets alreadyTriggered, so
 * ProcessAlreadyTriggered can start the same motion later. Entering a collider whose name contains
 * "Front" plays the bag sound and marks the item as bagged.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class ShopItemCashier : MonoBehaviour
{
	public Boolean alreadyTriggered=false;
	public Boolean inBag=false;

	// Use this for initialization
	void Start ()
	{
	}

	void OnTriggerExit2D(Collider2D other){
		Debug.Log ("Exiting trigger: "+other.name);
	}
	
	void OnTriggerEnter2D (Collider2D other)
	{
		Debug.Log ("ShopItemCashier trigger: "+other.name);
		if(other.name.Equals("Belt")&&!transform.parent.name.Equals("ShopItems")){
			Debug.Log("Shop item on belt");
			GameManager.instance.cashierItemOnBelt=true;
			transform.position=GameManager.instance.beltCashier.transform.position;
			// iTween calls itweencomplete by its name on this gameObject, so renaming that method
			// stops the scan step.
			iTween.MoveTo (gameObject, iTween.Hash ("position", GameManager.instance.scannerCashier.transform.position,"easetype", iTween.EaseType.easeInOutSine,"time", 2f, "oncomplete","itweencomplete", "oncompletetarget", gameObject));
		}else if(other.name.Equals("Belt")){
			alreadyTriggered=true;
		}else if(other.name.Contains("Front")){
			SoundManager.instance.PlayItemIntoBag();
			Debug.Log("my pos y is: "+transform.localPosition.y+" bag front pos y is: "+other.transform.localPosition.y);
			inBag=true;
		}
	}
	
	public void ProcessAlreadyTriggered(){
		Debug.Log("Shop item on belt");
		GameManager.instance.cashierItemOnBelt=true;
		transform.position=GameManager.instance.beltCashier.transform.position;
		iTween.MoveTo (gameObject, iTween.Hash ("position", GameManager.instance.scannerCashier.transform.position,"easetype", iTween.EaseType.easeInOutSine,"time", 2f, "oncomplete","itweencomplete", "oncompletetarget", gameObject));
	}
	
	void itweencomplete(){
		Debug.Log ("Complete");

		SoundManager.instance.PlayScanRegister();
		// Invoke finds ShowRegisterLarge by its string name after a 1 second delay.
		Invoke ("ShowRegisterLarge", 1.0f);
	}
	
	void ShowRegisterLarge(){
		GameManager.instance.playRegisterBtnAnimations();
		GameManager.instance.NumItems--;
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
}
