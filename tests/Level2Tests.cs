/*
 * Plays level 2 through a scripted Game and checks the scene after each step with the static
 * helpers At, Alpha, Sounding, Playing and Enabled. Drags go to two fixed points, the barrow and
 * the truck, and waits advance time between them. LoadTruck is the common setup: the watering and
 * driving tests call it first, and only then hold the button.
 */
using UnityEngine;
using Xunit;
using static Game;

public class Level2Tests
{
	// Cement and sand both lie on the barrow.
	const string Barrow = "drag belcha -6.61 -1.58", Truck = "drag belcha -4.39 -1.3";

	/// <summary>
	/// The barrow comes in, then eight scoops: cement, truck, cement, truck, then, after the barrow
	/// has fetched sand, sand, truck, sand, truck.
	/// </summary>
	static void LoadTruck (Game game)
	{
		// Both arrays are indexed by the same i, so they must stay the same length; the 5.6 s wait
		// is the one that covers the barrow's trip for sand.
		string[] loads = { "bc", "bc2", "bs", "bs2" }, waits = { "wait 2.1", "wait 2.6", "wait 5.6", "wait 2.6" };
		for (int i = 0; i < loads.Length; i++)
		{
			game.Do (waits[i], Barrow);
			// Alpha 1 means the scooped load is visible, so the scoop took it from the barrow.
			Assert.Equal (1, Alpha (loads[i]));
			game.Do ("wait 2.6", Truck);
			// Dropping on the truck parents the load under the truck, so it rides along when the
			// truck drives.
			Assert.Equal (GameObject.Find ("truck").transform, GameObject.Find (loads[i]).transform.parent);
		}
	}

	[Fact]
	public void EightScoopsLoadTheTruckThenTheManWatersAndTheButtonComes ()
	{
		var game = new Game (2);
		LoadTruck (game);
		game.Do ("hold button", "wait 1");
		// A second of holding leaves the truck at the Truck drag point's x, so it does not move
		// before the man has watered.
		Assert.Equal (-4.39f, At ("truck").x);

		// The water is playing at 6 s and has stopped by 12 s, and only then is the button enabled
		// again.
		game.Do ("wait 6");
		Assert.True (Playing ("drops1") && Sounding ("watersound"));
		game.Do ("wait 6");
		Assert.False (Playing ("drops1") || Sounding ("watersound"));
		Assert.True (Enabled ("button"));
	}

	[Fact]
	public void TheWrongPlaceChangesNothing ()
	{
		var game = new Game (2);
		// With nothing on the barrow, a drag to the truck shows no cement load and leaves p1 set.
		game.Do ("wait 2.1", Truck, "wait 1.5");
		Assert.Equal (0, Alpha ("bc"));
		Assert.True (GameManager.Instance.p1);

		game.Do (Barrow, "wait 1.1");
		Assert.Equal (1, Alpha ("bc"));
		// After the first scoop the cement pile reads 0.8 wide, within 0.01.
		Assert.Equal (0.8f, GameObject.Find ("cement").transform.localScale.x, 0.01f);
	}

	[Fact]
	public void HoldingTheButtonDrivesTheTruckToTheNextButton ()
	{
		var game = new Game (2);
		LoadTruck (game);
		// 13 s clears the watering so the button answers; one second of holding moves the truck
		// from -4.39 to about -1.34.
		game.Do ("wait 13", "hold button", "wait 1");
		Assert.True (Sounding ("trucksound"));
		Assert.Equal (-1.34f, At ("truck").x, 0.1f);

		// Releasing must freeze both the truck and its wheel t1; the two readings are compared
		// after one more second.
		game.Do ("release button");
		float wheel = GameObject.Find ("t1").transform.eulerAngles.z, truck = At ("truck").x;
		game.Do ("wait 1");
		Assert.False (Sounding ("trucksound"));
		Assert.Equal (truck, At ("truck").x);
		Assert.Equal (wheel, GameObject.Find ("t1").transform.eulerAngles.z);

		// Holding for 7.3 s more ends the drive exactly at 13.4, with the button and the next
		// button moved into place.
		game.Do ("hold button", "wait 6.2", "wait 1.1");
		Assert.Equal (13.4f, At ("truck").x);
		Near (12.5f, -2.3413f, At ("button"));
		Near (7.87f, -1.94f, At ("next"));
		Assert.True (Sounding ("goodsound") && Playing ("pr1") && Playing ("pr2"));
		game.Do ("tap next");
		Assert.Contains ("level 3: scene3", game.Printed);
	}
}
