// Stand-in for the Unity engine (values and math): Y up, left-handed, angles in degrees, as in Unity.
using System;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public static Vector3 up { get { return new Vector3(0, 1, 0); } }
		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }
		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

		public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

		public static Quaternion AngleAxis(float angle, Vector3 axis)
		{
			float half = angle * Mathf.Deg2Rad / 2, s = (float)Math.Sin(half) / axis.magnitude;
			return new Quaternion(axis.x * s, axis.y * s, axis.z * s, (float)Math.Cos(half));
		}

		// Unity's order: z, then x, then y.
		public static Quaternion Euler(float x, float y, float z)
		{
			return AngleAxis(y, Vector3.up) * AngleAxis(x, new Vector3(1, 0, 0)) * AngleAxis(z, Vector3.forward);
		}

		public Vector3 eulerAngles
		{
			get
			{
				float sinX = Math.Clamp(2 * (w * x - y * z), -1f, 1f);
				return new Vector3(Degrees(Math.Asin(sinX)),
					Degrees(Math.Atan2(2 * (x * z + w * y), 1 - 2 * (x * x + y * y))),
					Degrees(Math.Atan2(2 * (x * y + w * z), 1 - 2 * (x * x + z * z))));
			}
		}

		static float Degrees(double radians)
		{
			float degrees = (float)(radians * Mathf.Rad2Deg) % 360;
			return degrees < 0 ? degrees + 360 : degrees;
		}

		public static Quaternion operator *(Quaternion a, Quaternion b)
		{
			return new Quaternion(a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			Quaternion r = q * new Quaternion(v.x, v.y, v.z, 0) * new Quaternion(-q.x, -q.y, -q.z, q.w);
			return new Vector3(r.x, r.y, r.z);
		}
	}

	public struct Matrix4x4
	{
		/// <summary>
		/// This stub keeps only translation, rotation and scale, and its GUI ignores GUI.matrix;
		/// Unity's Matrix4x4 holds sixteen floats, and GUI.matrix transforms every control drawn.
		/// </summary>
		public Vector3 translation, scale;
		public Quaternion rotation;

		public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s)
		{
			return new Matrix4x4 { translation = pos, rotation = q, scale = s };
		}
	}

	public static class Mathf
	{
		public const float Deg2Rad = (float)(Math.PI / 180), Rad2Deg = (float)(180 / Math.PI);

		public static float Floor(float f) { return (float)Math.Floor(f); }
		public static float Round(float f) { return (float)Math.Round(f); }
		public static float Lerp(float a, float b, float t) { return a + (b - a) * Math.Clamp(t, 0f, 1f); }
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }

		public bool Contains(Vector3 point)
		{
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b) { this.r = r; this.g = g; this.b = b; a = 1; }

		public static Color white { get { return new Color(1, 1, 1); } }
		public static Color grey { get { return new Color(0.5f, 0.5f, 0.5f); } }
	}
}
