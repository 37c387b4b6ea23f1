// Stand-in for the game engine's platform services (UnityEngine): input fed by the host, screen,
// time, scene loading, saved settings in a file, resources read from the Resources folder, and the
// phone's vibration and Android calls, printed since there is no phone.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public enum KeyCode { None, Escape }

	public struct Touch
	{
		public int fingerId;
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input
	{
		static readonly List<Touch> list = new List<Touch>();
		internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
		internal static bool mouseDown;
		public static Vector3 mousePosition;

		public static int touchCount { get { return list.Count; } }
		public static Touch[] touches { get { return list.ToArray(); } }
		public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }
		/// <summary>
		/// Any button other than 0 always reads as not pressed here.
		/// </summary>
		public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDown; }

		internal static void SetTouch(int finger, Vector2 position, TouchPhase phase)
		{
			list.RemoveAll(t => t.fingerId == finger);
			list.Add(new Touch { fingerId = finger, position = position, phase = phase });
		}

		internal static void EndFrame()
		{
			list.RemoveAll(t => t.phase == TouchPhase.Ended);
			for (int i = 0; i < list.Count; i++)
			{
				Touch t = list[i];
				t.phase = TouchPhase.Stationary;
				list[i] = t;
			}
			keysDown.Clear();
			mouseDown = false;
		}
	}

	public static class Screen
	{
		public static int width { get { return EngineLoop.screenWidth; } }
		public static int height { get { return EngineLoop.screenHeight; } }
		public static int sleepTimeout;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static float timeScale = 1f;
		public const float fixedDeltaTime = 0.02f;
	}

	public static class Application
	{
		public static int targetFrameRate = -1;
		// The scene changes at the end of the frame.
		public static void LoadLevel(string name) { EngineLoop.pendingScene = name; }
	}

	public static class QualitySettings
	{
		public static int vSyncCount = 1, antiAliasing, shadowCascades;
		public static float shadowDistance;
		/// <summary>
		/// This always returns 0, whatever the settings. Unity returns the current quality level.
		/// </summary>
		public static int GetQualityLevel() { return 0; }
	}

	public static class Debug
	{
		public static void Log(object message) { EngineLoop.log.WriteLine(message == null ? "Null" : message.ToString()); }
	}

	/// <summary>Saved settings, kept in a file of key=value lines.</summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, string> Read()
		{
			Dictionary<string, string> values = new Dictionary<string, string>();
			if (File.Exists(EngineLoop.prefsPath))
				foreach (string line in File.ReadAllLines(EngineLoop.prefsPath))
				{
					int i = line.IndexOf('=');
					if (i > 0) values[line.Substring(0, i)] = line.Substring(i + 1);
				}
			return values;
		}

		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue)
		{
			string value;
			int result;
			return Read().TryGetValue(key, out value) && int.TryParse(value, out result) ? result : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			Dictionary<string, string> values = Read();
			values[key] = value.ToString();
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, string> v in values) lines.Add(v.Key + "=" + v.Value);
			File.WriteAllLines(EngineLoop.prefsPath, lines);
		}
	}

	public class TextAsset : Object
	{
		public string text;
	}

	/// <summary>Reads the game's Resources folder beside the program: .txt files as text, .png files as sprites.</summary>
	public static class Resources
	{
		static string Root { get { return Path.Combine(AppContext.BaseDirectory, "Resources"); } }

		public static Object Load(string path, Type type)
		{
			// The extension is chosen by the type: .png for sprites, .txt for everything else.
			// Unity also loads text assets from other extensions, such as .json or .bytes.
			string file = Path.Combine(Root, path) + (type == typeof(Sprite) ? ".png" : ".txt");
			return File.Exists(file) ? Read(file, type) : null;
		}

		public static Object[] LoadAll(string path, Type type)
		{
			List<Object> list = new List<Object>();
			string folder = Path.Combine(Root, path);
			if (Directory.Exists(folder))
			{
				string[] files = Directory.GetFiles(folder, type == typeof(Sprite) ? "*.png" : "*.txt");
				Array.Sort(files, StringComparer.Ordinal);
				foreach (string file in files) list.Add(Read(file, type));
			}
			return list.ToArray();
		}

		static Object Read(string file, Type type)
		{
			string name = Path.GetFileNameWithoutExtension(file);
			if (type != typeof(Sprite)) return new TextAsset { name = name, text = File.ReadAllText(file) };
			// A PNG's width and height stand at bytes 16 to 23, big-endian.
			byte[] png = File.ReadAllBytes(file);
			int width = png[16] << 24 | png[17] << 16 | png[18] << 8 | png[19];
			int height = png[20] << 24 | png[21] << 16 | png[22] << 8 | png[23];
			Texture2D texture = new Texture2D(width, height) { name = name };
			// The pivot is always the centre and there are always 100 pixels per unit. Unity takes
			// both from each image's import settings.
			return Sprite.Create(texture, new Rect(0, 0, width, height), new Vector2(0.5f, 0.5f), 100f);
		}
	}

	public static class Handheld
	{
		public static void Vibrate() { EngineLoop.Say("vibrate"); }
	}

	/// <summary>No Android here: a call is printed.</summary>
	public class AndroidJavaObject : IDisposable
	{
		protected readonly string className;
		public AndroidJavaObject(string className) { this.className = className; }
		public T GetStatic<T>(string field) { return (T)(object)new AndroidJavaObject(className + "." + field); }
		public void CallStatic(string method, params object[] args) { EngineLoop.Say("android: " + className + "." + method + "()"); }
		public void Dispose() { }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
	}

	public class AudioSource : Behaviour
	{
		/// <summary>
		/// Nothing plays here.
		/// </summary>
		public void Play() { }
	}

	public class TouchScreenKeyboard { }
}

namespace UnityEngine.UI
{
	/// <summary>The scripts name this namespace; they use none of its types.</summary>
	internal class Placeholder { }
}
