using UnityEngine;

/// <summary>
/// A grill or lamp: on its place it runs scene6's step3 (p1), step4 (p2), step7 (p3) or step8
/// (p4).
/// </summary>
public class s6_Drag1 : DragHandler
{
	void OnTriggerEnter (Collider other)
	{
		GameManager game = GameManager.Instance;
		switch (other.gameObject.name)
		{
		case "place1":
			Fits (ref game.p1, "scene6", "step3");
			break;
		case "place2":
			Fits (ref game.p2, "scene6", "step4");
			break;
		case "place3":
			Fits (ref game.p3, "scene6", "step7");
			break;
		case "place4":
			Fits (ref game.p4, "scene6", "step8");
			break;
		}
	}
}
