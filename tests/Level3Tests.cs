/*
 * Plays level 3, where dragging the btn stick steers a helicopter over four pits;
 * GameManager.Instance.hc counts the filled pits and dosra marks the second side. FlyDown and
 * Filled are the shared steps: one flight and landing, then the checks for a filled pit. The stick
 * is handed back as an s3_Drag1 component after each pit, so every FlyDown needs the previous pit
 * finished first. A last test checks the fish wrap on levels 3 to 7.
 */
using UnityEngine;
using Xunit;
using static Game;

public class Level3Tests
{
	/// <summary>
	/// The stick counts as given only while btn carries an s3_Drag1 component.
	/// </summary>
	static bool StickGiven => GameObject.Find ("btn").GetComponent<s3_Drag1> () != null;

	/// <summary>Flies the helicopter sideways for a while, then down on whatever lies below.</summary>
	static void FlyDown (Game game, string sideways, float seconds)
	{
		// The sideways drag lasts the given seconds before the downward drag, and 2.5 s lets the
		// helicopter come down.
		game.Do (sideways, "wait " + seconds, "drag btn 0 -0.5", "wait 2.5");
	}

	static void Filled (int pits, string stand, string black)
	{
		Assert.Equal (pits, GameManager.Instance.hc);
		// Each filled pit pushes its stand below y -2 and grows its black fill to full height.
		Assert.True (At (stand).y < -2);
		Assert.Equal (1, GameObject.Find (black).transform.localScale.y);
		Assert.True (Sounding ("tasksound"));
		Assert.True (StickGiven);
	}

	[Fact]
	public void FourPitsFilledFromTheHelicopterBringTheNextButton ()
	{
		var game = new Game (3);
		Assert.True (StickGiven);
		game.Do ("drag btn -0.5 0", "wait 3");
		Assert.Equal (-7.87f, At ("helicopter").x, 0.01f);
		game.Do ("drag btn 0 0.5", "wait 1");
		Assert.Equal (1.3795f, At ("helicopter").y, 0.01f);
		FlyDown (game, "drag btn -0.5 0", 0.1f);
		// The stick is taken back while the pit fills.
		Assert.False (StickGiven);
		// Taking the stick back also returns it to centre, x 0.
		Assert.Equal (0, GameObject.Find ("btn").transform.localPosition.x);
		game.Do ("wait 24");
		Filled (1, "stand1", "black1");

		FlyDown (game, "drag btn 0.5 0", 1.5f);
		game.Do ("wait 20");
		Filled (2, "stand2", "black2");
		Assert.Equal (1, GameManager.Instance.dosra);
		// After the second pit dosra becomes 1 and the camera has panned to the second side at x
		// 4.79.
		Near (4.79f, 0, At ("tk2dCamera"));

		// The second side's limits.
		FlyDown (game, "drag btn -0.5 0", 2);
		game.Do ("wait 12");
		Filled (3, "stand3", "black3");
		FlyDown (game, "drag btn 0.5 0", 2.5f);
		game.Do ("wait 13");
		Assert.Equal (4, GameManager.Instance.hc);
		// The fourth pit is checked without Filled, since no stick is handed back after the last
		// one.
		Assert.Equal (1, GameObject.Find ("black4").transform.localScale.y);

		Near (15.5f, 1.45f, At ("helicopter"));
		Near (13f, -2.16f, At ("gol"));
		Assert.Equal (6, At ("DepthMask1").y);
		Assert.False (Sounding ("jahazsound"));
		Near (7.87f, -1.68f, At ("next"));
		game.Do ("tap next");
		// Tapping next resets hc and dosra to 0, because GameManager.Instance keeps them when a
		// new level loads.
		Assert.Equal (0, GameManager.Instance.hc);
		Assert.Equal (0, GameManager.Instance.dosra);
		Assert.Contains ("level 4: scene4", game.Printed);
	}

	[Fact]
	public void AnotherPitsBaseDoesNothing ()
	{
		var game = new Game (3);
		// A 1.5 s flight to the right lands on base2 before its pit is due; its collider is off,
		// so hc stays 0 and the stick stays given.
		FlyDown (game, "drag btn 0.5 0", 1.5f);
		Near (-4.13f, -0.86f, At ("helicopter"));
		Assert.Equal (0, GameManager.Instance.hc);
		Assert.False (GameObject.Find ("base2").GetComponent<BoxCollider> ().enabled);
		Assert.True (StickGiven);
	}

	[Fact]
	public void TheFishSwimTheirPathsAndStartAgainInLevelsThreeToSeven ()
	{
		// Each level gets a fresh Game; fish1 jumps from past x 10 to below -10 between 9.9 and
		// 10.1 s, and fish2 jumps the other way between 14.9 and 15.1 s.
		for (int level = 3; level <= 7; level++)
		{
			var game = new Game (level);
			game.Do ("wait 9.9");
			Assert.True (At ("fish1").x > 10);
			game.Do ("wait 0.2");
			Assert.True (At ("fish1").x < -10);
			game.Do ("wait 4.8");
			Assert.True (At ("fish2").x < -10);
			game.Do ("wait 0.2");
			Assert.True (At ("fish2").x > 10);
		}
	}
}
