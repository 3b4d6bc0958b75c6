// The host's part, as the Unity player does it: builds each scene's objects in code, runs frames
// and passes the player's typed actions, one a line, until the input ends or the game quits.
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using UnityEngine;

Scenes.Register ();
// The promo downloads go through this proxy on this machine, never to the promo host itself.
HttpClient.DefaultProxy = new WebProxy (Environment.GetEnvironmentVariable ("PROMO_PROXY") ?? "http://127.0.0.1:8080");
Application.LoadLevel (0);
string line;
while (Engine.running && (line = Console.ReadLine ()) != null) {
	string[] w = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
	if (w.Length == 0) {
		continue;
	}
	GameObject a = w.Length > 1 ? GameObject.Find (w [1]) : null, b = w.Length > 2 ? GameObject.Find (w [2]) : null;
	string contact = w [0] == "enter" ? "OnTriggerEnter" : w [0] == "exit" ? "OnTriggerExit" : w [0] == "hit" ? "OnCollisionEnter" : null;
	if (w [0] == "press" && a != null && w.Length > 2) {
		a.SendMessage (w [2], null);
	} else if (w [0] == "click" && w.Length > 2 && float.TryParse (w [1], out float x) && float.TryParse (w [2], out float y)) {
		Engine.click = (x, y);
	} else if (w [0] == "key" && w.Length > 1 && Enum.TryParse (w [1], out KeyCode key)) {
		Engine.held.Add (key);
	} else if (contact != null && a != null && b != null) {
		Engine.Contact (contact, a, b);
	} else if (w [0] == "frames" && w.Length > 1 && int.TryParse (w [1], out int n)) {
		float step = w.Length > 2 && float.TryParse (w [2], out float s) ? s : 0.02f;
		for (int i = 0; i < n && Engine.running; i++) {
			Engine.Frame (step);
		}
	} else if (w [0] == "show") {
		Console.WriteLine ("scene: " + Application.loadedLevelName);
		Console.WriteLine ("objects: " + string.Join (" ", Engine.objects.Where (go => go.activeSelf).Select (go => go.name)));
		Console.WriteLine ("screen: " + string.Join (" | ", Engine.drawn));
	} else {
		Console.WriteLine ("unknown action or object: " + line);
	}
}

/// <summary>
/// The scenes in build order, with the objects that each holds and the scripts on them.
/// </summary>
public static class Scenes {
	public static void Register () {
		Screen.width = 1280;
		Screen.height = 720;
		Engine.Scene ("Main", () => {
			new GameObject ("menu").AddComponent<Main> ();
			new GameObject ("escape").AddComponent<gameexit> ();
			GameObject promo = new GameObject ("promo");
			promo.AddComponent<Renderer> ();
			promo.AddComponent<more> ();
			new GameObject ("ad").AddComponent<gecis> ();
		});
		Engine.Scene ("levelselect", () => {
			new GameObject ("levels").AddComponent<levelload> ();
			levelmanager locks = new GameObject ("locks").AddComponent<levelmanager> ();
			for (int i = 2; i <= 32; i++) {
				typeof (levelmanager).GetField ("levelLock" + i).SetValue (locks, new GameObject ("lock" + i));
			}
		});
		for (int n = 1; n <= 32; n++) {
			Engine.Scene ("level" + n, () => {
				new GameObject ("araba") { tag = "araba" }.AddComponent<gamemanager> ();
				new GameObject ("finishmenu").AddComponent<gameover> ();
				new GameObject ("gameovermenu").AddComponent<gameover> ();
				// The cameras' taggers come first, so that they have tagged them when cameras starts.
				for (int i = 1; i <= 5; i++) {
					new GameObject ("cam" + i).AddComponent<tagger> ();
				}
				new GameObject ("cameras").AddComponent<cameras> ();
				for (int i = 1; i <= 4; i++) {
					new GameObject ("spot" + i) { tag = "spot" + i };
				}
				new GameObject ("obstacle") { tag = "engel" };
			});
		}
	}
}
