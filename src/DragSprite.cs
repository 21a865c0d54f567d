using UnityEngine;
using UnityEngine.EventSystems;

public class DragSprite : MonoBehaviour, IPointerDownHandler, IPointerUpHandler {

	private bool mouseDown;
	private Vector3 startMousePos;
	private Vector3 startPos;

	/// <summary>
	/// Saves where the object and pointer were at press time, so the object moves by the pointer's
	/// offset and does not jump.
	/// </summary>
	public void OnPointerDown(PointerEventData ped){
		Debug.Log ("On Pointer Down");
		mouseDown = true;
		startPos = this.transform.position;
		startMousePos = Input.mousePosition;
	}

	public void OnPointerUp(PointerEventData ped){
		mouseDown = false;
	}



	// Update is called once per frame
	void Update () {
		if (mouseDown) {
			Debug.Log ("On Pointer Down moving");
			Vector3 mousePos = Input.mousePosition;
			// Both pointer positions become world points first, so the offset is in world units.
			Vector3 diff = Camera.main.ScreenToWorldPoint (mousePos) - Camera.main.ScreenToWorldPoint (startMousePos);
			this.transform.position = startPos + diff;
		}
	}
}
