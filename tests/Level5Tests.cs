/*
 * Plays level 5, where a mixer, a roller and a machine each drive off while their own button is
 * held. Buttons are enabled one at a time: only after the previous vehicle has arrived at x 13.365
 * and the camera has come back does the next vehicle come in and get its button. Drive holds a
 * button for 6 s, which is enough for any of them to arrive.
 */
using UnityEngine;
using Xunit;
using static Game;

public class Level5Tests
{
	/// <summary>Holds a vehicle's button until it arrives at x 13.365, and lets it go.</summary>
	static void Drive (Game game, int button, string vehicle)
	{
		game.Do ("hold button" + button, "wait 6", "release button" + button);
		// 13.365 is where every vehicle stops, so the check is exact.
		Assert.Equal (13.365f, At (vehicle).x);
	}

	[Fact]
	public void TheMixerTheRollerAndTheMachineDriveInTurn ()
	{
		var game = new Game (5);
		game.Do ("hold button1", "wait 1");
		Assert.True (Sounding ("trucksound"));
		// While the mixer drives, the camera follows it past x 2 and the mixer's wheel mt1 turns.
		Assert.True (At ("tk2dCamera").x > 2);
		Assert.NotEqual (0, GameObject.Find ("mt1").transform.eulerAngles.z);
		game.Do ("wait 2.4");
		// 3.4 s of holding is enough for the mixer to arrive.
		Assert.Equal (13.365f, At ("mixer").x);
		// The mixer has arrived and its button is disabled, yet the release still stops the engine.
		game.Do ("release button1");
		Assert.False (Sounding ("trucksound"));
		game.Do ("wait 3.5");
		// 3.5 s after the release the camera is back at -4.78 and the roller has come in at -7.55.
		Near (-4.78f, 0, At ("tk2dCamera"));
		Near (-7.55f, 0.69f, At ("roller"));
		Assert.False (Enabled ("button2"));
		game.Do ("wait 0.5");
		// button2 turns on between 4 and 4.5 s after the release, not as soon as the roller
		// arrives.
		Assert.True (Enabled ("button2"));

		Drive (game, 2, "roller");
		game.Do ("wait 4");
		Near (-7.71f, 0.4336f, At ("machine"));
		Assert.True (Enabled ("button3"));
		Drive (game, 3, "machine");
		game.Do ("wait 2.4");
		Near (17, -2.08f, At ("button1"));
		Near (7.87f, -1.94f, At ("next"));
		Assert.True (Sounding ("nicesound") && Playing ("pr1") && Playing ("pr2"));
		game.Do ("tap next");
		Assert.Contains ("level 6: scene6", game.Printed);
	}

	[Fact]
	public void ReleasingStopsTheMixerWhereItIsAndHoldingAgainCarriesOn ()
	{
		var game = new Game (5);
		game.Do ("hold button1", "wait 1.5", "release button1");
		// Both the mixer's x and its wheel angle are read right after release and must be
		// unchanged one second later.
		float mixer = At ("mixer").x, wheel = GameObject.Find ("mt1").transform.eulerAngles.z;
		game.Do ("wait 1");
		Assert.Equal (mixer, At ("mixer").x);
		Assert.Equal (wheel, GameObject.Find ("mt1").transform.eulerAngles.z);
		Assert.False (Sounding ("trucksound"));

		game.Do ("hold button1", "wait 2");
		// Holding again goes on from where the mixer stopped: 1.5 s plus 2 s is enough to reach
		// 13.365.
		Assert.Equal (13.365f, At ("mixer").x);
	}

	[Fact]
	public void AButtonDoesNothingBeforeItIsEnabled ()
	{
		var game = new Game (5);
		game.Do ("hold button2", "wait 1");
		// Holding button2 before it is enabled leaves the roller at 0 and the engine silent.
		Assert.Equal (0, At ("roller").x);
		Assert.False (Sounding ("trucksound"));
	}
}
