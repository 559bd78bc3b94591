// A stand-in for Unity's engine, not Unity itself: vectors, rotations and number helpers with
// Unity's conventions (degrees, left-handed axes, Euler angles turned about Z, then X, then Y).
// System.Numerics does the quaternion work.
using System;
using System.Globalization;
using N = System.Numerics;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x;
		public float y;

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
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero
		{
			get { return new Vector3(0f, 0f, 0f); }
		}

		public static Vector3 up
		{
			get { return new Vector3(0f, 1f, 0f); }
		}

		public static Vector3 forward
		{
			get { return new Vector3(0f, 0f, 1f); }
		}

		public static Vector3 left
		{
			get { return new Vector3(-1f, 0f, 0f); }
		}

		public float magnitude
		{
			get { return MathF.Sqrt(x * x + y * y + z * z); }
		}

		/// <summary>
		/// Zero for a vector too short to have a direction.
		/// </summary>
		public Vector3 normalized
		{
			get { return magnitude > 1e-5f ? this * (1f / magnitude) : zero; }
		}

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
		{
			return a + (b - a) * Mathf.Clamp(t, 0f, 1f);
		}

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator -(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator *(Vector3 a, float d)
		{
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}

		public static Vector3 operator *(float d, Vector3 a)
		{
			return a * d;
		}

		internal N.Vector3 Numeric
		{
			get { return new N.Vector3(x, y, z); }
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", x, y, z);
		}
	}

	public struct Quaternion
	{
		const float Radians = MathF.PI / 180f;

		public float x;
		public float y;
		public float z;
		public float w;

		Quaternion(N.Quaternion q)
		{
			x = q.X;
			y = q.Y;
			z = q.Z;
			w = q.W;
		}

		public static Quaternion identity
		{
			get { return new Quaternion(N.Quaternion.Identity); }
		}

		N.Quaternion Numeric
		{
			get { return new N.Quaternion(x, y, z, w); }
		}

		/// <summary>
		/// Turns z degrees about Z, then x about X, then y about Y: roll, pitch and yaw in
		/// System.Numerics' terms.
		/// </summary>
		public static Quaternion Euler(float x, float y, float z)
		{
			return new Quaternion(N.Quaternion.CreateFromYawPitchRoll(y * Radians, x * Radians, z * Radians));
		}

		public static Quaternion AngleAxis(float angle, Vector3 axis)
		{
			return new Quaternion(N.Quaternion.CreateFromAxisAngle(N.Vector3.Normalize(axis.Numeric), angle * Radians));
		}

		/// <summary>
		/// Turns forward (0, 0, 1) onto the given direction, keeping up as near world up as it can;
		/// identity for a zero direction.
		/// </summary>
		public static Quaternion LookRotation(Vector3 forward)
		{
			if (forward.magnitude < 1e-5f)
			{
				return identity;
			}
			N.Vector3 z = N.Vector3.Normalize(forward.Numeric);
			N.Vector3 x = N.Vector3.Cross(N.Vector3.UnitY, z);
			x = x.Length() < 1e-5f ? N.Vector3.UnitX : N.Vector3.Normalize(x);
			N.Vector3 y = N.Vector3.Cross(z, x);
			// The rows are the turned right, up and forward axes.
			return new Quaternion(N.Quaternion.CreateFromRotationMatrix(new N.Matrix4x4(
				x.X, x.Y, x.Z, 0f, y.X, y.Y, y.Z, 0f, z.X, z.Y, z.Z, 0f, 0f, 0f, 0f, 1f)));
		}

		public static Quaternion Slerp(Quaternion a, Quaternion b, float t)
		{
			return new Quaternion(N.Quaternion.Slerp(a.Numeric, b.Numeric, Mathf.Clamp(t, 0f, 1f)));
		}

		public static Vector3 operator *(Quaternion rotation, Vector3 point)
		{
			N.Vector3 v = N.Vector3.Transform(point.Numeric, rotation.Numeric);
			return new Vector3(v.X, v.Y, v.Z);
		}

		/// <summary>
		/// The angles that Euler turns back into this rotation, each in 0..360, read off the
		/// rotation matrix R = Ry Rx Rz.
		/// </summary>
		internal Vector3 EulerAngles()
		{
			float r12 = 2f * (y * z - w * x);
			float r10 = 2f * (x * y + w * z);
			float r11 = 1f - 2f * (x * x + z * z);
			float r02 = 2f * (x * z + w * y);
			float r22 = 1f - 2f * (x * x + y * y);
			float pitch = MathF.Asin(Mathf.Clamp(-r12, -1f, 1f));
			return new Vector3(Degrees(pitch), Degrees(MathF.Atan2(r02, r22)), Degrees(MathF.Atan2(r10, r11)));
		}

		static float Degrees(float radians)
		{
			return (radians / Radians % 360f + 360f) % 360f;
		}
	}

	public static class Mathf
	{
		public static float Clamp(float value, float min, float max)
		{
			return value < min ? min : value > max ? max : value;
		}

		public static float Lerp(float a, float b, float t)
		{
			return a + (b - a) * Clamp(t, 0f, 1f);
		}

		/// <summary>
		/// Goes the short way round, so 350 to 10 passes through 0.
		/// </summary>
		public static float LerpAngle(float a, float b, float t)
		{
			float delta = ((b - a) % 360f + 360f) % 360f;
			if (delta > 180f)
			{
				delta -= 360f;
			}
			return a + delta * Clamp(t, 0f, 1f);
		}

		/// <summary>
		/// Halves go to the even number, as in Unity.
		/// </summary>
		public static float Round(float f)
		{
			return MathF.Round(f);
		}
	}

	public static class Random
	{
		static readonly System.Random source = new System.Random();

		/// <summary>
		/// From min up to but not including max.
		/// </summary>
		public static int Range(int min, int max)
		{
			return source.Next(min, max);
		}

		/// <summary>
		/// From min to max, both included.
		/// </summary>
		public static float Range(float min, float max)
		{
			return min + source.Next((1 << 24) + 1) / (float)(1 << 24) * (max - min);
		}
	}
}
