using UnityEngine;

public class FinishLine : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}

	void OnTriggerEnter2D(Collider2D other)
	{
		Debug.Log ("In fnish line trigger for: " + other.name);
		// Only the collider named "CartFront" ends the customer's turn.
		if (other.name.Equals("CartFront")){
			SoundManager.instance.PlayEndCust();
			Debug.Log ("In trigger enter");
			GameManager.instance.ShopSceneTwo ();

		}
	}

	// Update is called once per frame
	void Update () {

	}
}
