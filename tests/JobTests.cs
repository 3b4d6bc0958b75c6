using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;

/// <summary>
/// One test a job of shared/JOBS.md, then the rules that they rest on, over the example's scenes.
/// The engine's state is static: all tests sit in this one class, so they run one at a time.
/// </summary>
public class JobTests {
	/// <summary>
	/// Replaces console output for the test, so that OpenURL, ad and error lines can be searched
	/// afterwards.
	/// </summary>
	readonly StringWriter printed = new StringWriter ();

	/// <summary>
	/// Runs once. Engine.Scene appends, so registering again would add a second copy of every scene
	/// after index 33.
	/// </summary>
	static JobTests () {
		Scenes.Register ();
		Environment.SetEnvironmentVariable ("PLAYERPREFS_FILE", Path.Combine (Path.GetTempPath (), "parking-tests-prefs.txt"));
	}

	public JobTests () {
		// With the file gone, GetInt returns 0 for every key.
		PlayerPrefs.DeleteAll ();
		// Clear also drops objects marked by DontDestroyOnLoad, which Engine.Load's RemoveAll
		// would keep.
		Engine.objects.Clear ();
		// The quit test leaves running false.
		Engine.running = true;
		// Nothing listens there: the promo downloads fail at once on this machine.
		HttpClient.DefaultProxy = new WebProxy ("http://127.0.0.1:9");
		Console.SetOut (printed);
	}

	static void Frames (int n, float step = 0.02f) {
		for (int i = 0; i < n; i++) {
			Engine.Frame (step);
		}
	}

	/// <summary>
	/// The frame after loading gives the new behaviours their Start and fills Engine.drawn through
	/// OnGUI.
	/// </summary>
	static void Load (string scene) {
		Application.LoadLevel (scene);
		Frames (1);
	}

	/// <summary>
	/// Find sees active objects only, so pressing on a hidden object throws.
	/// </summary>
	static void Press (string name, string method) {
		GameObject.Find (name).SendMessage (method, null);
	}

	/// <summary>
	/// Frame clears the click at its end, so a GUI.Button sees it only in this one frame.
	/// </summary>
	static void Click (float x, float y) {
		Engine.click = (x, y);
		Frames (1);
	}

	/// <summary>
	/// Contacts are delivered at once. The frame afterwards lets Update react to the parked spots.
	/// </summary>
	static void Park (params int[] spots) {
		foreach (int s in spots) {
			Engine.Contact ("OnTriggerEnter", GameObject.Find ("araba"), GameObject.Find ("spot" + s));
		}
		Frames (1);
	}

	static bool Shown (string name) {
		return GameObject.Find (name) != null;
	}

	[Fact]
	public void MainMenuPlaysRatesAndQuits () {
		Load ("Main");
		Press ("menu", "RateGame");
		Assert.StartsWith ("OpenURL: https://", printed.ToString ().Split ('\n').Last (l => l.StartsWith ("OpenURL")));
		Press ("menu", "PlayGame");
		Assert.Equal ("levelselect", Application.loadedLevelName);
		Load ("Main");
		Press ("menu", "QuitGame");
		Assert.False (Engine.running);
	}

	[Fact]
	public void EachLevelButtonOpensItsScene () {
		for (int n = 1; n <= 32; n++) {
			Load ("levelselect");
			Press ("levels", "level" + n + "load");
			Assert.Equal ("level" + n, Application.loadedLevelName);
		}
	}

	[Fact]
	public void FinishingALevelUnlocksTheNextAfterARestart () {
		Load ("level1");
		Park (1, 2, 3, 4);
		// The child process inherits PLAYERPREFS_FILE, so it reads the progress saved here, as a
		// restarted game would.
		ProcessStartInfo info = new ProcessStartInfo ("dotnet", typeof (Scenes).Assembly.Location) { RedirectStandardInput = true, RedirectStandardOutput = true };
		using (Process example = Process.Start (info)) {
			example.StandardInput.Write ("press menu PlayGame\nframes 1\nshow\n");
			example.StandardInput.Close ();
			string shown = example.StandardOutput.ReadToEnd ();
			Assert.Contains ("scene: levelselect", shown);
			// The spaces stop a match inside longer names: " lock3 " cannot match lock30 through
			// lock32.
			Assert.DoesNotContain (" lock2 ", shown);
			Assert.Contains (" lock3 ", shown);
		}
	}

