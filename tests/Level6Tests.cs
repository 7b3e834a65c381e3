/*
 * Plays level 6, where a pop panel asks for a grill and then a lamp on each of two sides. Each
 * part grows past scale 1 when it is the one to fit next. Fitting the first pair pans the camera
 * and moves the panel, and Arrow2 starts to sway. Only after the last lamp does close work,
 * shrinking the panel and bringing the next button.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;
using static Game;

public class Level6Tests
{
	[Fact]
	public void GrillsAndLampsFittedThenCloseBringsTheNextButton ()
	{
		var game = new Game (6);
		game.Do ("wait 1.5");
		Assert.Equal (1, GameObject.Find ("pop").transform.localScale.x, 0.01f);
		// A scale above 1 marks grill1 as the part to place next; lamp1 is marked the same way
		// after the grill.
		Assert.True (GameObject.Find ("grill1").transform.localScale.x > 1);

		game.Do ("drag grill1 -6 1", "wait 0.5");
		Assert.True (GameObject.Find ("lamp1").transform.localScale.x > 1);
		game.Do ("drag lamp1 -3.5 1", "wait 3.5");
		Near (4.79f, 0, At ("tk2dCamera"));
		Near (2.23f, -0.94f, At ("pop"));
		// The arrow nudges left and back, without jumping.
		var steps = new List<float> ();
		// Sixty samples, each 0.02 s apart, record how far Arrow2 moves per step.
		for (float arrow = At ("Arrow2").x; steps.Count < 60; arrow = At ("Arrow2").x)
		{
			game.Do ("wait 0.02");
			steps.Add (At ("Arrow2").x - arrow);
		}
		Assert.Contains (steps, step => step < 0);
		Assert.Contains (steps, step => step > 0);
		// Steps of both signs, each under 0.02 in size, show a smooth sway rather than a jump.
		Assert.All (steps, step => Assert.True (Math.Abs (step) < 0.02f));
		Assert.True (GameObject.Find ("grill2").transform.localScale.x > 1);

		game.Do ("drag grill2 3.5 1", "drag lamp2 6 1");
		Assert.True (Enabled ("close"));
		Assert.Equal (1, Alpha ("Arrow2"));
		game.Do ("tap close", "wait 1.5");
		// Tapping close shrinks the panel to 0 and hides the arrow.
		Assert.Equal (0, GameObject.Find ("pop").transform.localScale.x);
		Assert.Equal (0, Alpha ("Arrow2"));
		Near (7.87f, -1.94f, At ("next"));
		Assert.True (Sounding ("wellsound") && Playing ("pr1") && Playing ("pr2"));
		game.Do ("tap next");
		Assert.Contains ("level 7: scene7", game.Printed);
	}

	[Fact]
	public void CloseDoesNothingBeforeTheLastLamp ()
	{
		var game = new Game (6);
		// Without lamp2, tapping close leaves the panel open and the next button at x 0.
		game.Do ("wait 1.5", "drag grill1 -6 1", "drag lamp1 -3.5 1", "wait 4", "drag grill2 3.5 1", "tap close", "wait 1.5");
		Assert.Equal (1, GameObject.Find ("pop").transform.localScale.x, 0.01f);
		Assert.Equal (0, At ("next").x);
	}
}
