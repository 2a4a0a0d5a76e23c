// Stand-in for Unity's engine (UnityEngine): screen, input, time, application, saved settings,
// resources, log, GUI buttons and the Android activity. The host program sets what a device would.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Screen
	{
		public static int width = 640;
		public static int height = 960;
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector3 position;
	}

	public static class Input
	{
		internal static bool mouseDown;
		public static Vector3 mousePosition { get; internal set; }
		public static int touchCount { get { return 0; } }
		public static Touch GetTouch(int index) { return new Touch(); }
		public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDown; }
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
	}

	public enum ThreadPriority { Low, BelowNormal, Normal, High }

	public class AsyncOperation
	{
		public bool isDone { get; internal set; }
	}

	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public static class Application
	{
		public static ThreadPriority backgroundLoadingPriority = ThreadPriority.Normal;
		public static string loadedLevelName { get { return Player.level; } }

		// Both load at the end of the frame; the operation is done once the scene is built.
		public static void LoadLevel(string name) { Player.RequestLevel(name, null); }
		public static AsyncOperation LoadLevelAsync(string name)
		{
			AsyncOperation op = new AsyncOperation();
			Player.RequestLevel(name, op);
			return op;
		}

		public static void Quit() { Console.WriteLine("Application.Quit"); Player.quit = true; }
		public static void OpenURL(string url) { Console.WriteLine("Application.OpenURL " + url); }
	}

	// Kept in a plain text file of "key=value" lines; the host sets path.
	public static class PlayerPrefs
	{
		static string file;
		static Dictionary<string, int> values;

		public static string path { get { return file; } set { file = value; values = null; } }

		static Dictionary<string, int> Values
		{
			get
			{
				if (values == null)
				{
					values = new Dictionary<string, int>();
					if (file != null && File.Exists(file))
						foreach (string line in File.ReadAllLines(file))
						{
							int eq = line.LastIndexOf('=');
							if (eq > 0) values[line.Substring(0, eq)] = int.Parse(line.Substring(eq + 1));
						}
				}
				return values;
			}
		}

		public static int GetInt(string key, int defaultValue) { int v; return Values.TryGetValue(key, out v) ? v : defaultValue; }
		public static void SetInt(string key, int value) { Values[key] = value; }
		public static void Save()
		{
			if (file == null) return;
			Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(file)));
			File.WriteAllLines(file, Values.Select(kv => kv.Key + "=" + kv.Value));
		}
	}

	public static class Resources
	{
		internal static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();
		public static void Add(string path, Object asset) { assets[path] = asset; }
		public static Object Load(string path) { Object o; assets.TryGetValue(path, out o); return o; }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	// Immediate-mode GUI: nothing is drawn; Button is true in the frame in which the host clicks its text.
	public static class GUILayout
	{
		internal static string clicked;
		public static void Label(string text) { }
		public static void BeginHorizontal() { }
		public static void EndHorizontal() { }
		public static bool Button(string text) { return text == clicked; }
	}

	// The Android activity: each call is printed with its arguments.
	public class AndroidJavaObject
	{
		readonly string className;
		public AndroidJavaObject(string className) { this.className = className; }
		public T GetStatic<T>(string fieldName) { return (T)(object)new AndroidJavaObject(className + "." + fieldName); }
		public void Call(string methodName, params object[] args)
		{
			Console.WriteLine("Android " + className + "." + methodName + "(" + string.Join(", ", args) + ")");
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
	}
}