	[Fact]
	public void LocksShowForAnyValueButOneAndDeleteAllWipesProgress () {
		// Level 2 holds a value other than 1, while level 3 holds exactly 1.
		PlayerPrefs.SetInt ("level2aktif", 2);
		PlayerPrefs.SetInt ("level3aktif", 1);
		Load ("levelselect");
		Assert.True (Shown ("lock2"));
		Assert.False (Shown ("lock3"));
		Application.LoadLevel ("levelselect");
		// Set before the next frame, so the behaviour sees the flag when it next runs.
		GameObject.Find ("locks").GetComponent<levelmanager> ().deleteAll = true;
		Frames (1);
		Assert.True (Shown ("lock3"));
		Assert.Equal (0, PlayerPrefs.GetInt ("level3aktif"));
	}

	[Fact]
	public void ParkingInAllFourSpotsFinishesTheLevel () {
		Load ("level12");
		Assert.Contains ("Sure: 399", Engine.drawn);
		Assert.Contains ("Level: 12", Engine.drawn);
		Park (1, 2, 3, 4);
		Assert.True (Shown ("finishmenu"));
		Assert.False (Shown ("araba"));
		Assert.Equal (1, PlayerPrefs.GetInt ("level13aktif"));
	}

	[Fact]
	public void ThreeSpotsOrASpotLeftIsNoWin () {
		Load ("level1");
		Park (1, 2, 3);
		Assert.False (Shown ("finishmenu"));
		Engine.Contact ("OnTriggerExit", GameObject.Find ("araba"), GameObject.Find ("spot2"));
		Park (4);
		Assert.False (Shown ("finishmenu"));
		Park (2);
		Assert.True (Shown ("finishmenu"));
	}

	[Fact]
	public void RunningOutOfTimeEndsTheGame () {
		Load ("level1");
		// 400 one-second frames leave the game-over menu hidden, and one more short frame shows
		// it.
		Frames (400, 1f);
		Assert.False (Shown ("gameovermenu"));
		Frames (1);
		Assert.True (Shown ("gameovermenu"));
		Assert.False (Shown ("araba"));
	}

	[Fact]
	public void TheObstacleFreezesTimeUntilRefresh () {
		Load ("level1");
		Frames (10, 1f);
		Engine.Contact ("OnCollisionEnter", GameObject.Find ("araba"), GameObject.Find ("obstacle"));
		Frames (10, 1f);
		Assert.True (Shown ("gameovermenu"));
		// Ten seconds ran before the collision, and none of the ten after it counted.
		Assert.Contains ("Sure: 389", Engine.drawn);
		Click (890, 20);
		Frames (2);
		Assert.False (Shown ("gameovermenu"));
		Assert.Contains ("Sure: 399", Engine.drawn);
	}

	[Fact]
	public void TheCameraButtonSwitchesToTheNextView () {
		Load ("level1");
		// Only one camera carries the "cam" tag at a time.
		Assert.Equal (new [] { "cam1" }, GameObject.FindGameObjectsWithTag ("cam").Select (c => c.name));
		Click (350, 20);
		Assert.Equal (new [] { "cam2" }, GameObject.FindGameObjectsWithTag ("cam").Select (c => c.name));
	}

	[Fact]
	public void CameraViewsWrapBackAndForward () {
		Load ("level1");
		// Going back from the first view wraps round to the fifth.
		Press ("cameras", "showPreviouscar");
		Assert.True (Shown ("cam5"));
		Click (350, 20);
		Assert.True (Shown ("cam1"));
		Assert.False (Shown ("cam5"));
	}

