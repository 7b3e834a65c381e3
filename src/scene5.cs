/*
 * Runs a three-stage scene in which the player sends a mixer, then a roller, then a machine across
 * the screen, each with its own button. Start disables all three buttons and step arms only
 * button1. Each arrival method (step52, step53) disables the current button and, after a 4 second
 * Invoke, step61 or step62 arms the next one, so the buttons unlock strictly in order. The buttonN
 * methods start a vehicle and a camera pan, the upN methods halt them, and Update watches each
 * vehicle's x for the value 13. Stage methods are reached by name through iTween oncomplete and
 * Invoke, so their names must stay equal to those strings.
 */
using UnityEngine;

public class scene5 : MonoBehaviour {

	// Use this for initialization
	void Start () {

		// Fish1's opening lap takes 10 seconds, and f1 runs every later lap at 12 seconds.
		iTween.MoveTo (GameObject.Find ("fish1"), iTween.Hash ("path", iTweenPath.GetPath("path1"), "time", 10f, "easetype", iTween.EaseType.linear, "oncomplete", "ff1", "oncompletetarget", gameObject));
		iTween.MoveTo (GameObject.Find ("fish2"), iTween.Hash ("path", iTweenPath.GetPath("path2"), "time", 15f, "easetype", iTween.EaseType.linear, "oncomplete", "ff2", "oncompletetarget", gameObject));
		// All buttons start disabled so that none can act before step picks the one that is
		// active.
		GameObject.Find ("button1").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("button2").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("button3").GetComponent<tk2dButton> ().enabled = false;
		step ();

	}
	
	public void step()
	{
		GameObject.Find ("button1").GetComponent<tk2dButton> ().enabled = true;
		// Button1 pulses between its own scale and 1.1 in a ping-pong loop to mark it as the one
		// to press.
		iTween.ScaleTo (GameObject.Find ("button1"), iTween.Hash ("x", 1.1f, "y", 1.1f, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "loopType", iTween.LoopType.pingPong));
	}

