// Stand-in for the Unity engine's value types (vectors, rotation, colour, rectangles, bounds) and
// its Mathf and Random helpers: only what the game's scripts use, written for this build.
using System;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator + (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator - (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator * (Vector3 a, float d)
		{
			return new Vector3 (a.x * d, a.y * d, a.z * d);
		}

		public static implicit operator Vector3 (Vector2 v)
		{
			return new Vector3 (v.x, v.y, 0f);
		}

		public float magnitude {
			get { return (float)Math.Sqrt (x * x + y * y + z * z); }
		}

		public override string ToString ()
		{
			return "(" + x + ", " + y + ", " + z + ")";
		}
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2 (float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static implicit operator Vector2 (Vector3 v)
		{
			return new Vector2 (v.x, v.y);
		}
	}

	/// <summary>
	/// Holds a rotation as its Euler angles in degrees, as they were set.
	/// </summary>
	public struct Quaternion
	{
		public Vector3 eulerAngles;

		public static Quaternion identity {
			get { return new Quaternion (); }
		}

		public static Quaternion Euler (Vector3 euler)
		{
			return new Quaternion { eulerAngles = euler };
		}
	}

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

		public Color (float r, float g, float b) : this (r, g, b, 1f)
		{
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains (Vector2 point)
		{
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}
	}

	public struct Bounds
	{
		public Vector3 center, size;

		public Bounds (Vector3 center, Vector3 size)
		{
			this.center = center;
			this.size = size;
		}

		public Vector3 min {
			get { return center - size * 0.5f; }
		}

		public Vector3 max {
			get { return center + size * 0.5f; }
		}

		/// <summary>
		/// Boxes that only touch at an edge count as intersecting.
		/// </summary>
		public bool Intersects (Bounds other)
		{
			return min.x <= other.max.x && max.x >= other.min.x
				&& min.y <= other.max.y && max.y >= other.min.y
				&& min.z <= other.max.z && max.z >= other.min.z;
		}
	}

	public static class Mathf
	{
		public static float Sin (float f)
		{
			return (float)Math.Sin (f);
		}

		public static float Round (float f)
		{
			return (float)Math.Round (f, MidpointRounding.ToEven);
		}

		public static float MoveTowards (float current, float target, float maxDelta)
		{
			if (Math.Abs (target - current) <= maxDelta)
				return target;
			return current + Math.Sign (target - current) * maxDelta;
		}
	}

	public static class Random
	{
		internal static System.Random source = new System.Random ();

		/// <summary>
		/// The bounds may come in either order.
		/// </summary>
		public static float Range (float min, float max)
		{
			return min + (float)source.NextDouble () * (max - min);
		}

		/// <summary>
		/// The max is left out.
		/// </summary>
		public static int Range (int min, int max)
		{
			return max <= min ? min : source.Next (min, max);
		}
	}
}
