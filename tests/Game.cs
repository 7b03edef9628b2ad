/*
 * Drives the start as a user would, through typed commands; each new Game resets the engine's
 * shared state, so the tests run one at a time.
 */
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class Game {
	public readonly Player player = new Player ();

	public string Run (string line) { return player.Run (line); }

	// The control drawn in the last frame with that style, or null.
	public GUI.Control Control (string style) { return GUI.drawn.Find (d => d.style != null && d.style.name == style); }

	public bool Drawn (string style) { return Control (style) != null; }

	// Clicks the middle of the control drawn in the last frame with that style.
	public string Press (string style) {
		var c = Control (style);
		Assert.NotNull (c);
		return Run ("click " + (c.rect.x + c.rect.width / 2) + " " + (c.rect.y + c.rect.height / 2));
	}

	public Rigidbody2D body { get { return player.character.GetComponent<Rigidbody2D> (); } }

	public object Anim (string name) { return player.character.GetComponent<Animator> ().parameters[name]; }

	public int score { get { return GameObject.Find ("Global").GetComponent<GlobalScore> ().score; } }

	// From the main menu to the level list.
	public static Game LevelList () {
		var g = new Game ();
		g.Run ("");
		g.Press ("PlayStyle");
		g.Run ("");
		return g;
	}

	// From the main menu to Level1's first frame.
	public static Game Level1 () {
		var g = LevelList ();
		Assert.Contains ("loaded Level1", g.Press ("OneStyle"));
		g.Run ("");
		return g;
	}
}