	public void button1()
	{
		// The camera pans to x 4.79 to follow the mixer, which heads for x 13.365; when the mixer
		// reaches that target its tween ends and calls step52.
		iTween.MoveTo (GameObject.Find ("tk2dCamera"), iTween.Hash ("x", 4.79f, "y", 0f, "time", 3f, "speed", 3f, "easeType", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", gameObject));

		iTween.MoveTo (GameObject.Find ("mixer"), iTween.Hash ("x", 13.365f, "y", 0.6165f, "time", 20f, "speed", 4f, "easeType", iTween.EaseType.linear, "oncomplete", "step52", "oncompletetarget", gameObject));
		// The mixer's wheels mt1 and mt2 spin in a looping rotation until up1 stops them.
		iTween.RotateTo (GameObject.Find ("mt1"), iTween.Hash ("z", -1080f, "loopType", iTween.LoopType.loop, "speed", 360f, "easeType", iTween.EaseType.linear));
		iTween.RotateTo (GameObject.Find ("mt2"), iTween.Hash ("z", -1080f, "loopType", iTween.LoopType.loop, "speed", 360f, "easeType", iTween.EaseType.linear));
		GameObject.Find ("trucksound").GetComponent<AudioSource> ().Play ();
	}

	/// <summary>
	/// Halts the mixer, its wheels and the truck sound wherever they are. The camera pan is stopped
	/// only while the mixer is still left of x 13. For example, a call at x 8 stops both the mixer
	/// and the camera, while a call at x 13.2 stops only the mixer and lets the pan finish.
	/// </summary>
	public void up1()
	{
		if (GameObject.Find ("mixer").transform.localPosition.x < 13f) {
			iTween.Stop (GameObject.Find ("tk2dCamera"));
		}
		iTween.Stop (GameObject.Find ("mixer"));
		iTween.Stop (GameObject.Find ("mt1"));
		iTween.Stop (GameObject.Find ("mt2"));
		GameObject.Find ("trucksound").GetComponent<AudioSource> ().Stop ();
	}

	public void step52()
	{
		// Resume lifts any pause on the camera's tweens before the new pan back to x -4.78 starts.
		iTween.Resume (GameObject.Find ("tk2dCamera"));
		iTween.MoveTo (GameObject.Find ("tk2dCamera"), iTween.Hash ("x", -4.78f, "y", 0f, "time", 3f, "speed", 3f, "easeType", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", gameObject));
		// Places the roller at its start position (-7.55, 0.69) for the next stage, and tints
		// rlayer opaque white so that it shows.
		GameObject.Find ("roller").transform.localPosition = new Vector3 (-7.55f, 0.69f, 0);
		GameObject.Find ("button1").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("rlayer").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 1f);
		// Invoke finds step61 by name after 4 seconds, so that method must keep this exact name.
		Invoke ("step61", 4f);
	}

	public void step61()
	{
		// Repeats the disable from step52 as button2 takes over.
		GameObject.Find ("button1").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("button2").GetComponent<tk2dButton> ().enabled = true;
		iTween.ScaleTo (GameObject.Find ("button2"), iTween.Hash ("x", 1.1f, "y", 1.1f, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "loopType", iTween.LoopType.pingPong));
	}

	public void button2()
	{
		iTween.MoveTo (GameObject.Find ("tk2dCamera"), iTween.Hash ("x", 4.79f, "y", 0f, "time", 3f, "speed", 3f, "easeType", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", gameObject));
		// Follows the same pattern as button1 with the roller and its wheels rt1 and rt2; the
		// roller's arrival calls step53.
		iTween.MoveTo (GameObject.Find ("roller"), iTween.Hash ("x", 13.365f, "y", 0.6165f, "time", 20f, "speed", 4f, "easeType", iTween.EaseType.linear, "oncomplete", "step53", "oncompletetarget", gameObject));
		iTween.RotateTo (GameObject.Find ("rt1"), iTween.Hash ("z", -1080f, "loopType", iTween.LoopType.loop, "speed", 360f, "easeType", iTween.EaseType.linear));
		iTween.RotateTo (GameObject.Find ("rt2"), iTween.Hash ("z", -1080f, "loopType", iTween.LoopType.loop, "speed", 360f, "easeType", iTween.EaseType.linear));
		GameObject.Find ("trucksound").GetComponent<AudioSource> ().Play ();

	}

	public void up2()
	{
		// Uses the same x 13 threshold as up1 to decide whether the camera pan is cut short.
		if (GameObject.Find ("roller").transform.localPosition.x < 13f) {
			iTween.Stop (GameObject.Find ("tk2dCamera"));
		}
		iTween.Stop (GameObject.Find ("roller"));
		iTween.Stop (GameObject.Find ("rt1"));
		iTween.Stop (GameObject.Find ("rt2"));
		GameObject.Find ("trucksound").GetComponent<AudioSource> ().Stop ();
	}

	public void step53()
	{
		iTween.MoveTo (GameObject.Find ("tk2dCamera"), iTween.Hash ("x", -4.78f, "y", 0f, "time", 3f, "speed", 3f, "easeType", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", gameObject));
		// Places the machine at its start position (-7.71, 0.4336), and tints player opaque white
		// so that it shows.
		GameObject.Find ("machine").transform.localPosition = new Vector3 (-7.71f, 0.4336f, 0);
		GameObject.Find ("button2").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("player").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 1f);
		Invoke ("step62", 4f);
	}

	public void step62()
	{
		// Clears button2 again as button3 takes over, the same way step61 handles button1.
		GameObject.Find ("button2").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("button3").GetComponent<tk2dButton> ().enabled = true;
		iTween.ScaleTo (GameObject.Find ("button3"), iTween.Hash ("x", 1.1f, "y", 1.1f, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "loopType", iTween.LoopType.pingPong));
	}

	public void button3()
	{
		iTween.MoveTo (GameObject.Find ("tk2dCamera"), iTween.Hash ("x", 4.79f, "y", 0f, "time", 3f, "speed", 3f, "easeType", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", gameObject));
		iTween.MoveTo (GameObject.Find ("machine"), iTween.Hash ("x", 13.365f, "y", 0.6165f, "time", 20f, "speed", 4f, "easeType", iTween.EaseType.linear, "oncomplete", "step54", "oncompletetarget", gameObject));
		// The machine's wheels are t1 and t2; up3 stops them along with the machine.
		iTween.RotateTo (GameObject.Find ("t1"), iTween.Hash ("z", -1080f, "loopType", iTween.LoopType.loop, "speed", 360f, "easeType", iTween.EaseType.linear));
		iTween.RotateTo (GameObject.Find ("t2"), iTween.Hash ("z", -1080f, "loopType", iTween.LoopType.loop, "speed", 360f, "easeType", iTween.EaseType.linear));
		GameObject.Find ("trucksound").GetComponent<AudioSource> ().Play ();
	}

	public void up3()
	{
		if (GameObject.Find ("machine").transform.localPosition.x < 13f) {
			iTween.Stop (GameObject.Find ("tk2dCamera"));
		}
		iTween.Stop (GameObject.Find ("machine"));
		iTween.Stop (GameObject.Find ("t1"));
		iTween.Stop (GameObject.Find ("t2"));
		GameObject.Find ("trucksound").GetComponent<AudioSource> ().Stop ();
	}

	public void step54()
	{
		Debug.Log ("final ");
		GameObject.Find ("button3").GetComponent<tk2dButton> ().enabled = false;
		// Clears the parent of all three buttons so that their slide to x 17 in buttonOut does not
		// move with their former parent.
		GameObject.Find ("button1").transform.parent = null;
		GameObject.Find ("button2").transform.parent = null;
		GameObject.Find ("button3").transform.parent = null;
		GameObject.Find ("trucksound").GetComponent<AudioSource> ().Stop ();
		// Invoke finds buttonOut by name after 1 second.
		Invoke ("buttonOut", 1f);

	}

	public void buttonOut()
	{
		// Only button1's tween names next as its oncomplete, so next runs once rather than three
		// times.
		iTween.MoveTo (GameObject.Find ("button1"), iTween.Hash ("x", 17f, "y", -2.08f, "time", 1f, "easeType", iTween.EaseType.easeOutBounce, "oncomplete", "next", "oncompletetarget", gameObject));
		iTween.MoveTo (GameObject.Find ("button2"), iTween.Hash ("x", 17f, "y", -2.08f, "time", 1f, "easeType", iTween.EaseType.easeOutBounce, "oncomplete", "", "oncompletetarget", gameObject));
		iTween.MoveTo (GameObject.Find ("button3"), iTween.Hash ("x", 17f, "y", -2.08f, "time", 1f, "easeType", iTween.EaseType.easeOutBounce, "oncomplete", "", "oncompletetarget", gameObject));
	}

	public void next()
	{
		// Plays nicesound and the particle effects, then drops next into place at (7.87, -1.94)
		// with a bounce and a looping scale pulse; unlike scene4, no ad is shown here.
		particles ();
		iTween.MoveTo (GameObject.Find ("next"), iTween.Hash ("x", 7.87f, "y", -1.94f, "time", 1f, "easeType", iTween.EaseType.easeOutBounce, "oncomplete", "", "oncompletetarget", gameObject));
		iTween.ScaleTo (GameObject.Find ("next"), iTween.Hash ("x", 1.1f, "y", 1.1f, "time", 0.5f, "easetype", iTween.EaseType.easeInBounce, "loopType", iTween.LoopType.pingPong));
	}

	void particles()
	{
		GameObject.Find ("nicesound").GetComponent<AudioSource> ().Play ();

		GameObject.Find ("pr1").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("pr2").GetComponent<ParticleSystem> ().Play ();
	}

	void play()
	{
		GameObject.Find ("click").GetComponent<AudioSource> ().Play ();
		// Plays the click sound and loads the scene at build index 6.
		Application.LoadLevel (6);
	}

	void ff1()
	{
		// Snaps fish1 back to (-11, -2.53) and restarts its path, which names ff1 again as its
		// oncomplete, so the fish loops for as long as the scene runs.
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
		// cd1 to cd4 each return one cloud to x -11 at the same height that Update gives it.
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

		// Landscape orientation is set again on every frame.
		Screen.orientation = ScreenOrientation.LandscapeLeft;
		// The comparison is exact, so this branch runs only on a frame where the mixer's local x
		// is exactly 13. It then pans the camera to x -4.78 with step52 as the oncomplete and
		// disables all three buttons. This gives a second route into step52, besides the mixer
		// tween's own oncomplete.
		if (GameObject.Find ("mixer").transform.localPosition.x == 13) {
			iTween.MoveTo (GameObject.Find ("tk2dCamera"), iTween.Hash ("x", -4.78f, "y", 0f, "time", 3f, "speed", 3f, "easeType", iTween.EaseType.linear, "oncomplete", "step52", "oncompletetarget", gameObject));
			GameObject.Find ("button1").GetComponent<tk2dButton> ().enabled = false;
			GameObject.Find ("button2").GetComponent<tk2dButton> ().enabled = false;
			GameObject.Find ("button3").GetComponent<tk2dButton> ().enabled = false;
		}
		// Works like the mixer check, but watches the roller and leads into step53.
		if (GameObject.Find ("roller").transform.localPosition.x == 13) {
			iTween.MoveTo (GameObject.Find ("tk2dCamera"), iTween.Hash ("x", -4.78f, "y", 0f, "time", 3f, "speed", 3f, "easeType", iTween.EaseType.linear, "oncomplete", "step53", "oncompletetarget", gameObject));
			GameObject.Find ("button1").GetComponent<tk2dButton> ().enabled = false;
			GameObject.Find ("button2").GetComponent<tk2dButton> ().enabled = false;
			GameObject.Find ("button3").GetComponent<tk2dButton> ().enabled = false;
		}
		// Works like the mixer check, but watches the machine and leads into step54.
		if (GameObject.Find ("machine").transform.localPosition.x == 13) {
			iTween.MoveTo (GameObject.Find ("tk2dCamera"), iTween.Hash ("x", -4.78f, "y", 0f, "time", 3f, "speed", 3f, "easeType", iTween.EaseType.linear, "oncomplete", "step54", "oncompletetarget", gameObject));
			GameObject.Find ("button1").GetComponent<tk2dButton> ().enabled = false;
			GameObject.Find ("button2").GetComponent<tk2dButton> ().enabled = false;
			GameObject.Find ("button3").GetComponent<tk2dButton> ().enabled = false;
		}


		// Each frame issues a new MoveTo for every cloud toward x 11 at its own height, and names
		// the matching cd method as its oncomplete.
		iTween.MoveTo (GameObject.Find ("cloud1"), iTween.Hash ("x", 11f, "y", 2.2f, "time", 30f, "speed", 0.3f, "easeType", iTween.EaseType.linear, "oncomplete", "cd1", "oncompletetarget", gameObject));
		iTween.MoveTo (GameObject.Find ("cloud2"), iTween.Hash ("x", 11f, "y", 2.09f, "time", 30f, "speed", 0.3f, "easeType", iTween.EaseType.linear, "oncomplete", "cd2", "oncompletetarget", gameObject));
		iTween.MoveTo (GameObject.Find ("cloud3"), iTween.Hash ("x", 11f, "y", 2.46f, "time", 30f, "speed", 0.3f, "easeType", iTween.EaseType.linear, "oncomplete", "cd3", "oncompletetarget", gameObject));
		iTween.MoveTo (GameObject.Find ("cloud4"), iTween.Hash ("x", 11f, "y", 2.2f, "time", 30f, "speed", 0.3f, "easeType", iTween.EaseType.linear, "oncomplete", "cd4", "oncompletetarget", gameObject));
	}
}
