// Stand-in for the Unity engine (UnityEngine), which is not available here: Time, Application,
// Screen, Debug, Input (set by the host for a frame or until released) and PlayerPrefs (a real
// key/value store written to a plain file, so a later run reads what an earlier one saved).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace UnityEngine
{
	public static class Time
	{
		public static float time { get { return (float)Engine.time; } }
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1f;
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }
		public static string dataPath = Directory.GetCurrentDirectory();
		public static void LoadLevel(string name) { Engine.RequestLoad(name); }
	}

	public static class Screen
	{
		public static int width = 1136, height = 640;
		/// <summary>
		/// The new size takes effect at once here, while Unity applies a resolution change only
		/// when the current frame ends.
		/// </summary>
		public static void SetResolution(int width, int height, bool fullscreen) { Screen.width = width; Screen.height = height; }
	}

	public static class Debug
	{
		public static void Log(object message) { Engine.Log(message == null ? "Null" : message.ToString()); }
		public static void LogError(object message) { Engine.Errors.Add("" + message); Engine.Log("ERROR " + message); }
	}

	public enum KeyCode
	{
		None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32,
		A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
		UpArrow = 273, DownArrow, RightArrow, LeftArrow, Print = 316
	}

	public static class Input
	{
		static readonly HashSet<string> downThisFrame = new HashSet<string>(), held = new HashSet<string>(), heldOnce = new HashSet<string>();
		static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		static readonly HashSet<int> mouseHeld = new HashSet<int>(), mouseDown = new HashSet<int>();
		public static Vector3 mousePosition;

		/// <summary>Presses a key for the next frame: a KeyCode name ("Escape") or a key's name ("b").</summary>
		public static void PressKey(string name) { downThisFrame.Add(name.ToLowerInvariant()); }
		/// <summary>Holds a named button (Attack_SW, Attack_MG, ...) until Release.</summary>
		public static void Hold(string button) { held.Add(button); }
		public static void Release(string button) { held.Remove(button); }
		/// <summary>Presses a named button for the next frame only.</summary>
		public static void Tap(string button) { heldOnce.Add(button); }
		public static void SetAxis(string name, float value) { axes[name] = value; }
		public static void SetMouseButton(int button, bool down) { if (down) { if (mouseHeld.Add(button)) mouseDown.Add(button); } else mouseHeld.Remove(button); }

		internal static void Reset() { downThisFrame.Clear(); held.Clear(); heldOnce.Clear(); axes.Clear(); mouseHeld.Clear(); mouseDown.Clear(); }
		internal static void EndFrame() { downThisFrame.Clear(); heldOnce.Clear(); mouseDown.Clear(); }

		public static bool GetKeyDown(KeyCode key) { return GetKeyDown(key.ToString()); }
		/// <summary>
		/// An unknown key name gives false here, unlike Unity, which throws. GetAxis and GetButton
		/// likewise give 0 or false where Unity throws for an axis or button that is not set up.
		/// </summary>
		public static bool GetKeyDown(string name) { return downThisFrame.Contains(name.ToLowerInvariant()); }
		public static bool GetButton(string name) { return held.Contains(name) || heldOnce.Contains(name); }
		public static float GetAxis(string name) { float v; return axes.TryGetValue(name, out v) ? v : 0f; }
		public static bool GetMouseButton(int button) { return mouseHeld.Contains(button); }
		public static bool GetMouseButtonDown(int button) { return mouseDown.Contains(button); }
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, string> store;
		static string path = "PlayerPrefs.txt";

		/// <summary>The file the prefs are kept in; setting it reads that file.</summary>
		public static string FilePath { get { return path; } set { path = value; store = null; } }

		static Dictionary<string, string> Store
		{
			get
			{
				if (store != null) return store;
				store = new Dictionary<string, string>();
				if (File.Exists(path))
					foreach (string line in File.ReadAllLines(path, Encoding.UTF8))
					{
						int tab = line.IndexOf('\t');
						if (tab > 0) store[Unescape(line.Substring(0, tab))] = Unescape(line.Substring(tab + 1));
					}
				return store;
			}
		}
		static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n"); }
		static string Unescape(string s)
		{
			var b = new StringBuilder();
			for (int i = 0; i < s.Length; i++)
			{
				if (s[i] == '\\' && i + 1 < s.Length) { char c = s[++i]; b.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c); }
				else b.Append(s[i]);
			}
			return b.ToString();
		}
		/// <summary>
		/// Every set rewrites the whole file at once, unlike Unity, which writes prefs to disk only
		/// on Save or quit.
		/// </summary>
		static void Set(string key, string value)
		{
			Store[key] = value;
			File.WriteAllLines(path, Store.OrderBy(kv => kv.Key, StringComparer.Ordinal).Select(kv => Escape(kv.Key) + "\t" + Escape(kv.Value)), Encoding.UTF8);
		}
		/// <summary>Every key and value, for the host's "prefs" command and the tests.</summary>
		public static IDictionary<string, string> All { get { return new SortedDictionary<string, string>(Store, StringComparer.Ordinal); } }

		public static void SetInt(string key, int value) { Set(key, "i:" + value.ToString(CultureInfo.InvariantCulture)); }
		public static void SetFloat(string key, float value) { Set(key, "f:" + value.ToString("R", CultureInfo.InvariantCulture)); }
		public static void SetString(string key, string value) { Set(key, "s:" + value); }

		static string Get(string key, char type)
		{
			string v;
			return Store.TryGetValue(key, out v) && v.Length >= 2 && v[0] == type ? v.Substring(2) : null;
		}
		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { string v = Get(key, 'i'); return v == null ? defaultValue : int.Parse(v, CultureInfo.InvariantCulture); }
		public static float GetFloat(string key) { return GetFloat(key, 0f); }
		public static float GetFloat(string key, float defaultValue) { string v = Get(key, 'f'); return v == null ? defaultValue : float.Parse(v, CultureInfo.InvariantCulture); }
		public static string GetString(string key) { return Get(key, 's') ?? ""; }
	}
}
