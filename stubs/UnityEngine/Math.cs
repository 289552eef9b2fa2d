// Stand-in for the Unity engine (which can't be had here): the value types the game's scripts use.
using System;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2 (float x, float y) { this.x = x; this.y = y; }
		public static implicit operator Vector2 (Vector3 v) { return new Vector2 (v.x, v.y); }
		public static implicit operator Vector3 (Vector2 v) { return new Vector3 (v.x, v.y, 0); }
		/// <summary>
		/// Exact comparison here; Unity's Vector2 == counts vectors closer than about 1e-5 as
		/// equal.
		/// </summary>
		public static bool operator == (Vector2 a, Vector2 b) { return a.x == b.x && a.y == b.y; }
		public static bool operator != (Vector2 a, Vector2 b) { return !(a == b); }
		public override bool Equals (object o) { return o is Vector2 && this == (Vector2)o; }
		public override int GetHashCode () { return x.GetHashCode () ^ y.GetHashCode (); }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero { get { return new Vector3 (0, 0, 0); } }
		public static Vector3 one { get { return new Vector3 (1, 1, 1); } }
		public float magnitude { get { return (float)Math.Sqrt (x * x + y * y + z * z); } }
		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }
		public static Vector3 Scale (Vector3 a, Vector3 b) { return new Vector3 (a.x * b.x, a.y * b.y, a.z * b.z); }
		/// <summary>
		/// t is not clamped here, so values outside 0 to 1 extrapolate; Unity's Vector3.Lerp clamps
		/// t to [0, 1].
		/// </summary>
		public static Vector3 Lerp (Vector3 a, Vector3 b, float t) { return a + (b - a) * t; }
		/// <summary>
		/// Exact comparison here, unlike Unity, whose Vector3 == treats vectors within about 1e-5
		/// of each other as equal.
		/// </summary>
		public static bool operator == (Vector3 a, Vector3 b) { return a.x == b.x && a.y == b.y && a.z == b.z; }
		public static bool operator != (Vector3 a, Vector3 b) { return !(a == b); }
		public override bool Equals (object o) { return o is Vector3 && this == (Vector3)o; }
		public override int GetHashCode () { return x.GetHashCode () ^ y.GetHashCode () ^ z.GetHashCode (); }
		public override string ToString () { return string.Format ("({0:0.00}, {1:0.00}, {2:0.00})", x, y, z); }
	}

	/// <summary>A rotation as a unit quaternion; Euler angles in Unity's order (z, then x, then y).</summary>
	public struct Quaternion
	{
		public float x, y, z, w;
		const double Deg = Math.PI / 180.0;
		public Quaternion (float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
		public static Quaternion identity { get { return new Quaternion (0, 0, 0, 1); } }

		static Quaternion axis (double angle, float ax, float ay, float az)
		{
			double h = angle * Deg / 2;
			float s = (float)Math.Sin (h);
			return new Quaternion (ax * s, ay * s, az * s, (float)Math.Cos (h));
		}

		public static Quaternion Euler (float x, float y, float z)
		{
			return axis (y, 0, 1, 0) * axis (x, 1, 0, 0) * axis (z, 0, 0, 1);
		}

		public static Quaternion Euler (Vector3 e) { return Euler (e.x, e.y, e.z); }

		/// <summary>Each angle in [0, 360).</summary>
		public Vector3 eulerAngles {
			get {
				double sx = Math.Max (-1.0, Math.Min (1.0, 2.0 * (w * x - y * z)));
				double ex = Math.Asin (sx);
				double ey = Math.Atan2 (2.0 * (w * y + x * z), 1 - 2.0 * (x * x + y * y));
				double ez = Math.Atan2 (2.0 * (w * z + x * y), 1 - 2.0 * (x * x + z * z));
				return new Vector3 (wrap (ex / Deg), wrap (ey / Deg), wrap (ez / Deg));
			}
		}

		static float wrap (double a)
		{
			float r = (float)(a % 360.0);
			if (r < 0) r += 360f;
			return r >= 360f ? 0f : r;
		}

		public static Quaternion Inverse (Quaternion q) { return new Quaternion (-q.x, -q.y, -q.z, q.w); }

		public static Quaternion operator * (Quaternion a, Quaternion b)
		{
			return new Quaternion (
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z,
				a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator * (Quaternion q, Vector3 v)
		{
			Quaternion r = q * new Quaternion (v.x, v.y, v.z, 0) * Inverse (q);
			return new Vector3 (r.x, r.y, r.z);
		}

		/// <summary>
		/// t is used as given here, while Unity's Quaternion.Slerp clamps it to [0, 1].
		/// </summary>
		public static Quaternion Slerp (Quaternion a, Quaternion b, float t)
		{
			double dot = a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w;
			if (dot < 0) { dot = -dot; b = new Quaternion (-b.x, -b.y, -b.z, -b.w); }
			double wa = 1 - t, wb = t;
			if (dot < 0.9995) {
				double th = Math.Acos (dot), s = Math.Sin (th);
				wa = Math.Sin ((1 - t) * th) / s;
				wb = Math.Sin (t * th) / s;
			}
			Quaternion q = new Quaternion ((float)(wa * a.x + wb * b.x), (float)(wa * a.y + wb * b.y), (float)(wa * a.z + wb * b.z), (float)(wa * a.w + wb * b.w));
			float n = (float)Math.Sqrt (q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
			return new Quaternion (q.x / n, q.y / n, q.z / n, q.w / n);
		}
	}

	public static class Mathf
	{
		public static float Clamp01 (float v) { return v < 0f ? 0f : v > 1f ? 1f : v; }
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color (float r, float g, float b, float a = 1f) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color green { get { return new Color (0, 1, 0, 1); } }
		/// <summary>
		/// No clamping of t here; Unity's Color.Lerp clamps t to [0, 1].
		/// </summary>
		public static Color Lerp (Color x, Color y, float t)
		{
			return new Color (x.r + (y.r - x.r) * t, x.g + (y.g - x.g) * t, x.b + (y.b - x.b) * t, x.a + (y.a - x.a) * t);
		}
		public override string ToString () { return string.Format ("RGBA({0:0.00}, {1:0.00}, {2:0.00}, {3:0.00})", r, g, b, a); }
	}

	public struct Color32
	{
		public byte r, g, b, a;
		public Color32 (byte r, byte g, byte b, byte a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static implicit operator Color (Color32 c) { return new Color (c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f); }
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect (float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public static bool operator == (Rect a, Rect b) { return a.x == b.x && a.y == b.y && a.width == b.width && a.height == b.height; }
		public static bool operator != (Rect a, Rect b) { return !(a == b); }
		public override bool Equals (object o) { return o is Rect && this == (Rect)o; }
		public override int GetHashCode () { return x.GetHashCode () ^ y.GetHashCode () ^ width.GetHashCode () ^ height.GetHashCode (); }
		public override string ToString () { return string.Format ("(x:{0:0.000}, y:{1:0.000}, width:{2:0.000}, height:{3:0.000})", x, y, width, height); }
	}

	public struct Bounds
	{
		public Vector3 center, size;
		public Bounds (Vector3 center, Vector3 size) { this.center = center; this.size = size; }
		public Vector3 min { get { return center - size * 0.5f; } }
		public Vector3 max { get { return center + size * 0.5f; } }
	}
}
