// Plays the Unity player's part: builds and starts the scene, and turns typed lines into clicks, keys and a ball.
using System;
using UnityEngine;

public class Program {

	/// <summary>
	/// Reads commands until standard input ends, so Main returns once a test's StringReader is used
	/// up.
	/// </summary>
	public static void Main () {
		GameObject menu = new GameObject ();
		AudioManager audio = menu.AddComponent<AudioManager> ();
		// Tagging each source's object makes Play and Stop print play music or play click.
		audio.backgroundMusic = new GameObject { tag = "music" }.AddComponent<AudioSource> ();
		audio.buttonClick = new GameObject { tag = "click" }.AddComponent<AudioSource> ();
		ManagerAds ads = menu.AddComponent<ManagerAds> ();
		ads.BannerID = "banner-id";
		ads.InterstitialID = "interstitial-id";
		MainMenu main = menu.AddComponent<MainMenu> ();
		main.quit = new GameObject ();
		main.sound = new GameObject ();
		// The AudioManager added above already ran Awake, so these flags hold the saved
		// PlayerPrefs values.
		main.sound.SetActive (AudioManager.isSFXOn);
		main.music = new GameObject ();
		main.music.SetActive (AudioManager.isMusicOn);

		GameObject net = new GameObject ();
		MeshFilter filter = net.AddComponent<MeshFilter> ();
		filter.mesh = new Mesh { vertices = new Vector3[9], normals = new Vector3[9] };
		for (int i = 0; i < 9; i++) {
			// Lays a 3x3 grid two units apart in the z=0 plane: i=0 gives (-2,-2,0), i=4 gives
			// (0,0,0) and i=8 gives (2,2,0).
			filter.mesh.vertices[i] = new Vector3 (i % 3 * 2 - 2, i / 3 * 2 - 2, 0);
			filter.mesh.normals[i] = new Vector3 (0, 0, 1);
		}
		net.AddComponent<Goal_Script> ().red = filter;
		GameObject ball = new GameObject ();
		Collider collider = ball.AddComponent<Collider> ();
		Rigidbody body = ball.AddComponent<Rigidbody> ();

		// Start is sent only after every field is assigned, because nothing here calls it
		// automatically.
		menu.SendMessage ("Start");
		net.SendMessage ("Start");
		PrintMenu ();
		string line;
		while ((line = Console.ReadLine ()) != null) {
			string[] words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
			// A tag x y z line places the ball, makes one trigger contact and prints the net's
			// vertices and the body's drag; lines of any other length except one word are ignored.
			if (words.Length == 4) {
				ball.tag = words[0];
				ball.transform.position = new Vector3 (float.Parse (words[1]), float.Parse (words[2]), float.Parse (words[3]));
				net.SendMessage ("OnTriggerStay", collider);
				Console.WriteLine (string.Join (" ", filter.mesh.vertices) + " drag " + body.drag);
			} else if (words.Length == 1) {
				if (words[0] == "Escape") {
					// Holds Escape down for a single Update, then releases it so later Updates
					// don't see it.
					Input.keyDown = KeyCode.Escape;
					menu.SendMessage ("Update");
					Input.keyDown = null;
				} else
					menu.SendMessage (words[0]);
				PrintMenu ();
			}
		}

		void PrintMenu () => Console.WriteLine ($"quit {main.quit.activeInHierarchy} sound {AudioManager.isSFXOn} {main.sound.activeInHierarchy} music {AudioManager.isMusicOn} {main.music.activeInHierarchy} volume {AudioListener.volume}");
	}
}
