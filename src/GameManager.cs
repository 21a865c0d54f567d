using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The game's state, from the shop to the checkout. Reached through instance, which Awake sets.
/// </summary>
public class GameManager : MonoBehaviour
{
	public static GameManager instance;
	public GameObject cartMask;
	// The cart's slots, filled in order.
	public List<Transform> itemsInCart;
	public GameObject beltCashier;
	public GameObject scannerCashier;
	public GameObject itemLocation;
	public Animation[] registerBtnAnimations;

	public bool checkingOut=false;
	public bool itemHitCart=false;
	public bool cashierItemOnBelt=false;
	public int NumItems;

	/// <summary>
	/// Stored in PlayerPrefs, so coins outlast a restart.
	/// </summary>
	public int NumCoins{
		get{ return PlayerPrefs.GetInt ("NumCoins"); }
		set{ PlayerPrefs.SetInt ("NumCoins", value); }
	}

	void Awake(){
		instance = this;
	}

	/// <summary>
	/// Ends the shop round and begins the checkout: no more copies are made, and the camera follows the cart.
	/// </summary>
	public void ShopSceneTwo(){
		checkingOut = true;
	}

	// Update is called once per frame
	void Update(){
		if (checkingOut) {
			SmoothCamera2D.instance.Move ();
		}
	}

	/// <summary>
	/// The scanned item is done, so the belt is free for the next one.
	/// </summary>
	public void playRegisterBtnAnimations(){
		foreach (Animation anim in registerBtnAnimations) {
			anim.Play ();
		}
		cashierItemOnBelt = false;
	}
}
