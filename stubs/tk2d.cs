// Stand-ins for the 2D Toolkit (tk2d) parts the scripts use: a sprite's colour and draw order,
// and a button. What a button sends, and to whom, is wired by the host as the scene would hold it.
using UnityEngine;

public class tk2dSprite : Component
{
	public Color color = new Color (1, 1, 1, 1);
	public int SortingOrder;
}

/// <summary>
/// A press does nothing while the button is disabled. A release ends the press the button took,
/// even if the button has been disabled since (scene5 disables a held button when its vehicle arrives).
/// </summary>
public class tk2dButton : Behaviour
{
	public GameObject targetObject;
	public string messageName;

	/// <summary>The stand-in's own: the message a release sends, for the buttons held to drive.</summary>
	public string releaseMessageName;

	bool pressed;

	/// <summary>The stand-in's own: the player presses the button.</summary>
	public void Press ()
	{
		if (enabled && targetObject != null)
		{
			pressed = true;
			targetObject.SendMessage (messageName);
		}
	}

	/// <summary>The stand-in's own: the player lets the button go.</summary>
	public void Release ()
	{
		if (pressed && releaseMessageName != null)
			targetObject.SendMessage (releaseMessageName);
		pressed = false;
	}
}
