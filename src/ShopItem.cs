/*
 * Lets the player drag a copy of a shop item prefab into the cart. The first drag event makes a
 * clone under parentTransform and makes it kinematic, and later events move that clone to follow
 * the pointer. When the drag ends, the clone snaps to the next free cart slot if GameManager has
 * flagged a cart hit and slots remain; otherwise it is destroyed. Dragging does nothing while
 * GameManager is checking out.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class ShopItem : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
{
	public GameObject shopItem;
	public Transform parentTransform;
	private GameObject localItem;
	private Rigidbody2D rb;
	private bool isDragging=false;
	private bool isDraggingRect=false;
	
	void Start(){
	}
	
	public void OnBeginDrag(PointerEventData eventData)
	{
		Debug.Log("In begin drag shop item");
	}
	

	public void OnDrag(PointerEventData eventData)
	{
		if (!GameManager.instance.checkingOut) {
			Vector3 mousePos = Input.mousePosition;
			// The z of 2 is the distance from the camera used by ScreenToWorldPoint, so the clone
			// sits at that depth.
			mousePos.z = 2.0f;
			Vector3 objPos = Camera.main.ScreenToWorldPoint (mousePos);
			
			if (localItem == null) {
				Debug.Log ("Local item null");
				localItem = Instantiate (shopItem, objPos, Quaternion.identity);
				localItem.transform.parent = parentTransform;
				localItem.transform.localScale = new Vector3 (1, 1);
				// Moving the cart mask to the last sibling makes it draw above the newly added
				// clone.
				GameManager.instance.cartMask.transform.SetAsLastSibling ();
				localItem.GetComponent<RectTransform> ().offsetMin = new Vector2 (0, 0);
				localItem.GetComponent<RectTransform> ().offsetMax = new Vector2 (0, 0);
				rb = localItem.GetComponent<Rigidbody2D> ();
				// A kinematic body is not moved by physics, so the clone follows only the pointer.
				rb.isKinematic = true;
			}

			localItem.transform.position = objPos;
		}
	}
	public void OnEndDrag(PointerEventData eventData){
		OnDrop ();
	}
	
	public void OnDrop()
	{
		Debug.Log ("In on drop");
		if (GameManager.instance.itemHitCart) {
			GameManager.instance.itemHitCart=false;
			// NumItems is the index of the next free slot. With 3 slots and NumItems at 3, no slot
			// remains and the clone is destroyed.
			if (GameManager.instance.NumItems < GameManager.instance.itemsInCart.Count) {
				Transform t = GameManager.instance.itemsInCart [GameManager.instance.NumItems];
				localItem.transform.position = t.transform.position;
				localItem.transform.rotation = t.transform.rotation;
				localItem.transform.localScale = t.transform.localScale;
				GameManager.instance.NumItems++;
				SoundManager.instance.PlayItemIntoCart ();
			} else {
				Destroy (localItem);
			}
		} else {
			Destroy (localItem);
		}
		// Clearing the reference makes the next drag create a fresh clone.
		localItem = null;
	}

	void Update(){

	}
}
