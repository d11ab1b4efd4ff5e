/*
 * Plays the game end to end by loading a level, feeding Game.Run one input line per frame and
 * checking what reached the console. Play points Console output at a fresh writer and resets
 * Application.quitting, since both are static and one test calls Play several times. Each expected
 * tail is the list of active object names printed after the last frame.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class GameTests {

	/// <summary>
	/// The line printed for GameScene1 once LoadingPanel and RccCanvas are no longer listed as
	/// active.
	/// </summary>
	const string Level1 = "GameScene1: RCCMainCamera Player Car Cars Sign Finish\n";

	static string Play (string level, params string[] lines) {
		StringWriter output = new StringWriter ();
		Console.SetOut (output);
		Application.quitting = false;
		Game.Load (level);
		foreach (string line in lines) Game.Run (line);
		return output.ToString ();
	}

	[Fact]
	public void MenuPlaysOpensStoreAndQuits () {
		// The empty last line plays one more frame, so the level loaded by PlayGame gets its own
		// printed line.
		string output = Play ("MenuScene", "call Menu MoreGame", "call Menu PlayGame", "");
		Assert.Contains ("https://play.google.com/store/search?q=examplestudio&c=apps\n", output);
		Assert.EndsWith ("MenuScene: LoadingPanel Menu\nad: interstitial\n" + Level1, output);
		Play ("MenuScene", "call Menu ExitGame");
		Assert.True (Application.quitting);
		Play ("MenuScene", "key Escape");
		Assert.True (Application.quitting);
	}

	[Theory]
	[InlineData ("call RCCMainCamera OnMenuButton")]
	[InlineData ("key Escape")]
	public void GameGoesBackToMenu (string line) {
		Assert.EndsWith ("GameScene1: LoadingPanel RCCMainCamera Player Car Cars Sign Finish\nad: banner\nMenuScene: Menu\n", Play ("GameScene1", line, ""));
	}

	[Fact]
	public void TriggersJoinTheLevels () {
		Assert.EndsWith ("GameScene2: RCCMainCamera Player Car Cars Sign Start\n", Play ("GameScene1", "call Finish OnTriggerEnter", ""));
		Assert.EndsWith (Level1, Play ("GameScene2", "call Start OnTriggerEnter", ""));
	}

	[Fact]
	public void WheelButtonShowsCanvasOnlyFacingTheCar () {
		Assert.EndsWith ("GameScene1: RCCMainCamera RccCanvas Player Car Cars Sign Finish\n", Play ("GameScene1", "click 700 200"));
		// Both asserts turn the player away from the car, to +x before the click and to -z after
		// it, and both end with RccCanvas not listed.
		Assert.EndsWith (Level1, Play ("GameScene1", "turn Player 1 0", "click 700 200"));
		Assert.EndsWith (Level1, Play ("GameScene1", "click 700 200", "turn Player 0 -1"));
	}

	[Fact]
	public void PoliceKeySwapsTheCarBackAndForth () {
		Assert.EndsWith ("Player PoliceCar Cars Sign Finish\n" + Level1, Play ("GameScene1", "key P", "key P"));
	}

	[Fact]
	public void SignFacesOppositeTheCamera () {
		// turn RCCMainCamera 3 4 gives the camera forward (0.6, 0.0, 0.8) once LookRotation
		// divides by the length 5, so the sign is expected to face the negation, (-0.6, 0.0,
		// -0.8).
		Assert.Contains ("(-0.6, 0.0, -0.8)", Play ("GameScene1", "turn RCCMainCamera 3 4", "look Sign"));
	}
}
