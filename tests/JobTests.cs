/*
 * Plays each game job through a newly built Scene, much as the console host does: it sets isAct
 * flags or calls click methods, runs a number of frames, then checks panels, texts, score and
 * saved values. PlayerPrefs keeps its values in a static dictionary for the whole process. A key
 * set before Build is therefore what the new scene starts from, and a second Build in the same
 * test sees what the first scene wrote. Sounds, opened links and Java calls are printed rather
 * than performed, so several asserts search output for those printed lines.
 */
using UnityEngine;
using Xunit;
using static Play;

/// <summary>
/// One test a job of the game, played through the scene as the host plays it.
/// </summary>
public class JobTests
{
	[Fact]
	public void FirstPlayShowsTheSavedPanelAndLaterPlaysStartAnEncounterAtOnce ()
	{
		// sss is reset first because PlayerPrefs is shared static state and the keypad test sets
		// it to 1, which, as the second half shows, skips the saved panel.
		PlayerPrefs.SetInt ("sss", 0);
		Scene scene = Build ();
		start start = scene.Get<start> ("start");
		start.OnPlayClicked ();
		scene.Run (1);
		Assert.True (start.SavedPanel.activeSelf);
		Assert.False (scene.menu.activeSelf);
		Assert.Equal (0, Running (scene).Count);
		start.ssAct.SetActive (false);
		scene.Run (52);
		Assert.False (start.SavedPanel.activeSelf);
		// One encounter is expected because changeRound draws r with Range(1, 18), which excludes
		// 18, and each value from 1 to 17 sets exactly one isAct.
		Assert.Equal (1, Running (scene).Count);
		Assert.Equal (1, PlayerPrefs.GetInt ("sss"));

		// The first scene left sss at 1 in the static PlayerPrefs, so this second build starts an
		// encounter on the click, before any frame is run.
		scene = Build ();
		scene.Get<start> ("start").OnPlayClicked ();
		Assert.Equal (1, Running (scene).Count);
	}

	[Fact]
	public void RatePromptShowsUntilClosedAndOpensTheStore ()
	{
		PlayerPrefs.SetInt ("ng", 0);
		Scene scene = Build ();
		start start = scene.Get<start> ("start");
		Assert.True (start.RatePanel.activeSelf);
		start.OpenRateLink ();
		// Application.OpenURL here prints "open: " followed by the link, so only the printed store
		// prefix is matched.
		Assert.Contains ("open: market://details?id=", output.ToString ());
		start.ngClose ();
		scene.Run (1);
		Assert.False (start.RatePanel.activeSelf);
		Assert.Equal (1, PlayerPrefs.GetInt ("ng"));
	}

	[Fact]
	public void MutedSoundShowsTheIconAndEncountersPlayNwin ()
	{
		PlayerPrefs.SetInt ("snd", 0);
		Scene scene = Build ();
		SoundToggle toggle = scene.Get<SoundToggle> ("SoundToggle");
		Assert.False (toggle.MuteIcon.activeSelf);
		toggle.change ();
		MaskHazard mask = scene.Get<MaskHazard> ("MaskHazard");
		mask.isAct = true;
		scene.Run (1);
		Assert.True (toggle.MuteIcon.activeSelf);
		Assert.Equal (1, PlayerPrefs.GetInt ("snd"));
		mask.noblick ();
		scene.Run (50);
		// Scene's fill loop names each clip as component name, a dot and field name, and
		// PlayOneShot prints that name, so this is the nwin clip field of MaskHazard.
		Assert.Contains ("sound: MaskHazard.nwin", output.ToString ());
		Assert.DoesNotContain ("sound: MaskHazard.win", output.ToString ());
	}

	[Theory]
	[InlineData ("ru_RU.UTF-8", "Нажмите чтобы выйти")]
	[InlineData ("de_DE.UTF-8", "Click to exit")]
	public void RussianSystemGivesRussianTextsAnyOtherEnglish (string lang, string exit)
	{
		Scene scene = Build (lang);
		// Application.systemLanguage only checks whether LANG starts with "ru", so de_DE falls to
		// English and language.Start sets lang 2.
		Assert.Equal (exit, scene.Get<shopen> ("shopen").shp.text);
	}

