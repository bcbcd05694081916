/*
 * Drives the game through Program as a player would, one typed line at a time. It checks scene
 * changes, block spawning and motion, scores, wheel speed, and the ad and print output. Each test
 * starts with Program.Begin, whose first frame removes the previous test's objects and loads the
 * menu. PlayerPrefs values also carry over between tests, so tests that depend on a stored value
 * set it first.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in keeps its state in statics: these tests run one at a time, in one class.
public class GameTests
{
	/// <summary>
	/// Returns only the screen after the last line, or the refusal message if that line was
	/// refused.
	/// </summary>
	static string Run(params string[] lines)
	{
		var screen = "";
		foreach (var line in lines) screen = Program.Line(line);
		return screen;
	}

	static float Spin() => Program.Spinner().transform.rotation.eulerAngles.z;

	/// <summary>
	/// From here on, console output goes to the returned writer for the rest of the process.
	/// </summary>
	static StringWriter Capture()
	{
		var output = new StringWriter();
		Console.SetOut(output);
		return output;
	}

	[Fact]
	public void StartButtonOpensPlaySceneAndKeepsScreenAwake()
	{
		Screen.sleepTimeout = 0;
		Program.Begin();
		Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
		Run("start");
		Assert.Equal("yuvarlak", Application.loadedLevelName);
	}

	[Fact]
	public void ExitQuitsHalfASecondAfterTheClick()
	{
		Program.Begin();
		Program.Act("exit");
		// Half a second is 25 frames of 0.02 s, so nothing happens for 24 frames and the quit
		// lands in the 25th.
		Program.Play(24);
		Assert.False(Engine.Quitting);
		Program.Play(1);
		Assert.True(Engine.Quitting);
	}

	[Fact]
	public void RestartOpensPlaySceneAfterOneSecondWithCountersAtZero()
	{
		Program.Begin();
		Run("start", "tap", "hit", "tap", "tap", "crash");
		Program.Act("restart");
		// One second is 50 frames. LoadLevel only records the next scene, so the play scene is
		// built at the start of the 51st frame.
		Program.Play(50);
		Assert.Equal("restartS", Application.loadedLevelName);
		Program.Play(1);
		Assert.StartsWith("yuvarlak | Score: 0 | High Score: 0 |", Program.View());
	}

	[Fact]
	public void TapBeganAddsOneBlockAtLauncherAndHeldTouchAddsNone()
	{
		Program.Begin();
		Run("start");
		Program.Act("tap");
		Program.Play(1);
		Assert.Equal(3f, Program.Blocks().Single().transform.position.x);
		// A held touch is given to one frame, which must spawn nothing.
		Input.touches = new[] { new Touch { phase = TouchPhase.Stationary } };
		Engine.Frame();
		Assert.Single(Program.Blocks());
	}

	[Fact]
	public void BlockIsPushedLeft()
	{
		Program.Begin();
		Run("start", "tap");
		var block = Program.Blocks().Single().transform;
		var x = block.position.x;
		Program.Play(1);
		Assert.True(block.position.x < x);
	}

	[Fact]
	public void BlockReachingWheelScoresOnBothCountersAndIsRemoved()
	{
		Program.Begin();
		Run("start", "tap");
		// A contact with an untagged object comes first and must not count.
		Engine.Send(Program.Blocks()[0], "OnCollisionEnter2D", new Collision2D(new GameObject()));
		var screen = Run("hit");
		Assert.Contains("| Score: 1 | High Score: 1 |", screen);
		Assert.EndsWith("blocks 0", screen);
	}

	[Fact]
	public void CrashShowsRunScoreAndBestWhichALowerRunKeeps()
	{
		// Resets the stored best so an earlier test's high score does not show.
		PlayerPrefs.SetInt("PlayerPref_INT", 0);
		Program.Begin();
		Assert.Equal("restartS | Score: 1 | High Score: 1", Run("start", "tap", "hit", "tap", "tap", "crash"));
		Assert.Equal("restartS | Score: 0 | High Score: 1", Run("restart", "tap", "tap", "crash"));
	}

	[Fact]
	public void WheelTurnFollowsScoreAndMenuRingTurnsAt150()
	{
		Program.Begin();
		var z = Spin();
		Program.Play(50);
		// Fifty frames are one second, so the change in angle is the speed in degrees per second,
		// here 150, checked to two decimals. The stub's Rotate does not wrap, so the difference
		// needs no correction.
		Assert.Equal(150, Spin() - z, 2);
		Run("start");
		foreach (var (score, speed) in new[] { (0, 50), (25, -40), (121, 100) })
		{
			// The score is set between lines, so the next 50 frames turn at the speed for that
			// score.
			ScoreM.FindObjectOfType<ScoreM>().score = score;
			z = Spin();
			Program.Play(50);
			Assert.Equal(speed, Spin() - z, 2);
		}
	}

	[Fact]
	public void GoalLosesTwentyHealthOnlyFromGaol()
	{
		Program.Begin();
		Run("start", "tap", "tap");
		var goals = Program.Blocks().Select(b => b.components.OfType<Goal>().Single()).ToArray();
		Engine.Send(goals[0].gameObject, "OnCollisionEnter2D", new Collision2D(new GameObject()));
		Run("hit");
		Assert.Equal(20, goals[0].healt);
		Assert.Equal(0, goals[1].healt);
	}

	[Fact]
	public void MenuVisitsCountAndTheFourthOrLaterShowsInterstitialOnce()
	{
		var output = Capture();
		PlayerPrefs.SetInt("Reklam_INT", 2);
		Program.Begin();
		Assert.Equal(3, PlayerPrefs.GetInt("Reklam_INT"));
		Run("start");
		Program.Begin();
		Run("start");
		// A count of 4 makes the next menu visit the fourth or later, the case that shows the
		// interstitial and sets the count back to 0.
		PlayerPrefs.SetInt("Reklam_INT", 4);
		Program.Begin();
		Run("start", "tap", "tap", "crash");
		Assert.Equal(0, PlayerPrefs.GetInt("Reklam_INT"));
		Assert.Equal("banner hidden\ninterstitial ad shown\nbanner hidden\ninterstitial ad shown\nbanner hidden\nhello\nbanner shown\n", output.ToString());
	}

	[Fact]
	public void BlockRemovedAsTouchBeginsIsPushedLeftAndSaysHello()
	{
		Program.Begin();
		Run("start", "tap", "tap");
		var output = Capture();
		Run("hit");
		var body = Program.Blocks().Single().components.OfType<Rigidbody2D>().Single();
		var speed = body.velocity.x;
		// Both words act before the same frame: the collision is sent during Act, then the frame
		// sees the Began touch. The expected drop in x velocity over the whole line is 2 × 0.02 =
		// 0.04.
		Run("tap hit");
		Assert.Equal(speed - 2 * Time.deltaTime, body.velocity.x, 4);
		// Capture began after the first Run, so only the output of the last two lines is checked.
		Assert.Equal("hello\n", output.ToString());
	}
}
