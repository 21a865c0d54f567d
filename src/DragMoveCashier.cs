/*
 * Lets the player drag a cashier item between the belt and the bag and settles it once its physics
 * body comes to rest. Starting a drag moves the item to the other parent, and dragging makes it
 * follow the pointer in world space. Releasing it in the bag places it near GameManager's item
 * location at a slightly random height. Update then turns the resting item kinematic, counts it in
 * NumItems and moves it back under parentTransform.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;


/* This is for dragging and dropping the items in the machine. */
public class DragMoveCashier : MonoBehaviour , IBeginDragHandler, IDragHandler, IEndDragHandler {
	 
	public Transform parentTransform;
	public Transform bagTransform;
	private bool beganDrag;
	private bool isParented;

	// Use this for initialization
	void Awake () {
	}

	// Use this for initialization
	void Start () {

	}
	public void OnBeginDrag(PointerEventData eventData){
		Debug.Log ("In begin drag cashier");
		// A drag start does nothing while GameManager reports an item on the belt.
		if (!GameManager.instance.cashierItemOnBelt) {
			Debug.Log ("Item not on the belt");
			if (this.transform.parent.Equals(parentTransform)){ // if its a child of parent transform it is on belt
				this.transform.SetParent (bagTransform);
			} else{
				this.transform.SetParent (parentTransform);
			}
			
			// The last sibling is drawn on top of the other children.
			this.gameObject.transform.SetAsLastSibling ();
			beganDrag = true;
			if (this.gameObject.GetComponent<ShopItemCashier> ().alreadyTriggered) {
				this.gameObject.GetComponent<ShopItemCashier> ().alreadyTriggered = false;
				this.gameObject.GetComponent<ShopItemCashier> ().ProcessAlreadyTriggered ();
			}
		}
	}
	

	public void OnDrag(PointerEventData eventData){
		Vector3 mousePos = Input.mousePosition;
		mousePos.z = 2;//distance of the camera to the object

		if (!GameManager.instance.cashierItemOnBelt && !this.gameObject.GetComponent<ShopItemCashier>().alreadyTriggered) {
			Vector3 objPosition = Camera.main.ScreenToWorldPoint (mousePos);
			this.transform.position = objPosition;
		}
	}


	public void OnEndDrag(PointerEventData eventData){

		OnDrop ();
		
	}


	public void OnDrop(){
		Debug.Log ("In on drop");
		if (this.gameObject.GetComponent<ShopItemCashier> ().inBag) {
			Vector3 thePos = this.gameObject.transform.localPosition;
			// The int overload of Random.Range excludes the maximum, so the offset is between -10
			// and 2.
			thePos.y = GameManager.instance.itemLocation.transform.localPosition.y + Random.Range (-10, 3);
			this.gameObject.transform.localPosition = thePos;
		}

	}

	// Update is called once per frame
	void Update () {

		if ((this.gameObject.GetComponent<Rigidbody2D> () != null) && !this.gameObject.name.Equals("Cart")  && beganDrag && this.gameObject.GetComponent<Rigidbody2D>().IsSleeping() && !this.gameObject.GetComponent<Rigidbody2D>().isKinematic) {
			Debug.Log ("Reparenting");
			this.gameObject.GetComponent<Rigidbody2D> ().isKinematic = true;
			this.gameObject.GetComponent<BoxCollider2D> ().isTrigger = true;
			GameManager.instance.NumItems++;
			this.transform.parent = parentTransform;
			this.transform.SetAsFirstSibling ();
		}

	}
	

}