	[Fact]
	public void BlinkSurvivesWithNoblickAndKillsWithout ()
	{
		Scene scene = Build ();
		blink blink = scene.Get<blink> ("blink");
		blink.isAct = true;
		scene.Run (45);
		Assert.True (blink.progress.value > 0);
		for (int i = 0; i < 11; i++) {
			blink.noblick ();
			scene.Run (45);
		}
		Assert.Equal (1, scene.Get<round> ("round").score);
		Assert.False (scene.gameOver.activeSelf);

		scene = Build ();
		scene.Get<blink> ("blink").isAct = true;
		scene.Run (130);
		Assert.True (scene.gameOver.activeSelf);
		Assert.Equal ("You blinked when SCP-173 was next", Shown (scene));
	}

	[Fact]
	public void BlinkTrapSurvivesWithNoblickAndKillsWithout ()
	{
		Scene scene = Build ();
		BlinkTrap trap = scene.Get<BlinkTrap> ("BlinkTrap");
		trap.isAct = true;
		for (int i = 0; i < 6; i++) {
			scene.Run (45);
			trap.noblick ();
		}
		Assert.Equal (1, scene.Get<round> ("round").score);
		// pause.ch marks a success: after pause's 50-frame wait, that flag becomes a call to
		// round.changeRound.
		Assert.True (scene.Get<pause> ("pause").ch);

		scene = Build ();
		scene.Get<BlinkTrap> ("BlinkTrap").isAct = true;
		scene.Run (105);
		Assert.True (scene.gameOver.activeSelf);
		Assert.Equal ("You blinked when SCP-173 was next", Shown (scene));
	}

	[Fact]
	public void StareWinsWhenHeldAndKillsWhenWaiting ()
	{
		Scene scene = Build ();
		second stare = scene.Get<second> ("second");
		stare.isAct = true;
		stare.noblick ();
		scene.Run (150);
		Assert.Equal (1, scene.Get<round> ("round").score);

		scene = Build ();
		scene.Get<second> ("second").isAct = true;
		scene.Run (305);
		Assert.True (scene.gameOver.activeSelf);
		Assert.Equal ("While you had your eyes closed SCP-173 killed you", Shown (scene));
	}

	[Theory]
	[InlineData ("crystal", "You died turning into a crystal")]
	[InlineData ("card", "You've been thinking too much and SCP-173 killed you")]
	[InlineData ("door", "The guard killed you")]
	public void CrystalCardAndDoorWinWhenLookedAtAndKillWithTheirOwnLine (string name, string death)
	{
		// The three objects share the crystal class. Scene gives each a needTime of 50 and sets
		// card apart with isCard and door with isDoor.
		Scene scene = Build ();
		crystal crystal = scene.Get<crystal> (name);
		crystal.isAct = true;
		scene.Run (10);
		crystal.noblick ();
		scene.Run (50);
		Assert.Equal (1, scene.Get<round> ("round").score);

		scene = Build ();
		scene.Get<crystal> (name).isAct = true;
		scene.Run (255);
		Assert.True (scene.gameOver.activeSelf);
		Assert.Equal (death, Shown (scene));
	}

	[Fact]
	public void ControlRoomPressSetsDoorControlFromScp079AndEndsAsASuccess ()
	{
		Scene scene = Build ();
		round round = scene.Get<round> ("round");
		controllroom room = scene.Get<controllroom> ("controllroom");
		round.scp079 = true;
		round.doorControll = false;
		room.isAct = true;
		room.noblick ();
		// The press turns round.scp079 into doorControll at once, before any frame runs. Here
		// scp079 is set by hand, as TerminalHazard sets it in its own test.
		Assert.True (round.doorControll);
		Assert.Contains ("sound: controllroom.win2", output.ToString ());
		scene.Run (251);
		Assert.Equal (1, round.score);
	}

	[Fact]
	public void TerminalShowsItsTwoMessagesSetsScp079AndSucceedsAt400 ()
	{
		Scene scene = Build ();
		TerminalHazard terminal = scene.Get<TerminalHazard> ("TerminalHazard");
		terminal.isAct = true;
		scene.Run (51);
		Assert.Equal ("Turn on door control", terminal.text.text);
		Assert.True (scene.Get<round> ("round").scp079);
		scene.Run (150);
		Assert.Equal ("Then I will open DOOR B", terminal.text.text);
		scene.Run (200);
		Assert.False (terminal.isAct);
		Assert.Equal (1, scene.Get<round> ("round").score);
	}

