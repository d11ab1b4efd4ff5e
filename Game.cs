// The start: does the Unity player's part. It lays out each level's objects and plays one frame a line of input.
using System;
using System.Linq;
using UnityEngine;

public class Game {

	static void Main () {
		Load ("MenuScene");
		// Input is read until it runs out or a script calls Application.Quit, which sets
		// Application.quitting.
		string line;
		while (!Application.quitting && (line = Console.ReadLine ()) != null) Run (line);
	}

	/// <summary>
	/// Builds a level by hand after LoadLevel has emptied GameObject.objects, so only the objects
	/// made here exist, listed in creation order, which is the order Run prints them in.
	/// </summary>
	public static void Load (string level) {
		Application.LoadLevel (level);
		new GameObject ("LoadingPanel");
		if (level == "MenuScene") {
			new GameObject ("Menu").AddComponent<MenuController> ();
		} else {
			GameObject camera = new GameObject ("RCCMainCamera") { tag = "MainCamera" };
			camera.AddComponent<Camera> ();
			camera.AddComponent<GameController> ();
			new GameObject ("RccCanvas") { tag = "RccCanvas" };
			new GameObject ("Player").AddComponent<RCCEnterExitCamera> ();
			GameObject car = new GameObject ("Car") { tag = "Car Collider" };
			car.AddComponent<Collider> ();
			car.transform.position = new Vector3 (0, 1, 3);
			GameObject police = new GameObject ("PoliceCar");
			// Find, Live and Run's printed list skip inactive objects, so the police car stays
			// unlisted until it is activated.
			police.SetActive (false);
			ToggleAlternative toggle = new GameObject ("Cars").AddComponent<ToggleAlternative> ();
			toggle.cars = new[] { car };
			toggle.carsPolice = new[] { police };
			toggle.keyPolice = KeyCode.P;
			new GameObject ("Sign").AddComponent<LookAtCamera> ();
			if (level == "GameScene1") new GameObject ("Finish").AddComponent<NextScene> ();
			else new GameObject ("Start").AddComponent<BackSceneGame> ();
		}
		// This first frame calls Start on the new components before any input line is played.
		Application.Frame ();
	}

	public static void Run (string line) {
		string[] words = line.Split (' ');
		// With a one-word line target is null, so call, turn and look need a second word naming an
		// active object.
		GameObject target = words.Length > 1 ? GameObject.Find (words[1]) : null;
		// Frame clears Input.keys afterwards, so a key counts as pressed for this one frame only;
		// Enum.Parse accepts only Escape and P.
		if (words[0] == "key") Input.keys.Add (Enum.Parse<KeyCode> (words[1]));
		if (words[0] == "click") GUI.click = new Vector3 (float.Parse (words[1]), float.Parse (words[2]), 0);
		if (words[0] == "call") target.SendMessage (words[2]);
		// For example, turn Player 1 0 sets the player's forward to (1.0, 0.0, 0.0).
		if (words[0] == "turn") target.transform.rotation = Quaternion.LookRotation (new Vector3 (float.Parse (words[2]), 0, float.Parse (words[3])));
		if (words[0] == "look") Console.WriteLine (target.transform.forward);
		Application.Frame ();
		// An empty list means a script loaded a level during the frame, since LoadLevel empties
		// it, so the new level's objects are built here.
		if (GameObject.objects.Count == 0) Load (Application.loadedLevelName);
		Console.WriteLine (Application.loadedLevelName + ": " + string.Join (" ", GameObject.objects.Where (o => o.activeInHierarchy).Select (o => o.name)));
	}
}
