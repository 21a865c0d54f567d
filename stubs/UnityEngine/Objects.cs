// A stand-in for the Unity engine, not Unity itself: its objects, components and transforms, with only the
// members that the game's scripts, the example and the tests call. No physics, rendering or audio.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		internal bool destroyed;

		public virtual string name { get; set; }

		public static implicit operator bool(Object o) {
			return o != null && !o.destroyed;
		}

		/// <summary>
		/// Only the original's own components are copied, each by a shallow memberwise clone.
		/// Unlike Unity, which copies the whole hierarchy, no children are copied.
		/// </summary>
		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation) {
			GameObject copy = new GameObject(original.name + "(Clone)");
			foreach (Component c in original.components) {
				copy.Attach(c.CopyTo(copy));
			}
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.SendMessage("Awake");
			return copy;
		}

		/// <summary>
		/// The object counts as gone at once. Unity destroys at the end of the frame and destroys a
		/// GameObject's children with it. Here children are left alive, and only the object itself
		/// leaves its parent's list.
		/// </summary>
		public static void Destroy(Object o) {
			if (!o) {
				return;
			}
			o.destroyed = true;
			GameObject g = o as GameObject;
			if (g != null) {
				GameObject.all.Remove(g);
				g.transform.parent = null;
				g.components.ForEach(c => c.destroyed = true);
			} else {
				((Component)o).gameObject.components.Remove((Component)o);
			}
		}
	}

	public class GameObject : Object {
		internal static List<GameObject> all = new List<GameObject>();
		internal List<Component> components = new List<Component>();

		public Transform transform { get; private set; }

		public GameObject(string name) {
			this.name = name;
			all.Add(this);
			Attach(new Transform());
		}

		/// <summary>
		/// Adding a RectTransform replaces the Transform; add it first, as its position and parent start anew.
		/// </summary>
		public T AddComponent<T>() where T : Component, new() {
			T c = (T)Attach(new T());
			(c as MonoBehaviour)?.Call("Awake");
			return c;
		}

		internal Component Attach(Component c) {
			c.gameObject = this;
			Transform t = c as Transform;
			if (t != null) {
				components.Remove(transform);
				transform = t;
			}
			components.Add(c);
			if (c is MonoBehaviour) {
				Engine.fresh.Add((MonoBehaviour)c);
			}
			return c;
		}

		public T GetComponent<T>() where T : Component {
			return (T)components.Find(c => c is T);
		}

		/// <summary>
		/// Calls the method, private ones too, on each MonoBehaviour of the object that has it.
		/// </summary>
		public void SendMessage(string methodName, object value = null) {
			// A message that no behaviour has is dropped silently. Unity's default SendMessage
			// option logs an error for it.
			foreach (Component c in components.ToArray()) {
				(c as MonoBehaviour)?.Call(methodName, value);
			}
		}

		public static GameObject Find(string name) {
			return all.Find(o => o.name == name);
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }

		public Transform transform {
			get { return gameObject.transform; }
		}

		public override string name {
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public T GetComponent<T>() where T : Component {
			return gameObject.GetComponent<T>();
		}

		internal virtual Component CopyTo(GameObject o) {
			return (Component)MemberwiseClone();
		}
	}

	public class MonoBehaviour : Component {
		public void Invoke(string methodName, float time) {
			Engine.invokes.Add((this, methodName, Engine.now + time));
		}

		internal void Call(string method, object value = null) {
			MethodInfo m = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null) {
				m.Invoke(this, m.GetParameters().Length == 0 ? null : new object[] { value });
			}
		}
	}

	/// <summary>
	/// position is the parent's position plus localPosition; a parent's rotation and scale are not applied.
	/// </summary>
	public class Transform : Component {
		public Vector3 localPosition;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);
		Transform parentTransform;
		List<Transform> children = new List<Transform>();

		public Vector3 position {
			get { return parentTransform ? parentTransform.position + localPosition : localPosition; }
			set { localPosition = parentTransform ? value - parentTransform.position : value; }
		}

		public Vector3 eulerAngles {
			get { return rotation.eulerAngles; }
		}

		public Transform parent {
			get { return parentTransform; }
			set { SetParent(value); }
		}

		/// <summary>
		/// Keeps the world position.
		/// </summary>
		public void SetParent(Transform p) {
			Vector3 world = position;
			parentTransform?.children.Remove(this);
			parentTransform = p;
			p?.children.Add(this);
			position = world;
		}

		public void SetAsFirstSibling() {
			MoveInSiblings(true);
		}

		public void SetAsLastSibling() {
			MoveInSiblings(false);
		}

		void MoveInSiblings(bool first) {
			if (parentTransform) {
				List<Transform> siblings = parentTransform.children;
				siblings.Remove(this);
				siblings.Insert(first ? 0 : siblings.Count, this);
			}
		}

		public int GetSiblingIndex() {
			return parentTransform ? parentTransform.children.IndexOf(this) : 0;
		}

		public void LookAt(Transform target) {
			Vector3 d = target.position - position;
			float degrees = 180 / System.MathF.PI;
			rotation = Quaternion.Euler(-System.MathF.Atan2(d.y, System.MathF.Sqrt(d.x * d.x + d.z * d.z)) * degrees, System.MathF.Atan2(d.x, d.z) * degrees, 0);
		}

		internal override Component CopyTo(GameObject o) {
			Transform t = (Transform)base.CopyTo(o);
			t.parentTransform = null;
			t.children = new List<Transform>();
			return t;
		}
	}

	public class RectTransform : Transform {
		public Vector2 offsetMin;
		public Vector2 offsetMax;
	}
}