	[Fact]
	public void GateAEndsAsASuccessWithoutKey5AndExitsIntoTheRescueWithIt ()
	{
		Scene scene = Build ();
		round round = scene.Get<round> ("round");
		gatea gate = scene.Get<gatea> ("gatea");
		gate.isAct = true;
		scene.Run (1);
		gate.noblick ();
		// key5 comes from pause's ch10 branch after a matched keypad code. Without it the card is
		// refused, and the gate ends as a success through pause.ch.
		Assert.Equal ("My card does not match!", gate.text.text);
		scene.Run (81);
		Assert.Equal (1, round.score);
		Assert.True (scene.Get<pause> ("pause").ch);

		scene = Build ();
		scene.Get<round> ("round").key5 = true;
		gate = scene.Get<gatea> ("gatea");
		gate.isAct = true;
		gate.noblick ();
		Assert.Equal ("Exit", gate.text.text);
		// pause counts time from 0 up to 50 over 50 frames and acts on the 51st, turning ch11 into
		// RescueEnding.isAct.
		scene.Run (51);
		Assert.True (scene.Get<RescueEnding> ("RescueEnding").isAct);
		scene.Run (701);
		Assert.True (scene.endingPanel.activeSelf);
		Assert.Equal ("Through the gate A. You were rescued by a detachment of chaos!", scene.Get<ending> ("ending").second.text);
	}

	[Fact]
	public void GateBPressExitsIntoTheEscapeAndWaitingSucceeds ()
	{
		Scene scene = Build ();
		gateb gate = scene.Get<gateb> ("gateb");
		gate.isAct = true;
		scene.Run (501);
		Assert.Equal ("This is an exit!", gate.text.text);
		Assert.Equal (1, scene.Get<round> ("round").score);

		scene = Build ();
		gate = scene.Get<gateb> ("gateb");
		gate.isAct = true;
		gate.noblick ();
		// The press leads, through pause's ch6 branch, to EscapeEnding.isAct after the same 51
		// frames.
		scene.Run (51);
		EscapeEnding escape = scene.Get<EscapeEnding> ("EscapeEnding");
		Assert.True (escape.isAct);
		scene.Run (101);
		Assert.Equal ("Class D detected", escape.text.text);
		scene.Run (120);
		Assert.True (scene.endingPanel.activeSelf);
		Assert.Equal ("You escaped, but in the end you died", Shown (scene));
	}

	[Fact]
	public void MaskWinsWhenLookedAtInTimeAndKillsOtherwise ()
	{
		Scene scene = Build ();
		MaskHazard mask = scene.Get<MaskHazard> ("MaskHazard");
		mask.isAct = true;
		mask.noblick ();
		scene.Run (50);
		Assert.Equal (1, scene.Get<round> ("round").score);

		scene = Build ();
		scene.Get<MaskHazard> ("MaskHazard").isAct = true;
		scene.Run (52);
		Assert.True (scene.gameOver.activeSelf);
		Assert.Equal ("You were killed by mask SCP-035", Shown (scene));
	}

	[Fact]
	public void DoorChoiceWinsAgainstRndAndShocksIntoScp106OnTheOtherSide ()
	{
		Scene scene = Build ();
		PlagueDoctorHazard doors = scene.Get<PlagueDoctorHazard> ("PlagueDoctorHazard");
		// rnd is set by hand instead of by round.changeRound, which draws 1 or 2 from Range(1, 3).
		doors.rnd = 1;
		doors.isAct = true;
		doors.right ();
		scene.Run (80);
		Assert.Equal (1, scene.Get<round> ("round").score);

		scene = Build ();
		doors = scene.Get<PlagueDoctorHazard> ("PlagueDoctorHazard");
		doors.rnd = 1;
		doors.isAct = true;
		doors.ChooseLeft ();
		scene.Run (20);
		Assert.Contains ("sound: PlagueDoctorHazard.ShockClip", output.ToString ());
		// The shock leads through pause's ch1 branch to Scp106Trap.isAct once the 50-frame count
		// is done; 20 plus 51 frames cover both steps.
		scene.Run (51);
		Assert.True (scene.Get<Scp106Trap> ("Scp106Trap").isAct);
	}

