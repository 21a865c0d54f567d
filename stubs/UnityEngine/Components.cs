// A stand-in for the Unity engine, not Unity itself: the components and services that the game's scripts call,
// with no audio, animation, physics or rendering behind them.
using System.Collections.Generic;

namespace UnityEngine {
	public class AudioSource : Component {
		public bool isPlaying { get; private set; }

		public void Play() {
			isPlaying = true;
		}

		public void Stop() {
			isPlaying = false;
		}
	}

	public class Animation : Component {
		public bool isPlaying { get; private set; }

		public void Play() {
			isPlaying = true;
		}
	}

	/// <summary>
	/// An orthographic camera; the first one made is main.
	/// </summary>
	public class Camera : Component {
		public float orthographicSize = 5;
		public float pixelWidth = 800;
		public float pixelHeight = 600;

		public static Camera main { get; internal set; }

		public Camera() {
			if (!main) {
				main = this;
			}
		}

		/// <summary>
		/// The screen's centre lies at the camera's x and y, and z is the distance in front of it.
		/// </summary>
		public Vector3 ScreenToWorldPoint(Vector3 p) {
			float unit = orthographicSize * 2 / pixelHeight;
			Vector3 at = transform.position;
			return new Vector3(at.x + (p.x - pixelWidth / 2) * unit, at.y + (p.y - pixelHeight / 2) * unit, at.z + p.z);
		}
	}

	public class Rigidbody2D : Component {
		public bool isKinematic;
		public Vector2 velocity;

		public bool IsSleeping() {
			return velocity.x == 0 && velocity.y == 0;
		}
	}

	public class Collider2D : Component {
		public bool isTrigger;
	}

	public class BoxCollider2D : Collider2D {
	}

	public static class Input {
		public static Vector3 mousePosition;
	}

	public static class Debug {
		public static void Log(object message) {
			System.Console.WriteLine(message);
		}
	}

	/// <summary>
	/// Kept in memory, so it outlasts a new scene.
	/// </summary>
	public static class PlayerPrefs {
		static Dictionary<string, int> values = new Dictionary<string, int>();

		public static int GetInt(string key) {
			return values.GetValueOrDefault(key);
		}

		public static void SetInt(string key, int value) {
			values[key] = value;
		}

		public static bool HasKey(string key) {
			return values.ContainsKey(key);
		}

		public static void DeleteAll() {
			values.Clear();
		}
	}

	public static class Application {
		public static void OpenURL(string url) {
			Debug.Log("Application.OpenURL " + url);
		}
	}

	public class AddComponentMenu : System.Attribute {
		public AddComponentMenu(string menuName) {
		}
	}
}
