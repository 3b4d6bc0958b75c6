// Stand-in for the Unity engine's player loop and scene loading: the host registers the scenes in
// build order, runs the frames and reports the player's input and the physics contacts.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public static class Engine {
		public static List<(string name, Action build)> scenes = new List<(string, Action)> ();
		public static List<GameObject> objects = new List<GameObject> ();
		public static HashSet<KeyCode> held = new HashSet<KeyCode> ();
		internal static HashSet<KeyCode> heldBefore = new HashSet<KeyCode> ();
		public static (float x, float y)? click;
		/// <summary>What GUI.Label and GUI.Button drew in the last frame.</summary>
		public static List<string> drawn = new List<string> ();
		public static bool running = true;
		static List<(MonoBehaviour owner, IEnumerator routine)> coroutines = new List<(MonoBehaviour, IEnumerator)> ();

		public static void Scene (string name, Action build) {
			scenes.Add ((name, build));
		}

		internal static void Load (int index) {
			if (index < 0 || index >= scenes.Count) {
				Console.WriteLine ("Level " + index + " couldn't be loaded because it is not in the build settings");
				return;
			}
			objects.RemoveAll (go => !go.kept);
			Application.loadedLevel = index;
			scenes [index].build ();
		}

		/// <summary>
		/// One frame: Start once for behaviours not started yet, then Update, the coroutines and OnGUI.
		/// Input given for this frame is used up at its end.
		/// </summary>
		public static void Frame (float step) {
			Time.deltaTime = step * Time.timeScale;
			Broadcast ("Start", true);
			Broadcast ("Update", false);
			foreach (var co in coroutines.ToArray ()) {
				bool waiting = co.routine.Current is WWW www && !www.isDone;
				if (!Alive (co.owner.gameObject) || !waiting && !co.routine.MoveNext ()) {
					coroutines.Remove (co);
				}
			}
			drawn.Clear ();
			Broadcast ("OnGUI", false);
			click = null;
			heldBefore = held;
			held = new HashSet<KeyCode> ();
		}

		/// <summary>
		/// The physics reports a contact of self with other: OnTriggerEnter, OnTriggerExit or OnCollisionEnter.
		/// </summary>
		public static void Contact (string message, GameObject self, GameObject other) {
			if (Alive (self) && Alive (other)) {
				self.Send (message, message == "OnCollisionEnter" ? new Collision { gameObject = other } : new Collider { gameObject = other });
			}
		}

		// Start goes to the behaviours of active objects not started yet, the other messages to the started ones.
		static void Broadcast (string message, bool start) {
			foreach (GameObject go in objects.ToArray ()) {
				foreach (Component c in go.components.ToArray ()) {
					if (Alive (go) && c.started != start) {
						c.started = true;
						Call (c, message, null);
					}
				}
			}
		}

		internal static bool Alive (GameObject go) {
			return go.activeSelf && objects.Contains (go);
		}

		/// <summary>
		/// Calls a message by name, private ones too; one that returns IEnumerator runs as a coroutine.
		/// </summary>
		internal static bool Call (Component c, string message, object arg) {
			MethodInfo m = c.GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null) {
				return false;
			}
			if (m.Invoke (c, m.GetParameters ().Length == 0 ? null : new [] { arg }) is IEnumerator routine) {
				((MonoBehaviour)c).StartCoroutine (routine);
			}
			return true;
		}

		internal static void StartCoroutine (MonoBehaviour owner, IEnumerator routine) {
			if (routine.MoveNext ()) {
				coroutines.Add ((owner, routine));
			}
		}
	}
}