	[Fact]
	public void Scp049TrapWinsAgainstRndAndKillsOnTheOtherSide ()
	{
		Scene scene = Build ();
		Scp049Trap trap = scene.Get<Scp049Trap> ("Scp049Trap");
		trap.rnd = 2;
		trap.isAct = true;
		trap.SelectLeft ();
		scene.Run (55);
		Assert.Equal (1, scene.Get<round> ("round").score);

		scene = Build ();
		trap = scene.Get<Scp049Trap> ("Scp049Trap");
		trap.rnd = 1;
		trap.isAct = true;
		trap.SelectLeft ();
		scene.Run (20);
		Assert.True (scene.gameOver.activeSelf);
		Assert.Equal ("You were killed by SCP-049", Shown (scene));
	}

	[Fact]
	public void Scp106SoundsTheAlarmThenKills ()
	{
		Scene scene = Build ();
		scene.Get<Scp106Trap> ("Scp106Trap").isAct = true;
		scene.Run (55);
		Assert.Contains ("sound: Scp106Trap.AlarmSound", output.ToString ());
		Assert.True (scene.gameOver.activeSelf);
		Assert.Equal ("You are dead. You were killed by SCP-106", Shown (scene));
	}

	[Fact]
	public void CandyBowlAllowsTwoTakesThenWaitingWinsAndAThirdTakeKills ()
	{
		Scene scene = Build ();
		scp330 bowl = scene.Get<scp330> ("scp330");
		bowl.isAct = true;
		scene.Run (1);
		Assert.Equal ("Take the candy", bowl.dis.text);
		bowl.noblick ();
		scene.Run (55);
		Assert.Equal ("Take More", bowl.dis.text);
		bowl.noblick ();
		scene.Run (305);
		Assert.Equal (1, scene.Get<round> ("round").score);
		Assert.False (scene.gameOver.activeSelf);

		// The same bowl is started again without a new Build, so the takes already made still
		// count and this one is the third.
		bowl.isAct = true;
		bowl.noblick ();
		scene.Run (55);
		Assert.True (scene.gameOver.activeSelf);
		Assert.Equal ("Do not take more than two!", Shown (scene));
	}

	[Fact]
	public void Scp895WinsThroughTheScreenKillsWhenWaitingAndOpensTheInteraction ()
	{
		Scene scene = Build ();
		scp895 scp = scene.Get<scp895> ("scp895");
		scp.isAct = true;
		scp.LookThroughScreen ();
		scene.Run (80);
		Assert.Equal (1, scene.Get<round> ("round").score);

		scene = Build ();
		scp = scene.Get<scp895> ("scp895");
		scp.isAct = true;
		scp.CompleteScp895 ();
		scene.Run (51);
		Scp895Interaction interaction = scene.Get<Scp895Interaction> ("Scp895Interaction");
		Assert.True (interaction.isAct);
		interaction.touch ();
		Assert.Equal ("Nothing", interaction.text.text);
		interaction.Exit ();
		scene.Run (51);
		Assert.Equal (1, Running (scene).Count);

		scene = Build ();
		scene.Get<scp895> ("scp895").isAct = true;
		scene.Run (165);
		// The newline that Console.WriteLine adds after the clip name limits the match to the clip
		// named exactly die.
		Assert.Contains ("sound: scp895.die\n", output.ToString ());
		Assert.Equal ("You died by looking at SCP-895 through the screen", Shown (scene));
	}

