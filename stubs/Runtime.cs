// A stand-in for Unity's engine, not Unity itself: time, input, scene loading, saved settings and
// the log, as the scripts in src/ use them. The host (UnityStandIn.Host) moves time and feeds input.
using System;
using System.Collections.Generic;
using UnityStandIn;

namespace UnityEngine
{
	public static class Time
	{
		internal static double now;

		/// <summary>
		/// Scaled seconds since the start.
		/// </summary>
		public static float time
		{
			get { return (float)now; }
		}

		/// <summary>
		/// The last frame's step, scaled.
		/// </summary>
		public static float deltaTime { get; internal set; }

		public static float timeScale { get; set; } = 1f;
	}

	/// <summary>
	/// Waits scaled seconds, so a time scale of 0 holds the coroutine.
	/// </summary>
	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public enum KeyCode
	{
		Escape,
		P,
		Space,
		DownArrow,
		RightArrow,
		LeftArrow
	}

	public static class Input
	{
		internal static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
		internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

		/// <summary>
		/// True only in the frame that the key went down.
		/// </summary>
		public static bool GetKeyDown(KeyCode key)
		{
			return down.Contains(key);
		}

		/// <summary>
		/// "right" and "left" are the arrow keys; other names are the key's own.
		/// </summary>
		public static bool GetKeyDown(string name)
		{
			return GetKeyDown(name == "right" ? KeyCode.RightArrow : name == "left" ? KeyCode.LeftArrow : Enum.Parse<KeyCode>(name, true));
		}

		/// <summary>
		/// The value the host holds on that axis, 0 while it holds none.
		/// </summary>
		public static float GetAxis(string axisName)
		{
			float value;
			return axes.TryGetValue(axisName, out value) ? value : 0f;
		}
	}

	public static class Application
	{
		/// <summary>
		/// Takes effect at the end of the frame. A name that no scene has logs an error and
		/// changes nothing.
		/// </summary>
		public static void LoadLevel(string name)
		{
			if (Host.scenes.ContainsKey(name))
			{
				Host.pendingLoad = name;
			}
			else
			{
				Debug.LogError("Level '" + name + "' couldn't be loaded: no scene has that name.");
			}
		}
	}

	/// <summary>
	/// Kept for as long as the program runs.
	/// </summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static void SetInt(string key, int value)
		{
			ints[key] = value;
		}

		public static int GetInt(string key)
		{
			int value;
			return ints.TryGetValue(key, out value) ? value : 0;
		}
	}

	public static class Debug
	{
		public static void LogError(object message)
		{
			Console.Error.WriteLine(message);
		}
	}

	public static class Screen
	{
		public static int width
		{
			get { return 960; }
		}

		public static int height
		{
			get { return 600; }
		}
	}
}
