using UnityEngine;

/// <summary>
/// The shovel for one scoop: cement for p1 and p3, sand for p5 and p7, the truck for p2, p4, p6
/// and p8. Another place does nothing.
/// </summary>
public class s2_Drag1 : DragHandler
{
	void OnMouseDown ()
	{
		// The waiting pulse would fight the drag; scene2 resumes it when it brings the shovel back.
		iTween.Pause (gameObject);
	}

	void OnTriggerEnter (Collider other)
	{
		GameManager game = GameManager.Instance;
		switch (other.gameObject.name)
		{
		case "cement":
			Fits (ref game.p1, "scene2", "step4");
			Fits (ref game.p3, "scene2", "step8");
			break;
		case "sand":
			Fits (ref game.p5, "scene2", "step16");
			Fits (ref game.p7, "scene2", "step22");
			break;
		case "truck":
			Fits (ref game.p2, "scene2", "step6");
			Fits (ref game.p4, "scene2", "step10");
			Fits (ref game.p6, "scene2", "step19");
			Fits (ref game.p8, "scene2", "step25");
			break;
		}
	}
}
