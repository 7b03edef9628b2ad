/*
 * The start: a console program that plays the Unity player's part, not the engine. It builds each
 * scene's objects in code from the real classes in src/, runs the frames (Start once, FixedUpdate
 * and the physics step while the time scale is above 0, then the typed input's events, Update and
 * OnGUI), and prints what is on screen. Commands, one a line: click X Y, key UpArrow|DownArrow,
 * tap, touch TAG, wait N, or an empty line for one frame.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;

public class Player {
	static readonly string[] scenes = { "Menu", "Level1", "Level2", "Level3", "Level4", "Level5", "Level6" };
	const int groundLayer = 8;
	public string scene;
	public GameObject character;
	public bool quit;
	readonly HashSet<GameObject> started = new HashSet<GameObject> ();
	int cell;

	// Starts at the menu with the engine's state new and one Global object, kept across loads.
	public Player () {
		GameObject.all.Clear ();
		PlayerPrefs.DeleteAll ();
		Time.timeScale = 1f;
		Application.levelToLoad = null;
		Application.quitting = false;
		new GameObject ("Global").AddComponent<GlobalScore> ();
		Load (0);
	}

	void Load (int index) {
		GameObject.all.RemoveAll (g => g.name != "Global");
		started.IntersectWith (GameObject.all);
		scene = scenes[index];
		cell = 0;
		var ground = new GameObject ("Ground") { layer = groundLayer };
		ground.transform.position = new Vector3 (5000, -0.5f);
		ground.AddComponent<Collider2D> ().size = new Vector2 (20000, 1);
		character = new GameObject (index == 0 ? "Idle" : "Runner");
		var body = character.AddComponent<Rigidbody2D> ();
		body.mass = 2;
		body.gravityScale = 4;
		character.AddComponent<Collider2D> ().size = new Vector2 (1, 2);
		character.AddComponent<Animator> ();
		character.transform.position = new Vector3 (0, 1);
		var feet = new GameObject ("GroundCheck").transform;
		feet.parent = character.transform;
		feet.localPosition = new Vector3 (0, -1);
		if (index == 0) {
			var idler = character.AddComponent<idle> ();
			idler.groundCheck = feet;
			idler.whatIsGround = 1 << groundLayer;
			Lay (new GameObject ("Menu").AddComponent<Menu> ());
			return;
		}
		var music = new GameObject ("Music");
		music.AddComponent<AudioSource> ().Play ();
		var start = new GameObject ("StartPoint").transform;
		start.position = new Vector3 (0, 1);
		var runner = character.AddComponent<pmenu1> ();
		runner.groundCheck = feet;
		runner.whatIsGround = 1 << groundLayer;
		runner.music = music.transform;
		runner.MainMenu = "Menu";
		runner.Restart = scene;
		runner.nextlvl = "Level" + (index + 1);
		runner.unlcokLevel = index + 1;
		runner.PlusScore = 1;
		character.AddComponent<Spawn> ().startPoint = start;
		Lay (runner);
		Lay (new GameObject ("Score").AddComponent<ScoreGUI> ());
	}

	// The inspector values a scene would hold: each GUIStyle is named after its field, and each
	// widget's divisors put it on the next cell of an 8x8 grid, 112x80 inside a 128x96 cell.
	void Lay (MonoBehaviour script) {
		var type = script.GetType ();
		foreach (var f in type.GetFields ()) {
			if (f.FieldType == typeof (GUIStyle))
				f.SetValue (script, new GUIStyle { name = f.Name });
			if (!f.Name.StartsWith ("widt"))
				continue;
			string widget = f.Name.Substring (4);
			float x = cell % 8 * 128 + 8, y = cell / 8 * 96 + 8;
			cell++;
			f.SetValue (script, Screen.width / 112f);
			type.GetField ("heigh" + widget).SetValue (script, Screen.height / 80f);
			type.GetField ("posx" + widget).SetValue (script, Screen.width / x);
			type.GetField ("posy" + widget).SetValue (script, Screen.height / y);
		}
	}

	void Frame (Action events) {
		var objects = GameObject.all.ToArray ();
		foreach (var g in objects)
			if (started.Add (g))
				g.SendMessage ("Start");
		if (Time.timeScale > 0) {
			foreach (var g in objects)
				g.SendMessage ("FixedUpdate");
			Physics2D.Simulate (Time.fixedDeltaTime);
		}
		if (events != null)
			events ();
		foreach (var g in objects)
			g.SendMessage ("Update");
		GUI.drawn.Clear ();
		GUI.clickUsed = false;
		foreach (var g in objects)
			g.SendMessage ("OnGUI");
		Input.keysDown.Clear ();
		Input.mouseDown = false;
		Input.click = null;
	}

	// Runs one command and the frames it takes, and returns what is printed after them.
	public string Run (string line) {
		var words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		int frames = 1;
		Action events = null;
		try {
			switch (words.Length == 0 ? "" : words[0]) {
			case "":
				break;
			case "click":
				Input.mouseDown = true;
				Input.click = new Vector2 (float.Parse (words[1]), float.Parse (words[2]));
				break;
			case "key":
				Input.keysDown.Add (Enum.Parse<KeyCode> (words[1]));
				break;
			case "tap":
				Input.mouseDown = true;
				events = () => character.SendMessage ("OnMouseDown");
				break;
			case "touch":
				var other = new GameObject ("Trigger") { tag = words[1] }.AddComponent<Collider2D> ();
				GameObject.all.Remove (other.gameObject);
				events = () => character.SendMessage ("OnTriggerEnter2D", other);
				break;
			case "wait":
				frames = int.Parse (words[1]);
				break;
			default:
				throw new FormatException ();
			}
		} catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException) {
			return "commands: click X Y, key UpArrow|DownArrow, tap, touch TAG, wait N, or an empty line\n";
		}
		for (int i = 0; i < frames; i++) {
			Frame (events);
			events = null;
		}
		var o = new StringBuilder ();
		foreach (var c in GUI.drawn)
			o.AppendFormat ("{0} {1} ({2:0},{3:0} {4:0}x{5:0}) \"{6}\"\n", c.kind, c.style == null ? "-" : c.style.name, c.rect.x, c.rect.y, c.rect.width, c.rect.height, c.text);
		var music = GameObject.Find ("Music");
		o.AppendFormat ("{0}: {1} at {2} velocity {3} {4}; score {5}, LevelSave {6}, timeScale {7}, music {8}\n", scene, character.name,
			character.transform.position, character.GetComponent<Rigidbody2D> ().velocity,
			string.Join (" ", character.GetComponent<Animator> ().parameters.Select (p => p.Key + "=" + (p.Value is float f ? f.ToString ("0.##") : p.Value))),
			GameObject.Find ("Global").GetComponent<GlobalScore> ().score, PlayerPrefs.GetInt ("LevelSave"), Time.timeScale,
			music ? (music.GetComponent<AudioSource> ().isPlaying ? "playing" : "paused") : "none");
		if (Application.quitting) {
			quit = true;
			o.Append ("quit\n");
		} else if (Application.levelToLoad != null) {
			object asked = Application.levelToLoad;
			Application.levelToLoad = null;
			int index = asked is int n ? n : Array.IndexOf (scenes, asked);
			if (index < 0 || index >= scenes.Length)
				return o.Append ("no scene " + asked + "\n").ToString ();
			Load (index);
			o.Append ("loaded " + scene + "\n");
		}
		return o.ToString ();
	}

	static void Main () {
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		var player = new Player ();
		Console.Write ("loaded Menu\n" + player.Run (""));
		string line;
		while (!player.quit && (line = Console.ReadLine ()) != null)
			Console.Write (player.Run (line));
	}
}
