/*
 * Each test builds a fresh scene with Play.Build, which already runs one frame, then drives it
 * frame by frame and reads or sets public fields by reflection. Tests that depend on PlayerPrefs
 * set them before Build.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;
using static Play;

/// <summary>
/// The rules and branches that the jobs rest on.
/// </summary>
public class RuleTests
{
	[Fact]
	public void ChangeRoundStartsExactlyOneEncounterAndCanDrawEachOfThem ()
	{
		Scene scene = Build ();
		round round = scene.Get<round> ("round");
		HashSet<string> drawn = new HashSet<string> ();
		for (int i = 0; i < 500; i++) {
			// Clearing isAct after each draw makes sure the next Running call sees only the
			// encounter this draw started.
			round.changeRound ();
			MonoBehaviour encounter = Assert.Single (Running (scene));
			drawn.Add (encounter.name);
			encounter.GetType ().GetField ("isAct").SetValue (encounter, false);
		}
		// The test expects 500 draws to reach all 17 distinct encounter names.
		Assert.Equal (17, drawn.Count);
		Assert.InRange (scene.Get<PlagueDoctorHazard> ("PlagueDoctorHazard").rnd, 1, 2);
		Assert.InRange (scene.Get<Scp049Trap> ("Scp049Trap").rnd, 1, 2);
	}

	[Theory]
	[InlineData ("ch1", "Scp106Trap")]
	[InlineData ("ch6", "EscapeEnding")]
	[InlineData ("ch11", "RescueEnding")]
	[InlineData ("ch9", "Scp895Interaction")]
	public void PauseFlagStartsWhatComesNextAfter50Frames (string flag, string next)
	{
		Scene scene = Build ();
		pause pause = scene.Get<pause> ("pause");
		typeof(pause).GetField (flag).SetValue (pause, true);
		// Build's own frame ran before the flag was set, so only these 50 frames count, and the
		// target must still be idle afterwards.
		scene.Run (50);
		MonoBehaviour started = scene.Get<MonoBehaviour> (next);
		Assert.False ((bool)started.GetType ().GetField ("isAct").GetValue (started));
		scene.Run (1);
		// The 51st frame is the one that starts the target.
		Assert.True ((bool)started.GetType ().GetField ("isAct").GetValue (started));
		Assert.False ((bool)typeof(pause).GetField (flag).GetValue (pause));
		// The flag is cleared and no encounter that round can start is running.
		Assert.Equal (0, Running (scene).Count);
	}

	[Theory]
	[InlineData ("ch", false)]
	[InlineData ("ch8", false)]
	[InlineData ("ch13", false)]
	[InlineData ("ch10", true)]
	public void PauseFlagStartsTheNextEncounterAndCh10GivesKey5 (string flag, bool key5)
	{
		Scene scene = Build ();
		typeof(pause).GetField (flag).SetValue (scene.Get<pause> ("pause"), true);
		scene.Run (51);
		Assert.Equal (1, Running (scene).Count);
		// Only ch10 is expected to set key5.
		Assert.Equal (key5, scene.Get<round> ("round").key5);
	}

	[Fact]
	public void WrongKeypadCodeIsRejectedAndChangesNothingElse ()
	{
		Scene scene = Build ();
		start start = scene.Get<start> ("start");
		spass keypad = scene.Get<spass> ("spass");
		// The target code is 5555, so 5554 differs only in its last digit.
		start.TargetDigit1 = start.TargetDigit2 = start.TargetDigit3 = start.TargetDigit4 = 5;
		keypad.isAct = true;
		Press (keypad, 5);
		Press (keypad, 5);
		Press (keypad, 5);
		Press (keypad, 4);
		keypad.check ();
		// One frame lets the denial sound reach the captured console output.
		scene.Run (1);
		Assert.Contains ("sound: spass.denite1", output.ToString ());
		Assert.True (keypad.isAct);
		Assert.Equal ("5554", keypad.txt.text);
		Assert.Equal (0, scene.Get<round> ("round").score);
		Assert.False (scene.Get<pause> ("pause").ch10);
	}

	[Fact]
	public void LockedEntryShowsNothing ()
	{
		// A value of 0 for key "96" leaves that entry locked.
		PlayerPrefs.SetInt ("96", 0);
		Scene scene = Build ();
		// Seeding known text makes any change by the click visible.
		scene.Get<language> ("language").end.text = "You were killed by SCP-049";
		scene.Get<scpicon> ("icon096").Click ();
		Assert.Equal ("You were killed by SCP-049", Shown (scene));
	}

	[Fact]
	public void HatTooDearUnselectsItsSlotAndKeepsTheChosenHat ()
	{
		// A best of 25 with slot 3 active is meant to make that slot too dear.
		PlayerPrefs.SetInt ("best", 25);
		PlayerPrefs.SetInt ("act3", 1);
		PlayerPrefs.SetInt ("type173", 1);
		Scene scene = Build ();
		scp173shop slot = scene.Get<scp173shop> ("scp173shop3");
		slot.use ();
		scene.Run (1);
		Assert.Equal (0, slot.isAct);
		Assert.True (slot.red.activeSelf);
		Assert.Equal (1, scene.Get<scp173num> ("scp173num").type);
		Assert.True (scene.Get<hat173> ("hat173").Hat1.activeSelf);
	}

	[Fact]
	public void ResetGameBefore40FramesChangesNothing ()
	{
		Scene scene = Build ();
		GameOverScreen screen = scene.Get<GameOverScreen> ("GameOverScreen");
		round round = scene.Get<round> ("round");
		round.score = 4;
		scene.Get<Scp106Trap> ("Scp106Trap").isAct = true;
		scene.Run (60);
		// The screen's timer is brought to 39: if time is 10, this runs 29 more frames, so the
		// next single frame reaches 40.
		scene.Run (39 - screen.time);
		screen.ResetGame ();
		Assert.True (scene.gameOver.activeSelf);
		Assert.Equal (4, round.score);
		scene.Run (1);
		screen.ResetGame ();
		Assert.False (scene.gameOver.activeSelf);
		Assert.Equal (0, round.score);
	}
}
