// A stand-in for Unity's UI and event system, not Unity itself: the drag and pointer handlers and a ScrollRect.
using UnityEngine.EventSystems;

namespace UnityEngine.EventSystems {
	public class PointerEventData {
		public Vector2 position;
		public Vector2 delta;
	}

	public interface IBeginDragHandler {
		void OnBeginDrag(PointerEventData eventData);
	}

	public interface IDragHandler {
		void OnDrag(PointerEventData eventData);
	}

	public interface IEndDragHandler {
		void OnEndDrag(PointerEventData eventData);
	}

	public interface IPointerDownHandler {
		void OnPointerDown(PointerEventData eventData);
	}

	public interface IPointerUpHandler {
		void OnPointerUp(PointerEventData eventData);
	}
}

namespace UnityEngine.UI {
	/// <summary>
	/// Each drag moves the content by the event's delta.
	/// </summary>
	public class ScrollRect : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler {
		public RectTransform content;

		public void OnBeginDrag(PointerEventData eventData) {
		}

		public void OnDrag(PointerEventData eventData) {
			content.localPosition += eventData.delta;
		}

		public void OnEndDrag(PointerEventData eventData) {
		}
	}
}
