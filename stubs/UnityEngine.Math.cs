// Stand-in for the Unity engine's UnityEngine namespace: only the members this game calls, for
// running it without the engine. This file: vectors, rotations, matrices, colours, rects and
// the math helpers.
using System;

namespace UnityEngine {

	public struct Vector2 {
		public float x;
		public float y;

		public Vector2(float x, float y) {
			this.x = x;
			this.y = y;
		}

		public static Vector2 zero { get { return new Vector2(0, 0); } }

		public static float Distance(Vector2 a, Vector2 b) {
			float dx = a.x - b.x;
			float dy = a.y - b.y;
			return (float)Math.Sqrt(dx * dx + dy * dy);
		}

		public static Vector2 Lerp(Vector2 a, Vector2 b, float t) {
			t = Mathf.Clamp01(t);
			return new Vector2(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t);
		}

		public static Vector2 operator +(Vector2 a, Vector2 b) { return new Vector2(a.x + b.x, a.y + b.y); }
		public static Vector2 operator -(Vector2 a, Vector2 b) { return new Vector2(a.x - b.x, a.y - b.y); }
		public static Vector2 operator /(Vector2 a, float d) { return new Vector2(a.x / d, a.y / d); }
	}

	public struct Vector3 {
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public static Vector3 up { get { return new Vector3(0, 1, 0); } }
		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }

		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }

		public Vector3 normalized {
			get {
				float lLength = magnitude;
				if (lLength > 1E-05f)
					return this / lLength;
				return zero;
			}
		}

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) {
			t = Mathf.Clamp01(t);
			return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
		}

		internal static Vector3 Cross(Vector3 a, Vector3 b) {
			return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator /(Vector3 a, float d) { return new Vector3(a.x / d, a.y / d, a.z / d); }
	}

	/// <summary>
	/// A rotation. Euler angles are in degrees and turn about z, then x, then y, as the engine's do.
	/// </summary>
	public struct Quaternion {
		public float x;
		public float y;
		public float z;
		public float w;

		public Quaternion(float x, float y, float z, float w) {
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

		public static Quaternion Euler(Vector3 euler) {
			Quaternion lX = AngleAxis(euler.x, 1, 0, 0);
			Quaternion lY = AngleAxis(euler.y, 0, 1, 0);
			Quaternion lZ = AngleAxis(euler.z, 0, 0, 1);
			return lY * lX * lZ;
		}

		private static Quaternion AngleAxis(float lDegrees, float ax, float ay, float az) {
			double lHalf = lDegrees * Mathf.Deg2Rad / 2;
			float s = (float)Math.Sin(lHalf);
			return new Quaternion(ax * s, ay * s, az * s, (float)Math.Cos(lHalf));
		}

		public Vector3 eulerAngles {
			get {
				float m00 = 1 - 2 * (y * y + z * z);
				float m01 = 2 * (x * y - w * z);
				float m02 = 2 * (x * z + w * y);
				float m10 = 2 * (x * y + w * z);
				float m11 = 1 - 2 * (x * x + z * z);
				float m12 = 2 * (y * z - w * x);
				float m22 = 1 - 2 * (x * x + y * y);
				double ex, ey, ez;
				if (m12 < 0.99999f && m12 > -0.99999f) {
					ex = Math.Asin(-m12);
					ey = Math.Atan2(m02, m22);
					ez = Math.Atan2(m10, m11);
				} else if (m12 <= -0.99999f) {
					ex = Math.PI / 2;
					ey = Math.Atan2(m01, m00);
					ez = 0;
				} else {
					ex = -Math.PI / 2;
					ey = Math.Atan2(-m01, m00);
					ez = 0;
				}
				return new Vector3(Degrees360(ex), Degrees360(ey), Degrees360(ez));
			}
		}

		private static float Degrees360(double lRadians) {
			float lDegrees = (float)(lRadians * 180 / Math.PI) % 360f;
			if (lDegrees < 0)
				lDegrees += 360f;
			return lDegrees >= 360f ? 0 : lDegrees;
		}

		/// <summary>
		/// The rotation whose forward (z) axis points along lForward, with its y axis as close to
		/// lUp as can be.
		/// </summary>
		internal static Quaternion LookRotation(Vector3 lForward, Vector3 lUp) {
			Vector3 lZ = lForward.normalized;
			// A zero forward vector gives identity here with no message, while the engine also
			// returns identity but logs that the look rotation viewing vector is zero.
			if (lZ.magnitude == 0)
				return identity;
			Vector3 lX = Vector3.Cross(lUp, lZ).normalized;
			if (lX.magnitude == 0)
				lX = Vector3.Cross(new Vector3(0, 0, 1), lZ).normalized;
			if (lX.magnitude == 0)
				lX = new Vector3(1, 0, 0);
			Vector3 lY = Vector3.Cross(lZ, lX);
			// Columns lX, lY, lZ make the rotation matrix.
			float m00 = lX.x, m01 = lY.x, m02 = lZ.x;
			float m10 = lX.y, m11 = lY.y, m12 = lZ.y;
			float m20 = lX.z, m21 = lY.z, m22 = lZ.z;
			float lTrace = m00 + m11 + m22;
			Quaternion q;
			if (lTrace > 0) {
				float s = (float)Math.Sqrt(lTrace + 1) * 2;
				q = new Quaternion((m21 - m12) / s, (m02 - m20) / s, (m10 - m01) / s, s / 4);
			} else if (m00 > m11 && m00 > m22) {
				float s = (float)Math.Sqrt(1 + m00 - m11 - m22) * 2;
				q = new Quaternion(s / 4, (m01 + m10) / s, (m02 + m20) / s, (m21 - m12) / s);
			} else if (m11 > m22) {
				float s = (float)Math.Sqrt(1 + m11 - m00 - m22) * 2;
				q = new Quaternion((m01 + m10) / s, s / 4, (m12 + m21) / s, (m02 - m20) / s);
			} else {
				float s = (float)Math.Sqrt(1 + m22 - m00 - m11) * 2;
				q = new Quaternion((m02 + m20) / s, (m12 + m21) / s, s / 4, (m10 - m01) / s);
			}
			return q;
		}

		public static Quaternion operator *(Quaternion a, Quaternion b) {
			return new Quaternion(
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z,
				a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator *(Quaternion q, Vector3 v) {
			// v + 2w(u x v) + 2u x (u x v), u the vector part of q.
			Vector3 u = new Vector3(q.x, q.y, q.z);
			Vector3 t = Vector3.Cross(u, v) * 2;
			return v + t * q.w + Vector3.Cross(u, t);
		}
	}

	/// <summary>
	/// A 4x4 transform matrix, row by column, applied to column vectors.
	/// </summary>
	public struct Matrix4x4 {
		internal float m00, m01, m02, m03;
		internal float m10, m11, m12, m13;
		internal float m20, m21, m22, m23;
		internal float m30, m31, m32, m33;

		internal static Matrix4x4 identity {
			get {
				Matrix4x4 m = new Matrix4x4();
				m.m00 = m.m11 = m.m22 = m.m33 = 1;
				return m;
			}
		}

		public static Matrix4x4 Scale(Vector3 v) {
			Matrix4x4 m = new Matrix4x4();
			m.m00 = v.x;
			m.m11 = v.y;
			m.m22 = v.z;
			m.m33 = 1;
			return m;
		}

		internal static Matrix4x4 Translate(Vector3 v) {
			Matrix4x4 m = identity;
			m.m03 = v.x;
			m.m13 = v.y;
			m.m23 = v.z;
			return m;
		}

		/// <summary>
		/// A turn of lDegrees about the z axis.
		/// </summary>
		internal static Matrix4x4 RotateZ(float lDegrees) {
			double lRadians = lDegrees * Mathf.Deg2Rad;
			float c = (float)Math.Cos(lRadians);
			float s = (float)Math.Sin(lRadians);
			Matrix4x4 m = identity;
			m.m00 = c;
			m.m01 = -s;
			m.m10 = s;
			m.m11 = c;
			return m;
		}

		internal static Matrix4x4 Multiply(Matrix4x4 a, Matrix4x4 b) {
			float[] lA = a.ToArray();
			float[] lB = b.ToArray();
			float[] lC = new float[16];
			for (int r = 0; r < 4; r++)
				for (int c = 0; c < 4; c++)
					for (int k = 0; k < 4; k++)
						lC[r * 4 + c] += lA[r * 4 + k] * lB[k * 4 + c];
			Matrix4x4 m = new Matrix4x4();
			m.m00 = lC[0]; m.m01 = lC[1]; m.m02 = lC[2]; m.m03 = lC[3];
			m.m10 = lC[4]; m.m11 = lC[5]; m.m12 = lC[6]; m.m13 = lC[7];
			m.m20 = lC[8]; m.m21 = lC[9]; m.m22 = lC[10]; m.m23 = lC[11];
			m.m30 = lC[12]; m.m31 = lC[13]; m.m32 = lC[14]; m.m33 = lC[15];
			return m;
		}

		private float[] ToArray() {
			return new float[] { m00, m01, m02, m03, m10, m11, m12, m13, m20, m21, m22, m23, m30, m31, m32, m33 };
		}

		internal Vector3 MultiplyPoint(Vector3 p) {
			float lX = m00 * p.x + m01 * p.y + m02 * p.z + m03;
			float lY = m10 * p.x + m11 * p.y + m12 * p.z + m13;
			float lZ = m20 * p.x + m21 * p.y + m22 * p.z + m23;
			float lW = m30 * p.x + m31 * p.y + m32 * p.z + m33;
			// The engine's MultiplyPoint always divides by w. This stub returns the coordinates
			// undivided when w is 0, so such a point gives finite values here instead of
			// infinities or NaN.
			if (lW != 0 && lW != 1)
				return new Vector3(lX / lW, lY / lW, lZ / lW);
			return new Vector3(lX, lY, lZ);
		}
	}

	public static class Mathf {
		public const float Deg2Rad = (float)(Math.PI / 180);

		public static float Abs(float f) { return Math.Abs(f); }
		public static float Sin(float f) { return (float)Math.Sin(f); }
		public static float Cos(float f) { return (float)Math.Cos(f); }
		public static float Floor(float f) { return (float)Math.Floor(f); }

		internal static float Clamp01(float f) {
			return f < 0 ? 0 : (f > 1 ? 1 : f);
		}
	}

	/// <summary>
	/// The engine's random numbers: Random.value is in [0, 1].
	/// </summary>
	public static class Random {
		private static System.Random gRandom = new System.Random();

		/// <summary>
		/// NextDouble never returns 1, so in this stub value lies in [0, 1). The engine's
		/// Random.value can return exactly 1.
		/// </summary>
		public static float value { get { return (float)gRandom.NextDouble(); } }
	}

	public struct Color {
		public float r;
		public float g;
		public float b;
		public float a;

		public Color(float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public Color(float r, float g, float b) : this(r, g, b, 1) {
		}

		public static Color white { get { return new Color(1, 1, 1, 1); } }
		public static Color black { get { return new Color(0, 0, 0, 1); } }
		public static Color red { get { return new Color(1, 0, 0, 1); } }
		public static Color green { get { return new Color(0, 1, 0, 1); } }
		public static Color blue { get { return new Color(0, 0, 1, 1); } }
		public static Color gray { get { return new Color(0.5f, 0.5f, 0.5f, 1); } }
		public static Color yellow { get { return new Color(1, 0.92156863f, 0.015686275f, 1); } }
	}

	public struct Rect {
		public float x { get; set; }
		public float y { get; set; }
		public float width { get; set; }
		public float height { get; set; }

		public Rect(float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public float xMin { get { return x; } }
		public float yMin { get { return y; } }
		public float xMax { get { return x + width; } }
		public float yMax { get { return y + height; } }
	}
}
