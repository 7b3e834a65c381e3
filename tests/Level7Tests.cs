/*
 * Plays level 7, the closing screen: it requests an ad, plays the celebration, and after the
 * camera pans brings in replay, home and rateUs. Each button test waits for ButtonsIn, then taps
 * one and checks the printed result.
 */
using UnityEngine;
using Xunit;
using static Game;

public class Level7Tests
{
	/// <summary>The camera pans, then replay, home and rateUs come in from below the screen.</summary>
	const string ButtonsIn = "wait 6.2";

	[Fact]
	public void TheClosingScreenCelebratesAndBringsItsButtons ()
	{
		var game = new Game (7);
		game.Do ("wait 1.4");
		Assert.Equal (0, At ("tk2dCamera").x);
		game.Do ("wait 1.8");
		// Between 1.4 s and 3.2 s the Chartboost ad is asked for and the cheer starts.
		Assert.Contains ("TsAdsManager: ShowChartboost", game.Printed);
		Assert.True (Sounding ("yeee") && Playing ("pr1") && Playing ("pr2"));
		// The cars have crossed once and are back at the left.
		game.Do ("wait 0.1");
		for (int i = 1; i <= 4; i++)
			Assert.True (At ("car" + i).x < -12);
		game.Do ("wait 2.9");
		// The three buttons line up 2 apart on y -2.26.
		Near (2.78f, -2.26f, At ("replay"));
		Near (4.78f, -2.26f, At ("home"));
		Near (6.78f, -2.26f, At ("rateUs"));
	}

	[Fact]
	public void HomeGoesBackToTheMainMenuAndItsIntro ()
	{
		var game = new Game (7);
		game.Do (ButtonsIn, "tap home");
		Assert.Contains ("level 0: mainmenu", game.Printed);
		// Back in the main menu, play stays off during the intro and is on by 3.1 s.
		Assert.False (Enabled ("play"));
		game.Do ("wait 3.1");
		Assert.True (Enabled ("play"));
	}

	[Fact]
	public void ReplayLoadsLevelOne ()
	{
		var game = new Game (7);
		game.Do (ButtonsIn, "tap replay");
		Assert.Contains ("level 1: scene1", game.Printed);
	}

	[Fact]
	public void RateUsAsksForTheRatingPage ()
	{
		var game = new Game (7);
		game.Do (ButtonsIn, "tap rateUs");
		Assert.Contains ("TsAdsManager: RateUs", game.Printed);
	}
}