	[Fact]
	public void KeypadFillsInOrderAndTheCodeDrawnAtPlayAddsTenAndKey5 ()
	{
		PlayerPrefs.SetInt ("sss", 1);
		Scene scene = Build ();
		start start = scene.Get<start> ("start");
		spass keypad = scene.Get<spass> ("spass");
		round round = scene.Get<round> ("round");
		// With sss at 1 the play click starts at once, and the TargetDigit values pressed below
		// are the code it drew.
		start.OnPlayClicked ();
		Press (keypad, 3);
		Press (keypad, 0);
		scene.Run (1);
		// Digits fill from the left and each empty place shows a dash, so pressing 3 then 0 gives
		// "30--".
		Assert.Equal ("30--", keypad.txt.text);
		keypad.clean ();
		scene.Run (1);
		Assert.Equal ("----", keypad.txt.text);
		int score = round.score;
		Press (keypad, start.TargetDigit1);
		Press (keypad, start.TargetDigit2);
		Press (keypad, start.TargetDigit3);
		Press (keypad, start.TargetDigit4);
		keypad.check ();
		// A matched code adds ten at once, while key5 waits for pause to act on ch10; that same
		// branch also calls changeRound.
		Assert.Equal (score + 10, round.score);
		scene.Run (51);
		Assert.True (round.key5);
	}

	[Fact]
	public void KeypadLeftAloneFor200FramesEndsWithOnePoint ()
	{
		Scene scene = Build ();
		scene.Get<spass> ("spass").isAct = true;
		scene.Run (201);
		Assert.False (scene.Get<spass> ("spass").isAct);
		Assert.Equal (1, scene.Get<round> ("round").score);
	}

	[Fact]
	public void EndingShowsItsTextsAndItsClickAddsFiftyAndOpensGameOver ()
	{
		Scene scene = Build ();
		round round = scene.Get<round> ("round");
		scene.Get<DesertEnding> ("DesertEnding").isAct = true;
		scene.Run (701);
		Assert.True (scene.endingPanel.activeSelf);
		Assert.Equal ("Through SCP-249. You were in the desert!", scene.Get<ending> ("ending").second.text);
		Assert.Equal (1, round.score);
		// Scene wired ending.self to endingPanel and ending.end to gameOver, which is the swap
		// checked below, and the click's 50 points take the score from 1 to 51.
		scene.Get<ending> ("ending").click ();
		Assert.Equal (51, round.score);
		Assert.True (scene.gameOver.activeSelf);
		Assert.False (scene.endingPanel.activeSelf);
	}

	[Fact]
	public void GameOverShowsTheScoresAndResetsToTheMenuAfter40Frames ()
	{
		// best starts at 3, below the score of 5. round.Update therefore raises bestScore to 5 and
		// saves it each frame, and the last line reads it back through a new Build's round.Start.
		PlayerPrefs.SetInt ("best", 3);
		Scene scene = Build ();
		round round = scene.Get<round> ("round");
		GameOverScreen screen = scene.Get<GameOverScreen> ("GameOverScreen");
		round.score = 5;
		round.key5 = true;
		scene.Get<Scp106Trap> ("Scp106Trap").isAct = true;
		scene.Run (100);
		Assert.True (scene.gameOver.activeSelf);
		Assert.Equal ("5", screen.score.text);
		Assert.Equal ("5", screen.bestScore.text);
		Assert.True (screen.time >= 40);
		screen.ResetGame ();
		scene.Run (1);
		Assert.True (scene.menu.activeSelf);
		Assert.False (scene.gameOver.activeSelf);
		Assert.Equal ("0", screen.score.text);
		Assert.False (round.key5);

		Assert.Equal (5, Build ().Get<round> ("round").bestScore);
	}

	[Fact]
	public void EncounterUnlocksAndHighlightsItsEntryKeptAcrossStarts ()
	{
		PlayerPrefs.SetInt ("035", 0);
		Scene scene = Build ();
		scpicon icon = scene.Get<scpicon> ("icon035");
		Assert.True (icon.open.activeSelf);
		scene.Get<MaskHazard> ("MaskHazard").isAct = true;
		scene.Run (2);
		Assert.False (icon.open.activeSelf);
		Assert.True (icon.green.activeSelf);
		icon.Click ();
		// Scene gives each icon the English text "SCP-" plus its number string, so icon035 shows
		// "SCP-035".
		Assert.Equal ("SCP-035", Shown (scene));

		Assert.Equal (1, Build ().Get<scpicon> ("icon035").isOpen);
	}

