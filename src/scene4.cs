/*
 * Runs an iTween-scripted scene in which a crane delivers three frames one after another, and each
 * frame becomes draggable once it arrives. Each stage starts a tween whose oncomplete names the
 * next method on this gameObject, so control passes from step to step by method name rather than
 * by direct calls. Renaming a step method breaks that chain without a compile error. Scene objects
 * are fetched with GameObject.Find on every use, so their names in the scene must match these
 * strings exactly. Fish and clouds loop in the background through paired reset-and-restart
 * methods.
 */
using UnityEngine;

public class scene4 : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Fish1's opening lap takes 10 seconds, but f1 runs every later lap at 12 seconds, so only
		// the first pass is faster.
		iTween.MoveTo (GameObject.Find ("fish1"), iTween.Hash ("path", iTweenPath.GetPath("path1"), "time", 10f, "easetype", iTween.EaseType.linear, "oncomplete", "ff1", "oncompletetarget", gameObject));
		iTween.MoveTo (GameObject.Find ("fish2"), iTween.Hash ("path", iTweenPath.GetPath("path2"), "time", 15f, "easetype", iTween.EaseType.linear, "oncomplete", "ff2", "oncompletetarget", gameObject));
		// An opaque white tint shows frame1 in its sprite's own colours from the start; frame2 and
		// frame3 are revealed the same way in step4 and step8.
		GameObject.Find ("frame1").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 1f);
		// When the truck reaches (-1.6, 0.7135), the oncomplete calls stop, which pauses the three
		// wheel spins started below.
		iTween.MoveTo (GameObject.Find ("truck"), iTween.Hash ("x", -1.6f, "y", 0.7135f, "time", 10f, "speed", 1f, "easeType", iTween.EaseType.linear, "oncomplete", "stop", "oncompletetarget", gameObject));
		// Each of t1, t2 and t3 turns to -1080 degrees on z and loops, so the wheels keep spinning
		// until stop pauses them.
		iTween.RotateTo (GameObject.Find ("t1"), iTween.Hash ("z", -1080f, "loopType", iTween.LoopType.loop, "speed", 360f, "easeType", iTween.EaseType.linear));
		iTween.RotateTo (GameObject.Find ("t2"), iTween.Hash ("z", -1080f, "loopType", iTween.LoopType.loop, "speed", 360f, "easeType", iTween.EaseType.linear));
		iTween.RotateTo (GameObject.Find ("t3"), iTween.Hash ("z", -1080f, "loopType", iTween.LoopType.loop, "speed", 360f, "easeType", iTween.EaseType.linear));
		// The first crane run starts at once, alongside the truck, not after the truck arrives.
		step ();
	}

	/// <summary>
	/// Reached by name from the truck tween's oncomplete; it pauses the looping wheel tweens rather
	/// than stopping them.
	/// </summary>
	public void stop()
	{
		iTween.Pause (GameObject.Find ("t1"));
		iTween.Pause (GameObject.Find ("t2"));
		iTween.Pause (GameObject.Find ("t3"));
	}

	public void step()
	{
		// The crane slides to x -9.5675 over 3 seconds with the truck sound playing, and step1
		// silences the sound on arrival.
		iTween.MoveTo (GameObject.Find ("crane"), iTween.Hash ("x", -9.5675f, "y", 0.9111f, "time", 3f, "easeType", iTween.EaseType.linear, "oncomplete", "step1", "oncompletetarget", gameObject));
		GameObject.Find ("trucksound").GetComponent<AudioSource> ().Play ();
	}

	public void step1()
	{

		GameObject.Find ("Arrow2").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		GameObject.Find ("trucksound").GetComponent<AudioSource> ().Stop ();
		// Clearing the parent detaches frame1, so it no longer follows its former parent's
		// movement once it becomes draggable.
		GameObject.Find ("frame1").transform.parent=null;
		step2 ();
	}

	public void step2()
	{
		Debug.Log ("frame 1 drag");
		// s4_Drag1 is added only at this point, so frame1 cannot be dragged before the crane
		// delivers it. The p1 flag on the shared GameManager marks that this stage has been
		// reached.
		GameObject.Find ("frame1").AddComponent<s4_Drag1> ();
		GameManager.Instance.p1 = true;

	}

	public void step3()
	{
		// Starts the second delivery: the camera pans to x 1.1, then step4 shows frame2 and sends
		// the crane to x -3.59.
		iTween.MoveTo (GameObject.Find ("tk2dCamera"), iTween.Hash ("x", 1.1f, "y", 0f, "time", 3f, "speed", 3f, "easeType", iTween.EaseType.linear, "oncomplete", "step4", "oncompletetarget", gameObject));
	}

	public void step4()
	{
		GameObject.Find ("frame2").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 1f);
		iTween.MoveTo (GameObject.Find ("crane"), iTween.Hash ("x", -3.59f, "y", 0.9111f, "time", 3f, "easeType", iTween.EaseType.linear, "oncomplete", "step5", "oncompletetarget", gameObject));
		GameObject.Find ("trucksound").GetComponent<AudioSource> ().Play ();
	}

	public void step5()
	{
		GameObject.Find ("Arrow3").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		GameObject.Find ("trucksound").GetComponent<AudioSource> ().Stop ();
		GameObject.Find ("frame2").transform.parent=null;
		step6 ();
	}

	public void step6()
	{
		Debug.Log ("frame 2 drag");
		GameObject.Find ("frame2").AddComponent<s4_Drag1> ();
		GameManager.Instance.p2 = true;

	}

	public void step7()
	{
		iTween.MoveTo (GameObject.Find ("tk2dCamera"), iTween.Hash ("x", 4.79f, "y", 0f, "time", 3f, "speed", 3f, "easeType", iTween.EaseType.linear, "oncomplete", "step8", "oncompletetarget", gameObject));
		// Snaps the crane back to x -8 at the moment the camera starts panning, so the third run
		// begins from a fixed spot.
		GameObject.Find ("crane").transform.localPosition = new Vector3 (-8, 0.9111f, 0);
	}

	public void step8()
	{
		GameObject.Find ("frame3").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 1f);
		// The third crane run ends at x 0.09 and calls step9, which repeats the reveal, unparent
		// and drag pattern for frame3.
		iTween.MoveTo (GameObject.Find ("crane"), iTween.Hash ("x", 0.09f, "y", 0.9111f, "time", 3f, "easeType", iTween.EaseType.linear, "oncomplete", "step9", "oncompletetarget", gameObject));
		GameObject.Find ("trucksound").GetComponent<AudioSource> ().Play ();
	}

	public void step9()
	{
		GameObject.Find ("Arrow4").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		GameObject.Find ("trucksound").GetComponent<AudioSource> ().Stop ();
		GameObject.Find ("frame3").transform.parent=null;
		step10 ();
	}

	public void step10()
	{
		Debug.Log ("frame 3 drag");
		GameObject.Find ("frame3").AddComponent<s4_Drag1> ();
		GameManager.Instance.p3 = true;

	}

	public void step11()
	{
		// The crane leaves in 1 second to x -16, and step12 then hands over to next.
		iTween.MoveTo (GameObject.Find ("crane"), iTween.Hash ("x", -16f, "y", 0.9111f, "time", 1f, "easeType", iTween.EaseType.linear, "oncomplete", "step12", "oncompletetarget", gameObject));
	}

	public void step12()
	{
		next ();
	}

	public void next()
	{
		// Shows an ad and the effects, then drops next into place at (7.87, -1.94) with a bounce
		// while its scale pulses toward 1.1 back and forth.
		TsAdsManager.ShowUnityAd();
		particles ();
		iTween.MoveTo (GameObject.Find ("next"), iTween.Hash ("x", 7.87f, "y", -1.94f, "time", 1f, "easeType", iTween.EaseType.easeOutBounce, "oncomplete", "", "oncompletetarget", gameObject));
		iTween.ScaleTo (GameObject.Find ("next"), iTween.Hash ("x", 1.1f, "y", 1.1f, "time", 0.5f, "easetype", iTween.EaseType.easeInBounce, "loopType", iTween.LoopType.pingPong));
	}

	void particles()
	{
		GameObject.Find ("wellsound").GetComponent<AudioSource> ().Play ();

		GameObject.Find ("pr1").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("pr2").GetComponent<ParticleSystem> ().Play ();
	}

	void play()
	{
		GameObject.Find ("click").GetComponent<AudioSource> ().Play ();
		// Plays the click sound and loads the scene at build index 5.
		Application.LoadLevel (5);
	}

	void ff1()
	{
		// Snaps fish1 back to (-11, -2.53) and restarts its path; the restart names ff1 again as
		// its oncomplete, so the lap repeats for as long as the scene runs.
		GameObject.Find ("fish1").transform.localPosition = new Vector3 (-11f, -2.53f, 0f);
		f1 ();
	}

	void f1()
	{
		iTween.MoveTo (GameObject.Find ("fish1"), iTween.Hash ("path", iTweenPath.GetPath("path1"), "time", 12f, "easetype", iTween.EaseType.linear, "oncomplete", "ff1", "oncompletetarget", gameObject));
	}

	void ff2()
	{
		GameObject.Find ("fish2").transform.localPosition = new Vector3 (11f, -2.53f, 0f);
		f2 ();
	}

	void f2()
	{
		iTween.MoveTo (GameObject.Find ("fish2"), iTween.Hash ("path", iTweenPath.GetPath("path2"), "time", 15f, "easetype", iTween.EaseType.linear, "oncomplete", "ff2", "oncompletetarget", gameObject));
	}

	void cd1()
	{
		// cd1 to cd4 each return one cloud to x -11 at the same height that Update gives that
		// cloud.
		GameObject.Find ("cloud1").transform.localPosition = new Vector3 (-11f, 2.2f, 0f);
	}

	void cd2()
	{
		GameObject.Find ("cloud2").transform.localPosition = new Vector3 (-11f, 2.09f, 0f);
	}

	void cd3()
	{
		GameObject.Find ("cloud3").transform.localPosition = new Vector3 (-11f, 2.46f, 0f);
	}

	void cd4()
	{
		GameObject.Find ("cloud4").transform.localPosition = new Vector3 (-11f, 2.2f, 0f);
	}

	// Update is called once per frame
	void Update () {

		// Landscape orientation is set again on every frame. Each frame also issues a new MoveTo
		// for every cloud toward x 11 at its own height, and names the matching cd method as its
		// oncomplete.
		Screen.orientation = ScreenOrientation.LandscapeLeft;
		iTween.MoveTo (GameObject.Find ("cloud1"), iTween.Hash ("x", 11f, "y", 2.2f, "time", 30f, "speed", 0.3f, "easeType", iTween.EaseType.linear, "oncomplete", "cd1", "oncompletetarget", gameObject));
		iTween.MoveTo (GameObject.Find ("cloud2"), iTween.Hash ("x", 11f, "y", 2.09f, "time", 30f, "speed", 0.3f, "easeType", iTween.EaseType.linear, "oncomplete", "cd2", "oncompletetarget", gameObject));
		iTween.MoveTo (GameObject.Find ("cloud3"), iTween.Hash ("x", 11f, "y", 2.46f, "time", 30f, "speed", 0.3f, "easeType", iTween.EaseType.linear, "oncomplete", "cd3", "oncompletetarget", gameObject));
		iTween.MoveTo (GameObject.Find ("cloud4"), iTween.Hash ("x", 11f, "y", 2.2f, "time", 30f, "speed", 0.3f, "easeType", iTween.EaseType.linear, "oncomplete", "cd4", "oncompletetarget", gameObject));
	}
}
