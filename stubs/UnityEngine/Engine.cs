// Unity has no such class: it is the stand-in's host, doing the engine's part between the scripts' calls.
// It begins a fresh scene, runs frames and gives trigger contacts.
using System.Collections.Generic;

namespace UnityEngine {
	public static class Engine {
		internal static List<MonoBehaviour> fresh = new List<MonoBehaviour>();
		internal static List<(MonoBehaviour behaviour, string method, float due)> invokes = new List<(MonoBehaviour, string, float)>();
		internal static float now;
		static List<MonoBehaviour> live = new List<MonoBehaviour>();

		/// <summary>
		/// Every object is gone and Camera.main is cleared; PlayerPrefs stay, as across a restart.
		/// </summary>
		public static void NewScene() {
			foreach (GameObject o in GameObject.all.ToArray()) {
				Object.Destroy(o);
			}
			fresh.Clear();
			live.Clear();
			invokes.Clear();
			Camera.main = null;
		}

		/// <summary>
		/// Each frame: Start on the behaviours new since the last one, then Update and LateUpdate on the live
		/// ones, then the Invokes that fall due.
		/// </summary>
		public static void Frames(int count, float length = 0.25f) {
			for (int i = 0; i < count; i++) {
				Time.deltaTime = length;
				now += length;
				MonoBehaviour[] started = fresh.ToArray();
				fresh.Clear();
				live.AddRange(started);
				Send(started, "Start");
				live.RemoveAll(b => !b);
				Send(live.ToArray(), "Update");
				Send(live.ToArray(), "LateUpdate");
				foreach (var due in invokes.FindAll(c => c.due <= now)) {
					invokes.Remove(due);
					Send(new[] { due.behaviour }, due.method);
				}
			}
		}

		static void Send(MonoBehaviour[] behaviours, string method) {
			foreach (MonoBehaviour b in behaviours) {
				if (b) {
					b.Call(method);
				}
			}
		}

		/// <summary>
		/// Two colliders overlap: each object hears OnTriggerEnter2D with the other's collider.
		/// </summary>
		public static void Touch(GameObject a, GameObject b) {
			a.SendMessage("OnTriggerEnter2D", b.GetComponent<Collider2D>());
			b.SendMessage("OnTriggerEnter2D", a.GetComponent<Collider2D>());
		}
	}
}
