/*
 * Plays level 4, where a truck brings three frames and each one is dragged onto its slot below. A
 * frame placed correctly pans the camera on to the next frame, and after the third an ad is
 * requested and the next button comes in. A frame dropped anywhere else stays where it was let go
 * and changes nothing.
 */
using UnityEngine;
using Xunit;
using static Game;

public class Level4Tests
{
	[Fact]
	public void ThreeFramesPlacedFromTheCraneBringTheNextButton ()
	{
		var game = new Game (4);
		game.Do ("wait 2");
		Near (-1.6f, 0.7135f, At ("truck"));
		float wheel = GameObject.Find ("t1").transform.eulerAngles.z;
		game.Do ("wait 1.1");
		// Between 2 s and 3.1 s the wheel angle does not change, so the truck has stopped at -1.6.
		Assert.Equal (wheel, GameObject.Find ("t1").transform.eulerAngles.z);
		Near (-9.5675f, -0.6f, At ("frame1"));

		game.Do ("drag frame1 -7 -2.2", "wait 4");
		// Each correct drop moves the camera on, first to x 1.1 and then to 4.79, and brings the
		// next frame into reach.
		Near (1.1f, 0, At ("tk2dCamera"));
		Near (-3.59f, -0.6f, At ("frame2"));
		game.Do ("drag frame2 -2 -2.2", "wait 5");
		Near (4.79f, 0, At ("tk2dCamera"));
		Near (0.09f, -0.6f, At ("frame3"));
		game.Do ("drag frame3 3 -2.2", "wait 2.1");

		Assert.Contains ("TsAdsManager: ShowUnityAd", game.Printed);
		Assert.Equal (-16, At ("crane").x);
		Assert.True (Sounding ("wellsound") && Playing ("pr1") && Playing ("pr2"));
		Near (7.87f, -1.94f, At ("next"));
		game.Do ("tap next");
		Assert.Contains ("level 5: scene5", game.Printed);
	}

	[Fact]
	public void AFrameLetGoAwayFromItsPlaceStaysAndNothingMovesOn ()
	{
		var game = new Game (4);
		game.Do ("wait 3.1", "drag frame1 -5 0", "wait 1");
		Near (-5, 0, At ("frame1"));
		Assert.Equal (0, At ("tk2dCamera").x);
		// p1 stays set and the camera stays at 0 when frame1 is dropped off its slot; a later drop
		// on the slot still pans to 1.1.
		Assert.True (GameManager.Instance.p1);

		game.Do ("drag frame1 -7 -2.2", "wait 1");
		Assert.Equal (1.1f, At ("tk2dCamera").x, 0.01f);
	}
}
