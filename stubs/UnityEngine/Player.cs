// Stand-in for the Unity engine's services to scripts: application, time, input, saved
// preferences, screen and immediate-mode GUI. The device's browser and store are a printed line.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine {
	public static class Application {
		public static int loadedLevel { get; internal set; }
		public static string loadedLevelName { get { return Engine.scenes [loadedLevel].name; } }

		public static void LoadLevel (int index) {
			Engine.Load (index);
		}

		public static void LoadLevel (string name) {
			Engine.Load (Engine.scenes.FindIndex (s => s.name == name));
		}

		public static void OpenURL (string url) {
			Console.WriteLine ("OpenURL: " + url);
		}

		public static void Quit () {
			Console.WriteLine ("Application.Quit: the program quits");
			Engine.running = false;
		}
	}

	public static class Time {
		public static float timeScale = 1f;
		public static float deltaTime { get; internal set; }
	}

	public static class Mathf {
		public static float Floor (float f) {
			return (float)Math.Floor (f);
		}
	}

	public enum KeyCode { Escape = 27 }

	public static class Input {
		/// <summary>True in the frame where the key is held and was not held the frame before.</summary>
		public static bool GetKeyDown (KeyCode key) {
			return Engine.held.Contains (key) && !Engine.heldBefore.Contains (key);
		}
	}

	/// <summary>
	/// Kept in a key=value file, its path set by PLAYERPREFS_FILE, so that saved progress survives a restart.
	/// </summary>
	public static class PlayerPrefs {
		static string path { get { return Environment.GetEnvironmentVariable ("PLAYERPREFS_FILE") ?? "playerprefs.txt"; } }

		static Dictionary<string, string> Read () {
			return File.Exists (path) ? File.ReadAllLines (path).Select (l => l.Split ('=', 2)).ToDictionary (p => p [0], p => p [1]) : new Dictionary<string, string> ();
		}

		public static int GetInt (string key) {
			return Read ().TryGetValue (key, out string value) ? int.Parse (value) : 0;
		}

		public static void SetInt (string key, int value) {
			Dictionary<string, string> prefs = Read ();
			prefs [key] = value.ToString ();
			File.WriteAllLines (path, prefs.Select (p => p.Key + "=" + p.Value));
		}

		public static void DeleteAll () {
			File.Delete (path);
		}
	}

	public static class Screen {
		public static int width, height;
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public class GUIStyle {
	}

	public static class GUI {
		public static void Label (Rect position, string text, GUIStyle style) {
			Engine.drawn.Add (text);
		}

		/// <summary>True when the host's click of this frame falls inside the button; the click is then used up.</summary>
		public static bool Button (Rect position, Texture image, GUIStyle style) {
			Engine.drawn.Add ("[button " + position.x + "," + position.y + "]");
			var c = Engine.click;
			if (c == null || c.Value.x < position.x || c.Value.x >= position.x + position.width || c.Value.y < position.y || c.Value.y >= position.y + position.height) {
				return false;
			}
			Engine.click = null;
			return true;
		}
	}
}
