using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine is static: one game at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// The game through the example's host, from level 0 or from a level loaded as the levels load
/// each other, with what it prints kept for the test to read.
/// </summary>
class Game
{
	readonly StringWriter printed = new StringWriter ();
	readonly Host host;

	public Game (int level = 0)
	{
		Console.SetOut (printed);
		host = new Host ();
		if (level > 0)
		{
			Application.LoadLevel (level);
			Do ("wait 0.02");
		}
	}

	public string Printed => printed.ToString ();

	public void Do (params string[] commands)
	{
		foreach (string command in commands)
			host.Command (command);
	}

	public static Vector3 At (string name) => GameObject.Find (name).transform.position;

	public static float Alpha (string sprite) => GameObject.Find (sprite).GetComponent<tk2dSprite> ().color.a;

	public static bool Enabled (string button) => GameObject.Find (button).GetComponent<tk2dButton> ().enabled;

	public static bool Sounding (string name) => GameObject.Find (name).GetComponent<AudioSource> ().isPlaying;

	public static bool Playing (string particles) => GameObject.Find (particles).GetComponent<ParticleSystem> ().isPlaying;

	public static void Near (float x, float y, Vector3 actual)
	{
		Assert.Equal (x, actual.x, 0.02f);
		Assert.Equal (y, actual.y, 0.02f);
	}
}
