using UnityEngine;

public class CartHit : MonoBehaviour {

	void OnTriggerEnter2D(Collider2D other)
	{
		Debug.Log ("In cart trigger for: " + other.name);
		// ShopItem keeps a dropped copy only after this hit, and clears it on drop.
		GameManager.instance.itemHitCart = true;
	}
}
