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
			Vector3 diff = mousePos - startMousePos;
			// Adds the screen-space pointer offset to the world position, so it tracks the pointer
			// only when the two share units.
			Vector3 x = startPos + diff;
			this.transform.position = x;
		}
	}
}
