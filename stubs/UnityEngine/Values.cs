// Stand-in for the Unity engine's value types and maths: Vector2, Vector3, Quaternion, Color, Rect,
// Mathf and Random, with Unity's meaning for the members the scripts call.
using System;
using System.Globalization;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##})", x, y);
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero { get { return new Vector3(0f, 0f, 0f); } }
		public static Vector3 forward { get { return new Vector3(0f, 0f, 1f); } }
		public static Vector3 left { get { return new Vector3(-1f, 0f, 0f); } }
		public static Vector3 right { get { return new Vector3(1f, 0f, 0f); } }
		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }
		public Vector3 normalized { get { return magnitude > 0 ? this / magnitude : zero; } }

		public static float Distance(Vector3 a, Vector3 b)
		{
			return (a - b).magnitude;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator /(Vector3 a, float d) { return new Vector3(a.x / d, a.y / d, a.z / d); }

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", x, y, z);
		}
	}

	/// <summary>A rotation kept as the Euler angles it was made from, applied z, then x, then y.</summary>
	public struct Quaternion
	{
		/// <summary>
		/// Reading this gives back the angles exactly as stored, with no wrapping into 0..360 as
		/// Unity does.
		/// </summary>
		public Vector3 eulerAngles;

		public static Quaternion identity { get { return new Quaternion(); } }

		public static Quaternion Euler(Vector3 euler)
		{
			return new Quaternion { eulerAngles = euler };
		}

		public static Quaternion Euler(float x, float y, float z)
		{
			return Euler(new Vector3(x, y, z));
		}

		public static Vector3 operator *(Quaternion rotation, Vector3 v)
		{
			double rad = Math.PI / 180.0;
			double az = rotation.eulerAngles.z * rad, ax = rotation.eulerAngles.x * rad, ay = rotation.eulerAngles.y * rad;
			double x1 = v.x * Math.Cos(az) - v.y * Math.Sin(az), y1 = v.x * Math.Sin(az) + v.y * Math.Cos(az), z1 = v.z;
			double y2 = y1 * Math.Cos(ax) - z1 * Math.Sin(ax), z2 = y1 * Math.Sin(ax) + z1 * Math.Cos(ax);
			double x3 = x1 * Math.Cos(ay) + z2 * Math.Sin(ay), z3 = -x1 * Math.Sin(ay) + z2 * Math.Cos(ay);
			return new Vector3((float)x3, (float)y2, (float)z3);
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b) : this(r, g, b, 1f)
		{
		}

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color black { get { return new Color(0f, 0f, 0f); } }
		public static Color white { get { return new Color(1f, 1f, 1f); } }

		public static Color operator -(Color x, Color y) { return new Color(x.r - y.r, x.g - y.g, x.b - y.b, x.a - y.a); }

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "RGBA({0:0.###}, {1:0.###}, {2:0.###}, {3:0.###})", r, g, b, a);
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "(width {0:0.##}, height {1:0.##})", width, height);
		}
	}

	public static class Mathf
	{
		public static float Abs(float f)
		{
			return Math.Abs(f);
		}

		public static float Min(float a, float b)
		{
			return Math.Min(a, b);
		}

		public static float Max(float a, float b)
		{
			return Math.Max(a, b);
		}

		public static float Lerp(float a, float b, float t)
		{
			return a + (b - a) * Math.Clamp(t, 0f, 1f);
		}

		/// <summary>Lerp along the shorter way round the circle.</summary>
		public static float LerpAngle(float a, float b, float t)
		{
			float delta = ((b - a) % 360f + 360f) % 360f;
			if (delta > 180f)
				delta -= 360f;
			return a + delta * Math.Clamp(t, 0f, 1f);
		}
	}

	public static class Random
	{
		/// <summary>
		/// The fixed seed 0 repeats the same sequence on every run, whereas Unity starts its
		/// generator from a varying seed.
		/// </summary>
		static System.Random generator = new System.Random(0);

		public static int seed { set { generator = new System.Random(value); } }

		/// <summary>The upper bound is excluded.</summary>
		public static int Range(int min, int max)
		{
			return max <= min ? min : generator.Next(min, max);
		}

		/// <summary>Both bounds are included.</summary>
		public static float Range(float min, float max)
		{
			return min + (float)generator.NextDouble() * (max - min);
		}
	}
}
