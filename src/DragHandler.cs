using UnityEngine;

/// <summary>
/// What the drag handlers share: the object follows the pointer while it is dragged, and on the
/// place of the active stage the handler clears that stage's flag, removes itself (its level adds
/// a fresh one for the next stage) and runs the level's step.
/// </summary>
public class DragHandler : MonoBehaviour
{
	protected void OnMouseDrag ()
	{
		Vector3 point = Camera.main.ScreenToWorldPoint (Input.mousePosition);
		transform.position = new Vector3 (point.x, point.y, transform.position.z);
	}

	protected void Fits (ref bool stage, string level, string step)
	{
		if (!stage)
			return;
		stage = false;
		Object.Destroy (this);
		GameObject.Find (level).SendMessage (step);
	}
}
