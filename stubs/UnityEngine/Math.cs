// A stand-in for the Unity engine, which cannot run here: its vector and rotation math, handed on to System.Numerics.
using System;

namespace UnityEngine
{
	public struct Vector3
	{
		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 forward
		{
			get { return new Vector3(0f, 0f, 1f); }
		}

		public static Vector3 zero
		{
			get { return new Vector3(0f, 0f, 0f); }
		}

		public float magnitude
		{
			get { return this.Numeric().Length(); }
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

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
		{
			return a + (b - a) * Math.Clamp(t, 0f, 1f);
		}

		public override string ToString()
		{
			return string.Format("({0:0.0}, {1:0.0}, {2:0.0})", this.x, this.y, this.z);
		}

		internal System.Numerics.Vector3 Numeric()
		{
			return new System.Numerics.Vector3(this.x, this.y, this.z);
		}

		public float x;

		public float y;

		public float z;
	}

	/// <summary>
	/// A rotation; its default value is the identity, as in the engine.
	/// </summary>
	public struct Quaternion
	{
		private Quaternion(System.Numerics.Quaternion turn)
		{
			this.turn = turn;
			this.isSet = true;
		}

		public static Quaternion identity
		{
			get { return default(Quaternion); }
		}

		/// <summary>
		/// Turns z degrees about z, then x about x, then y about y.
		/// </summary>
		public static Quaternion Euler(float x, float y, float z)
		{
			return new Quaternion(System.Numerics.Quaternion.CreateFromYawPitchRoll(y * Degree, x * Degree, z * Degree));
		}

		/// <summary>
		/// The rotation that turns forward onto the direction, with y up.
		/// </summary>
		public static Quaternion LookRotation(Vector3 forward)
		{
			float level = MathF.Sqrt(forward.x * forward.x + forward.z * forward.z);
			return new Quaternion(System.Numerics.Quaternion.CreateFromYawPitchRoll(MathF.Atan2(forward.x, forward.z), -MathF.Atan2(forward.y, level), 0f));
		}

		public static Quaternion Inverse(Quaternion rotation)
		{
			return new Quaternion(System.Numerics.Quaternion.Inverse(rotation.Numeric()));
		}

		public static Quaternion operator *(Quaternion a, Quaternion b)
		{
			return new Quaternion(a.Numeric() * b.Numeric());
		}

		public static Vector3 operator *(Quaternion rotation, Vector3 point)
		{
			System.Numerics.Vector3 turned = System.Numerics.Vector3.Transform(point.Numeric(), rotation.Numeric());
			return new Vector3(turned.X, turned.Y, turned.Z);
		}

		private System.Numerics.Quaternion Numeric()
		{
			return this.isSet ? this.turn : System.Numerics.Quaternion.Identity;
		}

		private const float Degree = MathF.PI / 180f;

		private System.Numerics.Quaternion turn;

		private bool isSet;
	}

	public static class Mathf
	{
		public static float Abs(float f)
		{
			return Math.Abs(f);
		}
	}
}
