using UnityEngine;

/// <summary>
/// Nudges its arrow left and back for ever, to point the player at what comes next.
/// </summary>
public class LeftArrowEffect : MonoBehaviour
{
	void Start ()
	{
		iTween.MoveTo (gameObject, iTween.Hash ("x", transform.position.x - 0.3f, "time", 0.5f, "easeType", iTween.EaseType.linear, "loopType", iTween.LoopType.pingPong));
	}
}