	[Fact]
	public void MenusReplayLeaveAndGoToTheNextBuildIndex () {
		Load ("level9");
		Park (1, 2, 3, 4);
		Press ("finishmenu", "nextLevel");
		Assert.Equal ("level10", Application.loadedLevelName);
		Frames (1);
		Engine.Contact ("OnCollisionEnter", GameObject.Find ("araba"), GameObject.Find ("obstacle"));
		Frames (1);
		Press ("gameovermenu", "rePlay");
		Frames (1);
		Assert.Equal ("level10", Application.loadedLevelName);
		Assert.False (Shown ("gameovermenu"));
		Park (1, 2, 3, 4);
		Press ("finishmenu", "selectlevel");
		Assert.Equal ("levelselect", Application.loadedLevelName);
		Load ("level1");
		Park (1, 2, 3, 4);
		Press ("finishmenu", "MainGo");
		Assert.Equal ("Main", Application.loadedLevelName);
	}

	[Fact]
	public void EscapeOutlivesSceneLoadsAndGoesBackToMain () {
		Load ("Main");
		Press ("menu", "PlayGame");
		Frames (1);
		Press ("levels", "level5load");
		Frames (1);
		// GetKeyDown is true only because the previous frame's heldBefore lacks Escape.
		Engine.held.Add (KeyCode.Escape);
		Frames (1);
		Assert.Equal (0, Application.loadedLevel);
	}

	[Fact]
	public void TheInterstitialShowsWhenItsSceneStarts () {
		Load ("Main");
		Assert.Contains ("Interstitial ad shown: ca-app-pub-", printed.ToString ());
	}

	[Theory]
	[InlineData ("http://localhost/game", true)]
	[InlineData ("", false)]
	[InlineData ("not a link", false)]
	public void ThePromoOpensOnlyAWebLink (string link, bool opens) {
		// Port 0 picks a free port. The listener acts as the proxy, so each request line carries
		// the full URL.
		TcpListener server = new TcpListener (IPAddress.Loopback, 0);
		server.Start ();
		string address = "http://127.0.0.1:" + ((IPEndPoint)server.LocalEndpoint).Port;
		string image = address + "/image.png";
		Task.Run (async () => {
			while (true) {
				using (TcpClient client = await server.AcceptTcpClientAsync ()) {
					NetworkStream stream = client.GetStream ();
					byte[] buffer = new byte[4096];
					string head = "";
					int n;
					while (!head.Contains ("\r\n\r\n") && (n = await stream.ReadAsync (buffer)) > 0) {
						head += Encoding.ASCII.GetString (buffer, 0, n);
					}
					string url = head.Split (' ') [1];
					// The ads.txt request returns the link under test, photo.txt returns the image
					// URL, and any other path returns image bytes.
					byte[] body = Encoding.UTF8.GetBytes (url.EndsWith ("ads.txt") ? link : url.EndsWith ("photo.txt") ? image : "image bytes");
					await stream.WriteAsync (Encoding.ASCII.GetBytes ("HTTP/1.1 200 OK\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n").Concat (body).ToArray ());
				}
			}
		});
		HttpClient.DefaultProxy = new WebProxy (address);
		Load ("Main");
		// Before the download, the promo button is drawn at x = -500, off the 1280-wide screen.
		Assert.Contains ("[button -500,150]", Engine.drawn);
		more promo = GameObject.Find ("promo").GetComponent<more> ();
		// Waits up to 500 frames of about 10 ms each, roughly 5 s, for the image to arrive.
		for (int i = 0; i < 500 && promo.image == null; i++) {
			Thread.Sleep (10);
			Frames (1);
		}
		server.Stop ();
		Frames (1);
		Assert.Contains ("[button 13,150]", Engine.drawn);
		// The click falls inside the promo button, now drawn at x = 13.
		Click (100, 400);
		// OpenURL must appear for the web link and stay absent for the empty string and the plain
		// text.
		Assert.Equal (opens, printed.ToString ().Contains ("OpenURL: " + link));
	}
}
