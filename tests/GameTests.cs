/*
 * Builds the scene fresh for each test, then drives Player.Frame with key strings and checks
 * positions, scores and the scripts' static speed and flag fields. Tests share static state
 * through GameObject.live, Player's sets and those script statics, so the assembly attribute keeps
 * them from running side by side. Touch places a ball on a chosen spot and runs one frame, so that
 * its trigger contacts fire.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the game through example/'s scene and frames, then checks the rules that play rests on.
/// </summary>
public class GameTests {

	GameObject left;
	GameObject right;

	/// <summary>
	/// Build empties GameObject.live and Player's started and touching sets first, and it makes the
	/// left ball before the right one, which fixes the two indexes.
	/// </summary>
	public GameTests () {
		Player.Build();
		left = Player.balls[0];
		right = Player.balls[1];
	}

	static void Frames (int count, string keys = "") {
		for (int i = 0; i < count; i++) {
			Player.Frame(keys);
		}
	}

	/// <summary>
	/// OnTriggerEnter fires only for pairs that were not touching in the frame before, so touching
	/// the same object twice in a row fires nothing the second time.
	/// </summary>
	static void Touch (GameObject ball, float x, float y) {
		ball.transform.position = new Vector3(x, y, 0.0F);
		Player.Frame("");
	}

	/// <summary>
	/// Single throws unless exactly one object sits at the point, and the match uses exact float
	/// equality, so it only finds objects still at their built positions.
	/// </summary>
	static GameObject At (float x, float y) {
		return GameObject.live.Single(obj => obj.transform.position.x == x && obj.transform.position.y == y);
	}

	/// <summary>
	/// AudioSource.Play and GUI.Box write to standard output, so swapping Console.Out lets a test
	/// count sounds or read the HUD.
	/// </summary>
	static string Output (Action action) {
		StringWriter output = new StringWriter();
		TextWriter console = Console.Out;
		Console.SetOut(output);
		action();
		Console.SetOut(console);
		return output.ToString();
	}

	[Fact]
	public void BrickWall () {
		Frames(1);
		GameObject[] bricks = GameObject.live.Where(obj => obj.GetComponent<BrickLeftScript>() != null || obj.GetComponent<BrickRightScript>() != null).ToArray();
		Assert.Equal(168, bricks.Length);
		Color[] colors = { Color.magenta, Color.magenta, Color.red, Color.red, Color.blue, Color.blue, Color.cyan, Color.cyan };
		foreach (GameObject brick in bricks) {
			float x = brick.transform.position.x;
			Assert.Equal(x < 0, brick.GetComponent<BrickLeftScript>() != null);
			// The cast comes before the division, so x = -7 gives 0 / 2 = 0, which is magenta, and
			// x = 7 gives 14 / 2 = 7, which is cyan.
			Assert.Equal(colors[(int)(x + 7) / 2], brick.GetComponent<Renderer>().material.color);
			Assert.True(brick.GetComponent<Collider>().isTrigger);
		}
		Assert.Equal(21, bricks.Count(brick => brick.transform.position.x == 7));
	}

	[Fact]
	public void BallsHoldStillOneSecondThenFly () {
		Frames(59);
		Assert.Equal(-22, left.transform.position.x);
		Assert.Equal(22, right.transform.position.x);
		Frames(2);
		Vector3 before = left.transform.position;
		Frames(1);
		// With deltaTime at 1/60, a speed of 10 gives 10/60 per frame, checked to four decimal
		// places; the right ball starts as the mirror of the left one.
		Assert.Equal(before.x - 10.0F / 60, left.transform.position.x, 4);
		Assert.Equal(before.y + 5.0F / 60, left.transform.position.y, 4);
		Assert.Equal(-before.x + 10.0F / 60, right.transform.position.x, 4);
	}

	[Fact]
	public void BallPlaysSoundAtEachContact () {
		string sounds = Output(() => Frames(90));
		Assert.Equal(2, sounds.Split("AudioSource.Play").Length - 1);
	}

	[Fact]
	public void BorderFlipsVerticalSpeedAndRearms () {
		Frames(2);
		BallLeftScript.collflag = false;
		// The border sits at y 12 and both heights are 1, so |11.2 - 12| = 0.8 < 1 and the two
		// overlap.
		Touch(left, -15, 11.2F);
		Assert.Equal(-5, BallLeftScript.yspeed);
		Assert.True(BallLeftScript.collflag);
		Touch(right, 15, -11.2F);
		Assert.Equal(-5, BallRightScript.yspeed);
	}

	[Fact]
	public void MissedBallRestartsAfterTwoSecondsAndCostsALife () {
		Frames(100);
		// The boundary is at x -30, so the gap is 0.8 < 1. The paddle at -26 is 3.2 away and is
		// not touched.
		Touch(left, -29.2F, 5);
		Assert.Equal((-22, 0), (left.transform.position.x, left.transform.position.y));
		Assert.Equal((-10, 5), (BallLeftScript.xspeed, BallLeftScript.yspeed));
		Assert.Equal((2, 3), (Scoring.Player_1_Lives, Scoring.Player_2_Lives));
		Frames(119);
		Assert.Equal(-22, left.transform.position.x);
		Frames(2);
		Assert.True(left.transform.position.x < -22);
		Touch(right, 29.2F, 5);
		Assert.Equal((22, 10), (right.transform.position.x, BallRightScript.xspeed));
		Assert.Equal(2, Scoring.Player_2_Lives);
	}

	[Fact]
	public void BrickHitReversesBallBreaksBrickAndScores () {
		Frames(2);
		GameObject brick = At(-7, 0);
		Touch(left, -7.8F, 0);
		Assert.DoesNotContain(brick, GameObject.live);
		Assert.Equal(10, BallLeftScript.xspeed);
		Assert.Equal((100, 0), (Scoring.Player_1_Score, Scoring.Player_2_Score));
		Touch(right, 7.8F, 0);
		Assert.Equal(-10, BallRightScript.xspeed);
		Assert.Equal((100, 100), (Scoring.Player_1_Score, Scoring.Player_2_Score));
	}

	[Fact]
	public void KeysMovePaddles () {
		GameObject paddleLeft = At(-26, 0);
		GameObject paddleRight = At(26, 0);
		// Thirty frames are half a second; reaching y 10 means 20 units a second, and fifteen
		// frames then bring it back by 5.
		Frames(30, "w down");
		Assert.Equal(10, paddleLeft.transform.position.y, 4);
		Assert.Equal(-10, paddleRight.transform.position.y, 4);
		Frames(15, "s up");
		Assert.Equal(5, paddleLeft.transform.position.y, 4);
		Assert.Equal(-5, paddleRight.transform.position.y, 4);
	}

	[Fact]
	public void PaddleBouncesBallAwayAndRearms () {
		Frames(61);
		BallLeftScript.collflag = false;
		BallRightScript.collflag = false;
		Frames(29);
		Assert.Equal((10, -5, true), (BallLeftScript.xspeed, BallLeftScript.yspeed, BallLeftScript.collflag));
		Assert.Equal((-10, -5, true), (BallRightScript.xspeed, BallRightScript.yspeed, BallRightScript.collflag));
	}

	[Fact]
	public void HudShowsScoresAndLivesAfterSixSecondsOfPlay () {
		Frames(360);
		string hud = Output(Player.Gui);
		Assert.Equal(new[] {
			"Box (10, 10, 90, 30) Score:     100",
			"Box (10, 50, 90, 30) Lives:     2",
			"Box (700, 10, 90, 30) Score:     100",
			"Box (700, 50, 90, 30) Lives:     2" }, hud.Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries));
	}

	[Fact]
	public void OnlyOneBrickCountsUntilBorderOrPaddleRearms () {
		Frames(2);
		Touch(left, -7.8F, 0.5F);
		Assert.Equal(100, Scoring.Player_1_Score);
		// 167 is the 168 bricks less the one that was broken.
		Assert.Equal(167, GameObject.live.Count(obj => obj.GetComponent<Collider>()?.isTrigger == true));
		Touch(left, -5.8F, 5);
		Assert.Equal(100, Scoring.Player_1_Score);
		Touch(left, -15, 11.2F);
		Touch(left, -5.8F, 5);
		Assert.Equal(200, Scoring.Player_1_Score);
		Touch(left, -26, 0);
		Touch(left, -3.8F, 5);
		Assert.Equal(300, Scoring.Player_1_Score);
	}

	[Fact]
	public void PaddleSendsBallAwayOnTheSideWhereItIs () {
		Frames(2);
		Touch(left, -26.8F, 0);
		Assert.Equal(-10, BallLeftScript.xspeed);
		Touch(right, 26.8F, 0);
		Assert.Equal(10, BallRightScript.xspeed);
	}
}
