// A stand-in for the Unity engine, not Unity itself: the vectors, rotations and math that the game's scripts use.
using System;

namespace UnityEngine {
	public struct Vector2 {
		public float x;
		public float y;

		public Vector2(float x, float y) {
			this.x = x;
			this.y = y;
		}

		public static implicit operator Vector3(Vector2 v) {
			return new Vector3(v.x, v.y);
		}
	}

	public struct Vector3 {
		public float x;
		public float y;
		public float z;

		public static readonly Vector3 zero = new Vector3(0, 0, 0);
		public static readonly Vector3 forward = new Vector3(0, 0, 1);

		public Vector3(float x, float y, float z = 0) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) {
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator -(Vector3 a, Vector3 b) {
			return a + b * -1;
		}

		public static Vector3 operator *(Vector3 a, float d) {
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}

		/// <summary>
		/// A critically damped spring over Time.deltaTime, solved exactly for the frame.
		/// </summary>
		public static Vector3 SmoothDamp(Vector3 current, Vector3 target, ref Vector3 velocity, float smoothTime) {
			float omega = 2 / smoothTime;
			float decay = MathF.Exp(-omega * Time.deltaTime);
			Vector3 offset = current - target;
			Vector3 push = (velocity + offset * omega) * Time.deltaTime;
			velocity = (velocity - push * omega) * decay;
			return target + (offset + push) * decay;
		}

		public override string ToString() {
			return string.Format("({0:F2}, {1:F2}, {2:F2})", x, y, z);
		}
	}

	/// <summary>
	/// Keeps its Euler angles, each from 0 to 360.
	/// </summary>
	public struct Quaternion {
		public Vector3 eulerAngles;

		public static readonly Quaternion identity = new Quaternion();

		public static Quaternion Euler(float x, float y, float z) {
			return new Quaternion { eulerAngles = new Vector3((x % 360 + 360) % 360, (y % 360 + 360) % 360, (z % 360 + 360) % 360) };
		}

		/// <summary>
		/// Turns v about z, then x, then y, as Unity applies Euler angles.
		/// </summary>
		public static Vector3 operator *(Quaternion q, Vector3 v) {
			Vector3 r = q.eulerAngles * (MathF.PI / 180);
			float cx = MathF.Cos(r.x), sx = MathF.Sin(r.x), cy = MathF.Cos(r.y), sy = MathF.Sin(r.y), cz = MathF.Cos(r.z), sz = MathF.Sin(r.z);
			v = new Vector3(v.x * cz - v.y * sz, v.x * sz + v.y * cz, v.z);
			v = new Vector3(v.x, v.y * cx - v.z * sx, v.y * sx + v.z * cx);
			return new Vector3(v.x * cy + v.z * sy, v.y, v.z * cy - v.x * sy);
		}
	}

	public static class Mathf {
		public static float Lerp(float a, float b, float t) {
			return a + (b - a) * Math.Clamp(t, 0, 1);
		}

		/// <summary>
		/// Takes the shorter way round the circle.
		/// </summary>
		public static float LerpAngle(float a, float b, float t) {
			float delta = ((b - a) % 360 + 360) % 360;
			return Lerp(a, a + (delta > 180 ? delta - 360 : delta), t);
		}
	}

	public static class Time {
		public static float deltaTime { get; internal set; }
	}

	public static class Random {
		static System.Random generator = new System.Random();

		/// <summary>
		/// max is excluded.
		/// </summary>
		public static int Range(int min, int max) {
			return generator.Next(min, max);
		}
	}
}
