/*
 * Runs a scripted sequence in which grills and lamps are made active one at a time, while fish and
 * clouds move in the background. Start begins the fish loops and calls step, which runs straight
 * through step1 and step2 so grill1 pulses and gets an s6_Drag1 component. step3, step7 and step8
 * have no caller in this class; step4 hands control to step5 only when the camera tween finishes.
 * Progress is recorded in the shared GameManager.Instance flags p1 to p4. iTween completion
 * callbacks are named by string and sent to this object, so renaming ff1, ff2, step5 or cd1 to cd4
 * quietly breaks their chains.
 */
using UnityEngine;

using UnityEngine.UI;

public class scene6 : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
		// Fish1's first lap lasts 10 s. When it ends, iTween sends ff1 to this object, which
		// resets the fish and starts a 12 s lap, so every later lap is slower than the first.
		iTween.MoveTo (GameObject.Find ("fish1"), iTween.Hash ("path", iTweenPath.GetPath ("path1"), "time", 10f, "easetype", iTween.EaseType.linear, "oncomplete", "ff1", "oncompletetarget", this.gameObject));
		iTween.MoveTo (GameObject.Find ("fish2"), iTween.Hash ("path", iTweenPath.GetPath ("path2"), "time", 15f, "easetype", iTween.EaseType.linear, "oncomplete", "ff2", "oncompletetarget", this.gameObject));
		
		// The close button stays disabled until step8 turns it back on.
		GameObject.Find ("close").GetComponent<tk2dButton> ().enabled = false;
		Debug.Log ("in start   drag");
		step ();
	}

	public void step ()
	{
		// pop grows to full size once with an elastic overshoot; close later scales it back to
		// zero.
		iTween.ScaleTo (GameObject.Find ("pop"), iTween.Hash ("x", 1f, "y", 1f, "time", 1.5f, "easetype", iTween.EaseType.easeOutElastic, "loopType", iTween.LoopType.none));
		step1 ();
	}

	public void step1 ()
	{
		// pingPong makes grill1 pulse between its current scale and 1.1 again and again.
		iTween.ScaleTo (GameObject.Find ("grill1"), iTween.Hash ("x", 1.1f, "y", 1.1f, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "loopType", iTween.LoopType.pingPong));
		step2 ();
	}

	public void step2 ()
	{
		Debug.Log ("grill  1 drag");
		// s6_Drag1 is attached at runtime, not placed in the scene, and p1 is raised at the same
		// moment.
		GameObject.Find ("grill1").AddComponent<s6_Drag1> ();
		GameManager.Instance.p1 = true;
	}

	public void step3 ()
	{
		// An opaque white tint draws grill2 in its sprite's own colours at full alpha.
		GameObject.Find ("grill2").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		iTween.ScaleTo (GameObject.Find ("lamp1"), iTween.Hash ("x", 1.1f, "y", 1.1f, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "loopType", iTween.LoopType.pingPong));
		Debug.Log ("lamp  1 drag");
		GameObject.Find ("lamp1").AddComponent<s6_Drag1> ();
		// After this step, p2 is true and p1 is false, so only the current stage's flag stays
		// raised. p3 and p4 are raised later without clearing p2.
		GameManager.Instance.p2 = true;
		GameManager.Instance.p1 = false;
	}

	public void step4 ()
	{
		// lamp2 gets the same full-alpha white tint that step3 gave grill2.
		GameObject.Find ("lamp2").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		Debug.Log ("Camera saala");
		// The camera pans to x 4.79, y 0, and only then does iTween send step5, so the grill2
		// stage begins after the pan. pop moves alongside it.
		iTween.MoveTo (GameObject.Find ("tk2dCamera"), iTween.Hash ("x", 4.79f, "y", 0f, "time", 3f, "speed", 3f, "easeType", iTween.EaseType.linear, "oncomplete", "step5", "oncompletetarget", this.gameObject));
		iTween.MoveTo (GameObject.Find ("pop"), iTween.Hash ("x", 2.23f, "y", -0.94f, "time", 3f, "speed", 3f, "easeType", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", this.gameObject));
	
	}

	public void step5 ()
	{
		GameObject.Find ("Arrow2").AddComponent<LeftArrowEffect> ();
		// grill2 pulses the same way grill1 did in step1 before step6 attaches its s6_Drag1.
		iTween.ScaleTo (GameObject.Find ("grill2"), iTween.Hash ("x", 1.1f, "y", 1.1f, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "loopType", iTween.LoopType.pingPong));
		step6 ();
	}

	public void step6 ()
	{
		Debug.Log ("Grill  2 drag");
		GameObject.Find ("grill2").AddComponent<s6_Drag1> ();
		GameManager.Instance.p3 = true;
	}

	public void step7 ()
	{

		// lamp2 pulses and becomes the fourth object to get s6_Drag1, raising p4.
		iTween.ScaleTo (GameObject.Find ("lamp2"), iTween.Hash ("x", 1.1f, "y", 1.1f, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "loopType", iTween.LoopType.pingPong));
		Debug.Log ("Lamp  2 drag");
		GameObject.Find ("lamp2").AddComponent<s6_Drag1> ();
		GameManager.Instance.p4 = true;
	}

	public void step8 ()
	{

		// step8 enables the close button and makes Arrow2 fully opaque; close undoes both.
		GameObject.Find ("close").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("Arrow2").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		
		
	}

	public void close ()
	{
		GameObject.Find ("click").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("close").GetComponent<tk2dButton> ().enabled = false;
		// Alpha 0 hides Arrow2 without removing it, so step8's tint can bring it back.
		GameObject.Find ("Arrow2").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		iTween.ScaleTo (GameObject.Find ("pop"), iTween.Hash ("x", 0f, "y", 0f, "time", 1.5f, "easetype", iTween.EaseType.easeOutElastic, "loopType", iTween.LoopType.none));
		// step9 only calls next, so closing plays the particles and slides the next button in
		// straight away.
		step9 ();
	}

	public void step9 ()
	{
		next ();
	}

	public void next ()
	{
		particles ();

		// The next button bounces into place at x 7.87, y -1.94 while it also pulses between its
		// scale and 1.1.
		iTween.MoveTo (GameObject.Find ("next"), iTween.Hash ("x", 7.87f, "y", -1.94f, "time", 1f, "easeType", iTween.EaseType.easeOutBounce, "oncomplete", "", "oncompletetarget", this.gameObject));
		iTween.ScaleTo (GameObject.Find ("next"), iTween.Hash ("x", 1.1f, "y", 1.1f, "time", 0.5f, "easetype", iTween.EaseType.easeInBounce, "loopType", iTween.LoopType.pingPong));
	}

	private void particles ()
	{
		GameObject.Find ("wellsound").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("pr1").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("pr2").GetComponent<ParticleSystem> ().Play ();
		
	}

	private void  play ()
	{
		GameObject.Find ("click").GetComponent<AudioSource> ().Play ();
		// Loads the scene at build index 7, so it depends on the scene order in the build
		// settings.
		Application.LoadLevel (7);
	}

	private void ff1 ()
	{
		// Puts fish1 back at x -11 before f1 starts it along path1 again; ff1 and f1 form an
		// endless loop.
		GameObject.Find ("fish1").transform.localPosition = new Vector3 (-11, -2.53f, 0);
		f1 ();
	}

	private void f1 ()
	{
		iTween.MoveTo (GameObject.Find ("fish1"), iTween.Hash ("path", iTweenPath.GetPath ("path1"), "time", 12f, "easetype", iTween.EaseType.linear, "oncomplete", "ff1", "oncompletetarget", this.gameObject));
	}

	private void ff2 ()
	{
		// fish2 restarts from x 11, the opposite side from fish1.
		GameObject.Find ("fish2").transform.localPosition = new Vector3 (11, -2.53f, 0);
		f2 ();
	}

	private void f2 ()
	{
		iTween.MoveTo (GameObject.Find ("fish2"), iTween.Hash ("path", iTweenPath.GetPath ("path2"), "time", 15f, "easetype", iTween.EaseType.linear, "oncomplete", "ff2", "oncompletetarget", this.gameObject));
	}

	private void cd1 ()
	{
		// Each cloud callback returns its cloud to x -11 at that cloud's own height, the far end
		// from the x 11 target set in Update, so the clouds wrap around.
		GameObject.Find ("cloud1").transform.localPosition = new Vector3 (-11, 2.2f, 0);
	}

	private void cd2 ()
	{
		GameObject.Find ("cloud2").transform.localPosition = new Vector3 (-11, 2.09f, 0);
	}

	private void cd3 ()
	{
		GameObject.Find ("cloud3").transform.localPosition = new Vector3 (-11, 2.46f, 0);
	}

	private void cd4 ()
	{
		GameObject.Find ("cloud4").transform.localPosition = new Vector3 (-11, 2.2f, 0);
	}

	// Update is called once per frame
	
	void Update ()
	{
		// Orientation is set to landscape left on every frame.
		Screen.orientation = ScreenOrientation.LandscapeLeft;
		// Each cloud's target y equals its reset y, so clouds only move sideways; on arrival, cd1
		// to cd4 are sent.
		iTween.MoveTo (GameObject.Find ("cloud1"), iTween.Hash ("x", 11f, "y", 2.2f, "time", 30f, "speed", 0.3f, "easeType", iTween.EaseType.linear, "oncomplete", "cd1", "oncompletetarget", this.gameObject));
		iTween.MoveTo (GameObject.Find ("cloud2"), iTween.Hash ("x", 11f, "y", 2.09f, "time", 30f, "speed", 0.3f, "easeType", iTween.EaseType.linear, "oncomplete", "cd2", "oncompletetarget", this.gameObject));
		iTween.MoveTo (GameObject.Find ("cloud3"), iTween.Hash ("x", 11f, "y", 2.46f, "time", 30f, "speed", 0.3f, "easeType", iTween.EaseType.linear, "oncomplete", "cd3", "oncompletetarget", this.gameObject));
		iTween.MoveTo (GameObject.Find ("cloud4"), iTween.Hash ("x", 11f, "y", 2.2f, "time", 30f, "speed", 0.3f, "easeType", iTween.EaseType.linear, "oncomplete", "cd4", "oncompletetarget", this.gameObject));
		
		
	}
	
	
}
