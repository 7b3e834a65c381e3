/*
 * Tests the main menu: the intro, the drifting background, the play and rate buttons, and the
 * Escape quit popup. Most tests use a Game, but the quit test runs Host.Main on console input and
 * output, so each command is read as a line and its answer printed. The last test plays level 1,
 * whose first next tap pans instead of loading.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using static Game;

public class MainMenuTests
{
	[Fact]
	public void IntroFliesInAndOnlyThenEnablesTheButtons ()
	{
		var game = new Game ();
		Assert.True (Sounding ("bgsound"));
		game.Do ("wait 0.5", "tap play");
		// Taps before the intro ends do nothing, since play and rate stay disabled.
		Assert.DoesNotContain ("level 1", game.Printed);
		Assert.False (Enabled ("play") || Enabled ("rate"));

		game.Do ("wait 2.6");
		Near (-0.7575f, 0.701f, At ("text"));
		Near (1.6761f, 1.2374f, At ("play"));
		Near (-3.5368f, -2.4206f, At ("rate"));
		Assert.True (Enabled ("play") && Enabled ("rate"));
	}

	[Fact]
	public void CloudsAndTrucksDriftAndWrapWhileTheWheelsTurn ()
	{
		var game = new Game ();
		game.Do ("wait 6.5");
		// The wheels still turn at 360 degrees a second, long after their first three turns.
		float wheel = GameObject.Find ("t1").transform.eulerAngles.z;
		game.Do ("wait 0.1");
		// Adding 360 before the modulo keeps the difference positive when the angle wraps; 0.1 s
		// at 360 degrees a second gives 36.
		Assert.Equal (36, (GameObject.Find ("t1").transform.eulerAngles.z - wheel + 360) % 360, 0.5f);
		// The trucks have arrived and are back at their start edges.
		Assert.True (At ("truck1").x > 5.5f);
		Assert.True (At ("truck2").x < -5.5f);
		// Each comes back in the lane it drifts in.
		Assert.Equal (-0.2643f, At ("truck1").y, 0.0001f);
		Assert.Equal (-0.2698f, At ("truck2").y, 0.0001f);
		game.Do ("wait 10.4");
		for (int i = 1; i <= 4; i++)
			Assert.True (At ("cloud" + i).x < -5.5f);
		// By 16.9 s every cloud has wrapped left of -5.5, and cloud3 stays at its height.
		Assert.Equal (2.056f, At ("cloud3").y, 0.0001f);
	}

	[Fact]
	public void PlayLoadsLevelOne ()
	{
		var game = new Game ();
		game.Do ("wait 3.1", "tap play");
		Assert.Contains ("level 1: scene1", game.Printed);
		Assert.Equal (1, Application.loadedLevel);
	}

	[Fact]
	public void RateAsksForTheRatingPage ()
	{
		var game = new Game ();
		game.Do ("wait 3.1", "tap rate");
		Assert.Contains ("TsAdsManager: RateUs", game.Printed);
		Assert.True (Sounding ("click"));
	}

	[Fact]
	public void EscapeOpensTheQuitPopupNoClosesItYesEndsTheHost ()
	{
		var printed = new StringWriter ();
		// Console output is sent to a StringWriter, so everything Host prints can be split into
		// lines.
		Console.SetOut (printed);
		// A command typed short or unreadable is answered with the usage. Before Escape the answers
		// wait off the screen with the popup, so they reach nothing.
		Console.SetIn (new StringReader ("wait\nwait x\nkey escape\ntap yes\ntap no\nshow play\nwait 3.1\nkey Escape\nwait 1.5\nshow pop\nshow play\ntap no\nwait 1.5\nshow pop\nshow rate\nkey Escape\nwait 1.5\ntap yes\nshow text\n"));
		Host.Main ();
		string[] lines = printed.ToString ().Split ('\n');
		// Exactly four usage lines are printed for the whole input.
		Assert.Equal (4, lines.Count (l => l.StartsWith ("commands: ")));
		// Play is never shown enabled: once before the intro ends, once while the popup is open.
		Assert.DoesNotContain (lines, l => l.StartsWith ("play: ") && l.EndsWith ("button enabled"));
		Assert.Contains (lines, l => l.StartsWith ("pop: position (0, 0, 0)"));
		Assert.Contains (lines, l => l.StartsWith ("play: ") && l.EndsWith ("button disabled"));
		// After no, the popup is back at x 10.6 and rate answers as enabled again.
		Assert.Contains (lines, l => l.StartsWith ("pop: position (10.6, 0, 0)"));
		Assert.Contains (lines, l => l.StartsWith ("rate: ") && l.EndsWith ("button enabled"));
		Assert.True (Application.hasQuit);
		// After yes the host has quit, so the last show text line is never answered.
		Assert.DoesNotContain (lines, l => l.StartsWith ("text: "));
	}

	[Fact]
	public void LevelOnePansToTheNextButton ()
	{
		var game = new Game (1);
		// Loading level 1 requests an interstitial ad.
		Assert.Contains ("TsAdsManager: ShowAdmobInterstitial", game.Printed);
		game.Do ("tap next");
		// The first next tap pans the camera to 4.79 and the next button to 7.059 instead of
		// loading; the second tap loads level 2.
		Assert.DoesNotContain ("level 2", game.Printed);
		game.Do ("wait 2.7");
		Near (4.79f, 0, At ("tk2dCamera"));
		Assert.True (Playing ("pr1") && Playing ("pr2"));
		Near (7.059f, -1.94f, At ("next"));
		game.Do ("tap next");
		Assert.Contains ("level 2: scene2", game.Printed);
	}
}
