// Stand-in for the Unity engine: vectors, rotations, colours and the small value types the scripts use.
using System;

namespace UnityEngine
{
	/// <summary>
	/// A point or direction in space.
	/// </summary>
	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 forward => new Vector3 (0, 0, 1);
		public static Vector3 back => new Vector3 (0, 0, -1);
		public static Vector3 up => new Vector3 (0, 1, 0);

		internal float magnitude => (float)Math.Sqrt (x * x + y * y + z * z);
		internal Vector3 normalized => this * (1 / magnitude);

		internal static float Dot (Vector3 a, Vector3 b)
		{
			return a.x * b.x + a.y * b.y + a.z * b.z;
		}

		public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator - (Vector3 a, Vector3 b) => new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator * (Vector3 a, float d) => new Vector3 (a.x * d, a.y * d, a.z * d);

		/// <summary>
		/// Approximate equality, as the engine's.
		/// </summary>
		public static bool operator == (Vector3 a, Vector3 b) => Dot (a - b, a - b) < 9.99999944E-11f;
		public static bool operator != (Vector3 a, Vector3 b) => !(a == b);
		public override bool Equals (object other) => other is Vector3 v && this == v;
		public override int GetHashCode () => 0;

		public static float Distance (Vector3 a, Vector3 b)
		{
			return (a - b).magnitude;
		}

		public static Vector3 MoveTowards (Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			float distance = Distance (current, target);
			if (distance <= maxDistanceDelta || distance == 0)
				return target;
			return current + (target - current) * (maxDistanceDelta / distance);
		}
	}

	/// <summary>
	/// A rotation; euler angles follow the engine's order, rotation = Ry * Rx * Rz.
	/// </summary>
	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion (float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity => new Quaternion (0, 0, 0, 1);

		internal Quaternion normalized {
			get {
				float n = (float)Math.Sqrt (x * x + y * y + z * z + w * w);
				return new Quaternion (x / n, y / n, z / n, w / n);
			}
		}

		public static Quaternion operator * (Quaternion a, Quaternion b) => new Quaternion (
			a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
			a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
			a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
			a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

		public static Vector3 operator * (Quaternion q, Vector3 v)
		{
			Quaternion p = q * new Quaternion (v.x, v.y, v.z, 0) * new Quaternion (-q.x, -q.y, -q.z, q.w);
			return new Vector3 (p.x, p.y, p.z);
		}

		internal static Quaternion Euler (Vector3 euler)
		{
			return Axis (0, 1, 0, euler.y) * Axis (1, 0, 0, euler.x) * Axis (0, 0, 1, euler.z);
		}

		static Quaternion Axis (float x, float y, float z, float degrees)
		{
			double half = degrees * Math.PI / 360;
			float s = (float)Math.Sin (half);
			return new Quaternion (x * s, y * s, z * s, (float)Math.Cos (half));
		}

		/// <summary>
		/// Angles in [0, 360); at x = 90 or 270 the turn about z is read into y.
		/// </summary>
		public Vector3 eulerAngles {
			get {
				double m12 = 2.0 * (y * z - w * x);
				double ax = Math.Asin (Math.Max (-1, Math.Min (1, -m12)));
				double ay, az = 0;
				if (Math.Abs (m12) < 0.99999) {
					ay = Math.Atan2 (2.0 * (x * z + w * y), 1 - 2.0 * (x * x + y * y));
					az = Math.Atan2 (2.0 * (x * y + w * z), 1 - 2.0 * (x * x + z * z));
				} else
					ay = Math.Atan2 (-2.0 * (x * z - w * y), 1 - 2.0 * (y * y + z * z));
				return new Vector3 (Degrees (ax), Degrees (ay), Degrees (az));
			}
		}

		static float Degrees (double radians)
		{
			float degrees = (float)((radians * 180 / Math.PI % 360 + 360) % 360);
			return degrees < 360 ? degrees : 0;
		}
	}

	/// <summary>
	/// Maths helpers.
	/// </summary>
	public static class Mathf
	{
		public static float Clamp (float value, float min, float max)
		{
			return Math.Max (min, Math.Min (max, value));
		}
	}

	/// <summary>
	/// An RGBA colour.
	/// </summary>
	public struct Color
	{
		public float r, g, b, a;

		public Color (float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color white => new Color (1, 1, 1, 1);
		public static Color red => new Color (1, 0, 0, 1);
		public static Color green => new Color (0, 1, 0, 1);
		public static Color grey => new Color (0.5f, 0.5f, 0.5f, 1);
	}

	/// <summary>
	/// A screen rectangle; the console stand-in draws no positions.
	/// </summary>
	public struct Rect
	{
		public Rect (float x, float y, float width, float height)
		{
		}
	}

	/// <summary>
	/// A ray's direction.
	/// </summary>
	public struct Ray
	{
		public Vector3 direction;
	}

	/// <summary>
	/// Filled by Physics.SphereCast; the scripts read nothing from it.
	/// </summary>
	public struct RaycastHit
	{
	}

	/// <summary>
	/// A set of layers, one bit each.
	/// </summary>
	public struct LayerMask
	{
		public int value;

		public static implicit operator int (LayerMask mask) => mask.value;
		public static implicit operator LayerMask (int value) => new LayerMask { value = value };
	}

	public enum Space { World }

	public enum KeyCode { E, R, Space }
}
