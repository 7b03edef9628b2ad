/*
 * Plays Level1 from the main menu and checks the runner's pause, finish, end and death panels by
 * pressing their buttons. Each test then reads the score, LevelSave, time scale or music state
 * left in the printed line or the engine's shared state.
 */
using UnityEngine;
using Xunit;

public class LevelMenuTests {
	[Fact]
	public void PauseHelpResumeRestartAndConfirmedMenu () {
		var g = Game.Level1 ();
		g.Press ("FmenuStyle");
		Assert.Equal (0f, Time.timeScale);
		Assert.Contains ("music paused", g.Run (""));
		// At time scale 0 a frame skips FixedUpdate and the physics step, so an UpArrow must leave
		// both the vertical speed and the position unchanged.
		float x = g.player.character.transform.position.x;
		g.Run ("key UpArrow");
		Assert.Equal (0f, g.body.velocity.y);
		Assert.Equal (x, g.player.character.transform.position.x);
		g.Press ("HelpStyle");
		g.Run ("");
		Assert.True (g.Drawn ("FBoxStyle"));
		Assert.False (g.Drawn ("FResumeStyle"));
		g.Press ("nextHelpStyle");
		Assert.Contains ("timeScale 1, music playing", g.Press ("FResumeStyle"));
		g.Press ("FmenuStyle");
		// The Global object outlives a load and Level1's PlusScore is 1, so a restart leaves the
		// score at 1.
		Assert.Contains ("loaded Level1", g.Press ("FRestartStyle"));
		Assert.Equal (1, g.score);
		g.Run ("");
		g.Press ("FmenuStyle");
		// With a screen width of 1024 this divisor gives 1024 / (1024 / 50) = 50, so the assertion
		// below checks that the confirm panel takes its size from this field.
		g.player.character.GetComponent<pmenu1> ().widtFNo = Screen.width / 50f;
		g.Press ("FmenuKnopStyle");
		Assert.Equal (50f, g.Control ("FNoStyle").rect.width, 3);
		g.Press ("FNoStyle");
		g.Run ("");
		Assert.True (g.Drawn ("FResumeStyle"));
		g.Press ("FmenuKnopStyle");
		Assert.Contains ("loaded Menu", g.Press ("FYesStyle"));
		Assert.Equal (0, g.score);
		Assert.Equal (1f, Time.timeScale);
	}

	[Fact]
	public void FinishPausesRaisesLevelSaveAndNextLoadsTheNextLevel () {
		var g = Game.Level1 ();
		g.Run ("touch Finish");
		Assert.Equal (0f, Time.timeScale);
		Assert.True (g.Drawn ("FinRestStyle") && g.Drawn ("FinMenuStyle"));
		// Level1 gets unlcokLevel 2, so LevelSave rises from 0 to 2.
		Assert.Equal (2, PlayerPrefs.GetInt ("LevelSave"));
		Assert.Contains ("loaded Level2", g.Press ("FinNextStyle"));
		g = Game.Level1 ();
		// Set after the new Game, whose constructor clears PlayerPrefs, so finishing Level1 must
		// leave a higher saved level alone.
		PlayerPrefs.SetInt ("LevelSave", 5);
		g.Run ("touch Finish");
		Assert.Equal (5, PlayerPrefs.GetInt ("LevelSave"));
	}

	[Fact]
	public void TheEndShowsItsBoxAndItsMenuPlaysOn () {
		var g = Game.Level1 ();
		g.Run ("touch Finish2");
		Assert.True (g.Drawn ("TheEndStyle") && g.Drawn ("TheEndRestStyle"));
		Assert.Contains ("loaded Menu", g.Press ("TheEndMenuStyle"));
		Assert.Equal (1f, Time.timeScale);
	}

	[Fact]
	public void DeathMenuRestartsWithAPointOrGoesToTheMenu () {
		var g = Game.Level1 ();
		g.Run ("touch dead");
		Assert.Equal (0f, Time.timeScale);
		Assert.Contains ("loaded Level1", g.Press ("DeadRestStyle"));
		Assert.Equal (1, g.score);
		g.Run ("touch dead");
		Assert.Contains ("loaded Menu", g.Press ("DeadMenuStyle"));
		Assert.Equal (0, g.score);
	}

	[Fact]
	public void ScoreShowsTheGlobalScore () {
		var g = Game.Level1 ();
		GameObject.Find ("Global").GetComponent<GlobalScore> ().score = 7;
		g.Run ("");
		Assert.Equal ("7", g.Control ("FFOFStyle").text);
	}
}
