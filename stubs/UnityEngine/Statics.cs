// Stand-in for the game engine's UnityEngine library (not the engine): time, input, screen, scenes,
// saved prefs and the immediate-mode GUI. The host sets the input and the screen; the GUI records
// what it drew.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum KeyCode { None, A, Escape }

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public enum ScreenOrientation { Unknown, Portrait, PortraitUpsideDown, LandscapeLeft, LandscapeRight, Landscape = LandscapeLeft }

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public static class Time
	{
		public static float deltaTime, timeScale = 1;
		public static float time { get { return (float)Host.clock; } }
	}

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position, deltaPosition;
	}

	/// <summary>Set by the host for one frame; keys, buttons pressed or released, touches and the
	/// click are cleared after it.</summary>
	public static class Input
	{
		public static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>(), keysUp = new HashSet<KeyCode>();
		public static bool mouseHeld, mouseDown, mouseUp;
		public static Vector3 mousePosition, acceleration;
		public static Touch[] touches = new Touch[0];

		public static int touchCount { get { return touches.Length; } }
		public static Touch GetTouch(int index) { return touches[index]; }
		public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return keysUp.Contains(key); }
		public static bool GetMouseButton(int button) { return button == 0 && mouseHeld; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDown; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && mouseUp; }

		internal static void Clear()
		{
			keysDown.Clear();
			keysUp.Clear();
			mouseDown = mouseUp = false;
			touches = new Touch[0];
			GUI.click = null;
		}
	}

	public static class Screen
	{
		public static int width = 1920, height = 1080, sleepTimeout;
		public static ScreenOrientation orientation = ScreenOrientation.LandscapeLeft;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Application
	{
		public static int loadedLevel;
		public static string loadedLevelName = "";

		/// <summary>The scene loads at the start of the next frame.</summary>
		public static void LoadLevel(string name) { Host.requestedLevel = name; }
		public static void LoadLevel(int index) { Host.requestedIndex = index; }
		public static void Quit() { Host.quit = true; }
	}

	/// <summary>Saved values, kept in memory. A missing key gives 0, 0f or "".</summary>
	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public static int GetInt(string key) { return values.TryGetValue(key, out object v) && v is int i ? i : 0; }
		public static float GetFloat(string key) { return values.TryGetValue(key, out object v) && v is float f ? f : 0f; }
		public static string GetString(string key) { return values.TryGetValue(key, out object v) && v is string s ? s : ""; }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static void SetFloat(string key, float value) { values[key] = value; }
		public static void SetString(string key, string value) { values[key] = value; }
	}

	public sealed class GUISkin : Object { }

	public sealed class GUIStyle { }

	public static class GUI
	{
		public static int depth;
		public static GUISkin skin;
		public static Matrix4x4 matrix = Matrix4x4.identity;
		/// <summary>This frame's click, in screen pixels from the top left; set by the host.</summary>
		public static Vector2? click;
		/// <summary>What this frame's OnGUI calls drew: screen rectangle and text.</summary>
		public static readonly List<(Rect rect, string text)> drawn = new List<(Rect, string)>();

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Rect onScreen = Box(position, text, style);
			return click.HasValue && onScreen.Contains(click.Value);
		}

		public static Rect Box(Rect position, string text, GUIStyle style)
		{
			Vector3 a = matrix.MultiplyPoint3x4(new Vector3(position.x, position.y, 0));
			Vector3 b = matrix.MultiplyPoint3x4(new Vector3(position.x + position.width, position.y + position.height, 0));
			Rect onScreen = new Rect(Math.Min(a.x, b.x), Math.Min(a.y, b.y), Math.Abs(b.x - a.x), Math.Abs(b.y - a.y));
			drawn.Add((onScreen, text));
			return onScreen;
		}
	}
}
