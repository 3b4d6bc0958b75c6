// Stand-in for the Unity engine's objects, components and behaviours: only the members that the
// scripts call, over the scene list of Engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public class Object {
		public static void DontDestroyOnLoad (Object target) {
			((target as Component)?.gameObject ?? (GameObject)target).kept = true;
		}

		public static void Destroy (Object target) {
			Engine.objects.Remove ((GameObject)target);
		}

		/// <summary>The first behaviour of type T on an active object.</summary>
		public static T FindObjectOfType<T> () where T : Component {
			return FindObjectsOfType<T> ().FirstOrDefault ();
		}

		/// <summary>The behaviours of type T on active objects, in scene order.</summary>
		public static T[] FindObjectsOfType<T> () where T : Component {
			return Engine.objects.Where (go => go.activeSelf).Select (go => go.GetComponent<T> ()).Where (c => c != null).ToArray ();
		}
	}

	public class GameObject : Object {
		public string name;
		public string tag = "Untagged";
		internal bool kept;
		internal List<Component> components = new List<Component> ();

		public GameObject (string name) {
			this.name = name;
			Engine.objects.Add (this);
		}

		public bool activeSelf { get; private set; } = true;

		public void SetActive (bool value) {
			activeSelf = value;
		}

		public T AddComponent<T> () where T : Component, new() {
			T c = new T { gameObject = this };
			components.Add (c);
			return c;
		}

		public T GetComponent<T> () where T : Component {
			return (T)components.Find (c => c is T);
		}

		/// <summary>Calls the method on every behaviour of this object; with no receiver it logs an error, as Unity does.</summary>
		public void SendMessage (string methodName, object value) {
			if (!Send (methodName, value)) {
				Console.WriteLine ("SendMessage " + methodName + " has no receiver!");
			}
		}

		internal bool Send (string methodName, object value) {
			bool received = false;
			foreach (Component c in components.ToArray ()) {
				received |= Engine.Call (c, methodName, value);
			}
			return received;
		}

		// Like Unity's, the static finds see active objects only.
		public static GameObject Find (string name) {
			return Engine.objects.Find (go => go.activeSelf && go.name == name);
		}

		public static GameObject FindGameObjectWithTag (string tag) {
			return Engine.objects.Find (go => go.activeSelf && go.tag == tag);
		}

		public static GameObject[] FindGameObjectsWithTag (string tag) {
			return Engine.objects.FindAll (go => go.activeSelf && go.tag == tag).ToArray ();
		}
	}

	public class Component : Object {
		internal bool started;
		public GameObject gameObject { get; internal set; }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public Renderer renderer { get { return gameObject.GetComponent<Renderer> (); } }
	}

	public class MonoBehaviour : Component {
		public void StartCoroutine (IEnumerator routine) {
			Engine.StartCoroutine (this, routine);
		}
	}

	public class Renderer : Component {
		public Material material = new Material ();
	}

	public class Material : Object {
		public Texture mainTexture;
	}

	public class Collider : Component {
	}

	public class Collision {
		public GameObject gameObject { get; internal set; }
	}

	public class Texture : Object {
	}

	public enum TextureFormat { DXT1 }

	public class Texture2D : Texture {
		internal byte[] bytes;

		public Texture2D (int width, int height, TextureFormat format, bool mipmap) {
		}

		internal Texture2D (byte[] bytes) {
			this.bytes = bytes;
		}
	}
}
