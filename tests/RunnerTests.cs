/*
 * Checks the runner in Level1: its run speed, its jumps on the ground and in the air, its downward
 * push, and its respawn at the start or at the last save point.
 */
using UnityEngine;
using Xunit;

public class RunnerTests {
	[Fact]
	public void RunsRightAtMaxSpeedOnTheGround () {
		var g = Game.Level1 ();
		float x = g.player.character.transform.position.x;
		g.Run ("wait 5");
		Assert.Equal (10f, g.body.velocity.x);
		// Speed is already 10 when measuring starts, so five 0.02 steps move the runner 10 × 0.1 =
		// 1.
		Assert.Equal (x + 1f, g.player.character.transform.position.x, 3);
		Assert.Equal (1f, g.Anim ("Speed"));
		Assert.Equal (true, g.Anim ("Ground"));
	}

	[Fact]
	public void UpArrowTapAndJumpButtonJumpAndJumpAgainInTheAir () {
		var g = Game.Level1 ();
		foreach (var jump in new[] { "key UpArrow", "tap" }) {
			g.Run (jump);
			// Exactly 12 means the jump is applied after the frame's physics step, since one
			// gravity step would take about 0.78 off.
			Assert.Equal (12f, g.body.velocity.y, 3);
			g.Run ("wait 5");
			g.Run (jump);
			Assert.Equal (11f, g.body.velocity.y, 3);
			g.Run ("wait 5");
			g.Run (jump);
			Assert.True (g.body.velocity.y < 11f);
			g.Run ("wait 60");
		}
		// The button is pressed during OnGUI, the frame's last stage, so the jump is checked after
		// the following frame.
		g.Press ("JumpStyle");
		g.Run ("");
		Assert.Equal (12f, g.body.velocity.y, 3);
	}

	[Fact]
	public void DownArrowAndPodcatPushDownInTheAir () {
		var g = Game.Level1 ();
		// Gravity plus a downward push of 90 on mass 2: (-9.81 × 4 - 45) × 0.02 ≈ -1.68 per frame.
		float step = (Physics2D.gravity.y * g.body.gravityScale - 90f / g.body.mass) * Time.fixedDeltaTime;
		g.Run ("key UpArrow");
		g.Run ("wait 5");
		float vy = g.body.velocity.y;
		g.Run ("key DownArrow");
		Assert.Equal (vy + step, g.body.velocity.y, 3);
		Assert.Equal (true, g.Anim ("Down"));
		g.Press ("PodcatStyle");
		vy = g.body.velocity.y;
		g.Run ("");
		Assert.Equal (vy + step, g.body.velocity.y, 3);
		Assert.Equal (true, g.Anim ("Down"));
		g.Run ("");
		Assert.Equal (false, g.Anim ("Down"));
	}

	[Fact]
	public void SpawnPlacesAtStartAndKillboxReturnsToTheLastSavePoint () {
		var g = Game.LevelList ();
		g.Press ("OneStyle");
		// Moved before Level1's first frame, when Start runs and Spawn places the runner.
		GameObject.Find ("StartPoint").transform.position = new Vector3 (3, 1);
		g.Run ("");
		var runner = g.player.character.transform;
		Assert.Equal (3f, runner.position.x);
		g.Run ("wait 10");
		g.Run ("touch killbox");
		Assert.Equal (3f, runner.position.x);
		g.Run ("wait 10");
		g.Run ("touch savePoint");
		float saved = runner.position.x;
		g.Run ("wait 10");
		g.Run ("touch killbox");
		Assert.Equal (saved, runner.position.x);
	}
}
