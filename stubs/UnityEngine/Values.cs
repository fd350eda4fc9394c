// A plain stand-in for the Unity engine, not the engine: its value types, with only the members
// that the game's scripts and its start call.
using System;

namespace UnityEngine
{
	/// <summary>
	/// A point or direction in the world.
	/// </summary>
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

		internal System.Numerics.Vector3 numeric => new System.Numerics.Vector3(x, y, z);

		public static float Distance(Vector3 a, Vector3 b) => System.Numerics.Vector3.Distance(a.numeric, b.numeric);

		/// <summary>
		/// The point a share t of the way from a to b, t held between 0 and 1.
		/// </summary>
		public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
		{
			t = Math.Clamp(t, 0, 1);
			return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
		}
	}

	/// <summary>
	/// A pair of values, such as a texture offset.
	/// </summary>
	public struct Vector2
	{
		public float x;
		public float y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	/// <summary>
	/// A rotation.
	/// </summary>
	public struct Quaternion
	{
		internal readonly System.Numerics.Quaternion value;

		internal Quaternion(System.Numerics.Quaternion value)
		{
			this.value = value;
		}

		public static Quaternion identity => new Quaternion(System.Numerics.Quaternion.Identity);

		/// <summary>
		/// Turns by z degrees about the z axis, then x about the x axis, then y about the y axis.
		/// </summary>
		public static Quaternion Euler(Vector3 euler)
		{
			const float radians = MathF.PI / 180;
			return new Quaternion(System.Numerics.Quaternion.CreateFromYawPitchRoll(euler.y * radians, euler.x * radians, euler.z * radians));
		}
	}

	/// <summary>
	/// A colour with alpha, each channel from 0 to 1.
	/// </summary>
	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color red => new Color(1, 0, 0, 1);
	}

	/// <summary>
	/// A screen rectangle for GUI labels.
	/// </summary>
	public struct Rect
	{
		private readonly float x;
		private readonly float y;
		private readonly float width;
		private readonly float height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public override string ToString() => $"({x}, {y}, {width}, {height})";
	}
}
