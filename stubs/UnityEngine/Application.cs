// Stand-in for the Unity engine's static services (not the engine itself): levels, URLs, saved
// preferences, the log, time, the finger, the camera and URL escaping.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Application
	{
		/// <summary>
		/// Level i replaces the scene at the end of the frame, or at once between frames.
		/// </summary>
		public static void LoadLevel(int i)
		{
			Engine.Load(i);
		}

		public static void OpenURL(string url)
		{
			Console.WriteLine("open " + url);
		}

		public static void Quit()
		{
			Console.WriteLine("quit");
			Engine.quit = true;
		}
	}

	/// <summary>
	/// Kept in memory for the run.
	/// </summary>
	public static class PlayerPrefs
	{
		internal static SortedDictionary<string, object> values = new SortedDictionary<string, object>();

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}

		public static int GetInt(string key)
		{
			return values.TryGetValue(key, out object value) && value is int i ? i : 0;
		}

		public static void SetString(string key, string value)
		{
			values[key] = value;
		}

		public static bool HasKey(string key)
		{
			return values.ContainsKey(key);
		}

		public static void DeleteAll()
		{
			values.Clear();
		}
	}

	/// <summary>
	/// The player's log is standard error.
	/// </summary>
	public static class Debug
	{
		public static void Log(object message)
		{
			Console.Error.WriteLine(message);
		}
	}

	/// <summary>
	/// 60 frames a second.
	/// </summary>
	public static class Time
	{
		public static float deltaTime
		{
			get { return Engine.FrameTime; }
		}
	}

	public static class Input
	{
		public static Vector3 mousePosition
		{
			get { return Engine.finger; }
		}

		public static bool GetMouseButton(int button)
		{
			return button == 0 && Engine.fingerDown;
		}
	}

	/// <summary>
	/// Its screen is in world units, so a point converts to itself.
	/// </summary>
	public class Camera
	{
		public static Camera main { get; } = new Camera();

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			return position;
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			return position;
		}
	}

	public static class WWW
	{
		/// <summary>
		/// Form encoding: a space becomes '+'.
		/// </summary>
		public static string EscapeURL(string s)
		{
			return System.Net.WebUtility.UrlEncode(s);
		}
	}
}
