// Stand-in for the Unity engine, a host these machines lack: Debug, the screen and device values
// that the host sets, the math types, immediate-mode GUI and Random.
using System;

namespace UnityEngine
{
	public static class Debug
	{
		/// <summary>
		/// The host may set it; the stand-in runs as a development build.
		/// </summary>
		public static bool isDebugBuild = true;

		public static void Log(object message)
		{
			Console.WriteLine(message);
		}

		public static void Log(object message, Object context)
		{
			Console.WriteLine(message);
		}
	}

	public static class Screen
	{
		public static int width = 1024;

		public static int height = 768;

		/// <summary>
		/// 0 when unknown, as on the engine.
		/// </summary>
		public static float dpi;

		public static bool fullScreen = true;
	}

	public static class SystemInfo
	{
		public static string graphicsDeviceVersion = string.Empty;
	}

	public static class Mathf
	{
		public static float Clamp(float value, float min, float max)
		{
			return Math.Clamp(value, min, max);
		}

		public static float Min(float a, float b)
		{
			return Math.Min(a, b);
		}

		public static float Max(float a, float b)
		{
			return Math.Max(a, b);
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
	}

	/// <summary>
	/// Holds the diagonal only, all that a scale matrix sets.
	/// </summary>
	public struct Matrix4x4
	{
		public float m00;

		public float m11;

		public float m22;

		public float m33;

		public static Matrix4x4 Scale(Vector3 vector)
		{
			return new Matrix4x4 { m00 = vector.x, m11 = vector.y, m22 = vector.z, m33 = 1f };
		}
	}

	public static class GUI
	{
		public static Matrix4x4 matrix;
	}

	public static class GUILayout
	{
		/// <summary>
		/// Set by the host for one OnGUI pass: the label of the button clicked in it.
		/// </summary>
		public static string clicked;

		public static bool Button(string text)
		{
			return text == clicked;
		}
	}

	public static class Random
	{
		private static readonly System.Random mRandom = new System.Random();

		/// <summary>
		/// The upper bound is excluded, as in the engine's int overload.
		/// </summary>
		public static int Range(int min, int max)
		{
			return mRandom.Next(min, max);
		}
	}
}
