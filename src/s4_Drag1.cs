using UnityEngine;

/// <summary>
/// A frame the crane has brought: on its place it runs scene4's step3 (p1), step7 (p2) or step11
/// (p3).
/// </summary>
public class s4_Drag1 : DragHandler
{
	void OnTriggerEnter (Collider other)
	{
		GameManager game = GameManager.Instance;
		switch (other.gameObject.name)
		{
		case "place1":
			Fits (ref game.p1, "scene4", "step3");
			break;
		case "place2":
			Fits (ref game.p2, "scene4", "step7");
			break;
		case "place3":
			Fits (ref game.p3, "scene4", "step11");
			break;
		}
	}
}
