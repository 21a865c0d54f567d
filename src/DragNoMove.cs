using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

/// <summary>
/// Passes every drag on to scrollRect, so the list scrolls while this object stays put.
/// </summary>
public class DragNoMove : MonoBehaviour , IBeginDragHandler, IDragHandler, IEndDragHandler {

	public ScrollRect scrollRect;


	// Use this for initialization
	void Awake () {
	}

	// Use this for initialization
	void Start () {

	}
	public void OnBeginDrag(PointerEventData eventData){
		scrollRect.OnBeginDrag (eventData);
	}


	public void OnDrag(PointerEventData eventData){
		scrollRect.OnDrag (eventData);

	}


	public void OnEndDrag(PointerEventData eventData){
		// The drag is ended on the list before OnDrop runs.
		scrollRect.OnEndDrag (eventData);
		OnDrop ();

	}


	public void OnDrop(){
		Debug.Log ("In on drop");


	}

	// Update is called once per frame
	void Update () {


	}


}