	[Fact]
	public void ShopOpensFromTheMenuShowsItsTabsAndBestScore ()
	{
		PlayerPrefs.SetInt ("best", 7);
		Scene scene = Build ();
		scene.Get<start> ("start").OpenShop ();
		Assert.True (scene.shop.activeSelf);
		Assert.False (scene.menu.activeSelf);
		shopen shop = scene.Get<shopen> ("shopen");
		shop.SelectScp173Tab ();
		scene.Run (1);
		Assert.True (shop.scp173.activeSelf);
		Assert.False (shop.cd.activeSelf);
		Assert.Equal ("7", shop.score.text);
		shop.ext ();
		Assert.True (scene.menu.activeSelf);
		Assert.False (scene.shop.activeSelf);
	}

	[Fact]
	public void HatBoughtWithBestScoreIsSelectedShownAndKeptAcrossStarts ()
	{
		// Scene's Slots gives slot i a typ of i and a cost of i times 10, so classDshop2 has typ 2
		// and cost 20, which a best of 25 covers.
		PlayerPrefs.SetInt ("best", 25);
		PlayerPrefs.SetInt ("1act1", 1);
		PlayerPrefs.SetInt ("typed", 1);
		Scene scene = Build ();
		classDshop slot = scene.Get<classDshop> ("classDshop2");
		slot.use ();
		scene.Run (1);
		Assert.Equal (2, scene.Get<classDnum> ("classDnum").type);
		// Slots links each slot to its siblings as Shop1, Shop2 and so on. Using slot 2 therefore
		// reaches slot 1 and clears its isAct.
		Assert.Equal (0, scene.Get<classDshop> ("classDshop1").isAct);
		Assert.True (slot.act.activeSelf);
		Assert.True (slot.green.activeSelf);
		Assert.True (scene.Get<hatD> ("hatD").Hat2.activeSelf);
		Assert.False (scene.Get<hatD> ("hatD").Hat1.activeSelf);

		scene = Build ();
		Assert.Equal (2, scene.Get<classDnum> ("classDnum").type);
		Assert.Equal (1, scene.Get<classDshop> ("classDshop2").isAct);
	}

	[Fact]
	public void AnimationHelpersDriveTheirAnimators ()
	{
		Scene scene = Build ();
		second stare = scene.Get<second> ("second");
		stare.isAct = true;
		stare.noblick ();
		// Animator only records bools, state and trigger, so these asserts read back what each
		// helper's call left there.
		Assert.True (stare.anims.GetComponent<Animator> ().bools ["isClk"]);
		crystal crystal = scene.Get<crystal> ("crystal");
		crystal.isAct = true;
		crystal.noblick ();
		Assert.True (crystal.anims.GetComponent<Animator> ().bools ["isClk"]);
		PlagueDoctorHazard doors = scene.Get<PlagueDoctorHazard> ("PlagueDoctorHazard");
		doors.isAct = true;
		doors.ChooseLeft ();
		Assert.True (doors.anims1.GetComponent<Animator> ().bools ["isCl"]);
		// Get finds the object named exactly animInvert, the one from Scene's singles list. Add
		// would name any further animInvert made for a field animInvert2 and upward, by counting
		// holders.
		animInvert invert = scene.Get<animInvert> ("animInvert");
		invert.blinck ();
		Assert.Equal ("Roll", invert.GetComponent<Animator> ().state);
		Assert.False (invert.GetComponent<Animator> ().bools ["isClk"]);
		// Scene.Add gives DesertEnding an Animator, as it does the anims types, so its trigger can
		// be read here.
		Assert.Equal ("go", scene.Get<DesertEnding> ("DesertEnding").GetComponent<Animator> ().trigger);
	}

	[Fact]
	public void AdsClientInitializesThroughTheJavaBridge ()
	{
		Scene scene = Build ();
		scene.ads.Initialize ("ca-app-pub-0000000000000000~0000000000");
		// The activity prints with this name because GetStatic names its result as the class name,
		// a dot and the field name, and ToString returns that name when string.Join formats the
		// arguments.
		Assert.Contains ("java: com.google.android.gms.ads.MobileAds.initialize(com.unity3d.player.UnityPlayer.currentActivity, ca-app-pub-0000000000000000~0000000000)", output.ToString ());
	}
}
