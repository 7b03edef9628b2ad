/*
 * Checks the main menu's panels, the level locks, the exit button and the idle character's
 * animator, each from a fresh Game.
 */
using UnityEngine;
using Xunit;

public class MenuTests {
	[Fact]
	public void PanelsOpenAndTheirBackButtonsReturn () {
		var g = Game.LevelList ();
		Assert.True (g.Drawn ("OneStyle"));
		Assert.False (g.Drawn ("PlayStyle"));
		g.Press ("NazadStyle");
		Assert.True (g.Drawn ("PlayStyle"));
		g.Press ("AvtStyle");
		g.Run ("");
		Assert.False (g.Drawn ("PlayStyle"));
		g.Press ("NazadAvtStyle");
		g.Run ("");
		g.Press ("HelpStyle");
		g.Run ("");
		Assert.True (g.Drawn ("HelpBOXStyle"));
		Assert.False (g.Drawn ("PlayStyle"));
		g.Press ("HelpBackStyle");
		g.Run ("");
		Assert.True (g.Drawn ("PlayStyle"));
	}

	[Fact]
	public void LockedLevelsAreCoveredUntilLevelSaveReachesThem () {
		var g = Game.LevelList ();
		Assert.True (g.Drawn ("ThreeCloseStyle"));
		// While LevelSave is below 3 the cover is drawn and pressing Level3's button loads
		// nothing.
		Assert.DoesNotContain ("loaded", g.Press ("ThreeStyle"));
		PlayerPrefs.SetInt ("LevelSave", 3);
		g.Run ("");
		Assert.False (g.Drawn ("ThreeCloseStyle"));
		Assert.True (g.Drawn ("FoCloseStyle"));
		Assert.Contains ("loaded Level3", g.Press ("ThreeStyle"));
		// A new Game clears PlayerPrefs, so the list starts locked again and still leads to
		// Level1.
		Assert.Equal ("Level1", Game.Level1 ().player.scene);
	}

	[Fact]
	public void ExitQuits () {
		var g = new Game ();
		g.Run ("");
		Assert.Contains ("quit", g.Press ("ExitStyle"));
		Assert.True (g.player.quit);
	}

	[Fact]
	public void IdleFeedsItsAnimator () {
		var g = new Game ();
		g.Run ("");
		Assert.Equal (true, g.Anim ("Ground"));
		// Raised to 5, the feet child at offset -1 sits far above the ground's top at 0, and each
		// gravity step takes 9.81 × 4 × 0.02 ≈ 0.78 off the vertical speed.
		g.player.character.transform.position = new Vector3 (0, 5);
		g.Run ("wait 2");
		Assert.Equal (false, g.Anim ("Ground"));
		Assert.True ((float)g.Anim ("vSpeed") < 0);
	}
}
