/*
 * Runs the closing scene: after a short delay the camera pans across, then particles and a sound
 * play, and the replay, home and rateUs buttons fly in one after another. Start begins the fish
 * loops and schedules cameraMove with Invoke. The camera tween's completion calls next11, the
 * replay tween calls move2, and the home tween calls move3, so the buttons always arrive in that
 * order. Update keeps cars, the t and tt objects, and clouds moving, and each car and cloud has
 * its own callback that resets it to the far left. home, replay and rateUs are public and each
 * plays the click sound first.
 */
using UnityEngine;

using UnityEngine.UI;

public class scene7 : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
		
		// This is the same fish loop as in scene6: fish1 takes 10 s for its first lap and 12 s for
		// each later one through ff1 and f1; fish2 always takes 15 s.
		iTween.MoveTo (GameObject.Find ("fish1"), iTween.Hash ("path", iTweenPath.GetPath ("path1"), "time", 10f, "easetype", iTween.EaseType.linear, "oncomplete", "ff1", "oncompletetarget", this.gameObject));
		iTween.MoveTo (GameObject.Find ("fish2"), iTween.Hash ("path", iTweenPath.GetPath ("path2"), "time", 15f, "easetype", iTween.EaseType.linear, "oncomplete", "ff2", "oncompletetarget", this.gameObject));
		
		// Invoke finds cameraMove by name after 1.5 s, so the method must keep that exact name.
		Invoke ("cameraMove", 1.5f);
		 

	}

	public void cameraMove ()
	{
		// next11 runs only after the camera reaches x 4.79, y 0.
		iTween.MoveTo (GameObject.Find ("tk2dCamera"), iTween.Hash ("x", 4.79f, "y", 0f, "time", 3f, "speed", 3f, "easeType", iTween.EaseType.linear, "oncomplete", "next11", "oncompletetarget", this.gameObject));
	}
	
	 

	public void next11 ()
	{ 
		// TsAdsManager.ShowChartboost is called before the particles and button animations start.
		TsAdsManager.ShowChartboost();
		particles ();
		 
		// When replay lands, move2 is sent, so home cannot start moving before replay arrives;
		// home's arrival then sends move3.
		iTween.MoveTo (GameObject.Find ("replay"), iTween.Hash ("x", 2.78f, "y", -2.26f, "time", 1f, "easeType", iTween.EaseType.easeOutBounce, "oncomplete", "move2", "oncompletetarget", this.gameObject));
		iTween.ScaleTo (GameObject.Find ("replay"), iTween.Hash ("x", 1.1f, "y", 1.1f, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "loopType", iTween.LoopType.pingPong));
		// A target of z 1080 is three full turns (1080 / 360). The loop type repeats the spin,
		// starting 0.1 s after the call.
		iTween.RotateTo (GameObject.Find ("replay"), iTween.Hash ("z", 1080f, "time", 4f, "delay", 0.1f, "easetype", iTween.EaseType.easeOutElastic, "loopType", iTween.LoopType.loop));
	}
	
	public void move2()
	{
		
		// home lands at x 4.78, 2 units right of replay at 2.78, on the same y of -2.26.
		iTween.MoveTo (GameObject.Find ("home"), iTween.Hash ("x", 4.78f, "y", -2.26f, "time", 1f, "easeType", iTween.EaseType.easeOutBounce, "oncomplete", "move3", "oncompletetarget", this.gameObject));
		iTween.ScaleTo (GameObject.Find ("home"), iTween.Hash ("x", 1.1f, "y", 1.1f, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "loopType", iTween.LoopType.pingPong));
		iTween.RotateTo (GameObject.Find ("home"), iTween.Hash ("z", 1080f, "time", 4f, "delay", 0.1f, "easetype", iTween.EaseType.easeOutElastic, "loopType", iTween.LoopType.loop));
	}

	public void move3()
	{
		
		// rateUs lands at x 6.78, continuing the 2-unit spacing. Its empty oncomplete ends the
		// chain here.
		iTween.MoveTo (GameObject.Find ("rateUs"), iTween.Hash ("x", 6.78f, "y", -2.26f, "time", 1f, "easeType", iTween.EaseType.easeOutBounce, "oncomplete", "", "oncompletetarget", this.gameObject));
		iTween.ScaleTo (GameObject.Find ("rateUs"), iTween.Hash ("x", 1.1f, "y", 1.1f, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "loopType", iTween.LoopType.pingPong));
		// rateUs spins toward -1080, opposite to replay and home.
		iTween.RotateTo (GameObject.Find ("rateUs"), iTween.Hash ("z", -1080f, "time", 4f, "delay", 0.1f, "easetype", iTween.EaseType.easeOutElastic, "loopType", iTween.LoopType.loop));
	}
	
	private void particles ()
	{
		GameObject.Find ("yeee").GetComponent<AudioSource> ().Play ();
	    GameObject.Find ("pr1").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("pr2").GetComponent<ParticleSystem> ().Play ();
	}
	
	public void  home ()
	{
		
		GameObject.Find ("click").GetComponent<AudioSource> ().Play ();
		// Goes to build index 0. replay uses index 1, so both depend on the scene order in the
		// build settings.
		Application.LoadLevel (0);
	}
	
	public void rateUs ()
	{
		GameObject.Find ("click").GetComponent<AudioSource> ().Play ();
		 // Unlike home and replay, this method stays in the scene and hands off to
		 // TsAdsManager.RateUs.
		 TsAdsManager.RateUs();
	}

	public void  replay ()
	{
		
		GameObject.Find ("click").GetComponent<AudioSource> ().Play ();
		Application.LoadLevel (1);
	}
	
	private void c1 ()
	{
		// Each car callback puts its car back at x -13, the far end from the x 13 target in
		// Update, so the cars wrap across the screen. car2 and car4 keep their own y of 0.0232.
		GameObject.Find ("car1").transform.localPosition = new Vector3 (-13, 0, 0);
	}

	private void c2 ()
	{
		GameObject.Find ("car2").transform.localPosition = new Vector3 (-13, 0.0232f, 0);
	}

	private void c3 ()
	{
		GameObject.Find ("car3").transform.localPosition = new Vector3 (-13, 0, 0);
	}

	private void c4 ()
	{
		GameObject.Find ("car4").transform.localPosition = new Vector3 (-13, 0.0232f, 0);
	}

	private void cd1 ()
	{
		// These cloud resets match scene6: x -11 at each cloud's own height.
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

	private void ff1 ()
	{
		// Puts fish1 back at x -11 so that f1 can restart it along path1.
		GameObject.Find ("fish1").transform.localPosition = new Vector3 (-11, -2.53f, 0);
		f1 ();
	}
	
	private void f1 ()
	{
		iTween.MoveTo (GameObject.Find ("fish1"), iTween.Hash ("path", iTweenPath.GetPath ("path1"), "time", 12f, "easetype", iTween.EaseType.linear, "oncomplete", "ff1", "oncompletetarget", this.gameObject));
	}

	private void ff2 ()
	{
		// fish2 restarts from x 11, on the side opposite fish1.
		GameObject.Find ("fish2").transform.localPosition = new Vector3 (11, -2.53f, 0);
		f2 ();
	}

	private void f2 ()
	{
		iTween.MoveTo (GameObject.Find ("fish2"), iTween.Hash ("path", iTweenPath.GetPath ("path2"), "time", 15f, "easetype", iTween.EaseType.linear, "oncomplete", "ff2", "oncompletetarget", this.gameObject));
	}
	
	
	// Update is called once per frame
	
	void Update ()
	{
		Screen.orientation = ScreenOrientation.LandscapeLeft;
		// Each car's target y equals its reset y in c1 to c4, so the cars only move along x; on
		// arrival, c1 to c4 are sent.
		iTween.MoveTo (GameObject.Find ("car1"), iTween.Hash ("x", 13f, "y", 0f, "time", 20f, "speed", 4f, "easeType", iTween.EaseType.linear, "oncomplete", "c1", "oncompletetarget", this.gameObject));
		iTween.MoveTo (GameObject.Find ("car2"), iTween.Hash ("x", 13f, "y", 0.0232f, "time", 20f, "speed", 4f, "easeType", iTween.EaseType.linear, "oncomplete", "c2", "oncompletetarget", this.gameObject));
		iTween.MoveTo (GameObject.Find ("car3"), iTween.Hash ("x", 13f, "y", 0f, "time", 20f, "speed", 4f, "easeType", iTween.EaseType.linear, "oncomplete", "c3", "oncompletetarget", this.gameObject));
		iTween.MoveTo (GameObject.Find ("car4"), iTween.Hash ("x", 13f, "y", 0.0232f, "time", 20f, "speed", 4f, "easeType", iTween.EaseType.linear, "oncomplete", "c4", "oncompletetarget", this.gameObject));
		// t1 to t4 and tt1 to tt4 all turn toward z -1080 on a loop. The rate is given by speed,
		// with no time set.
		iTween.RotateTo (GameObject.Find ("t1"), iTween.Hash ("z", -1080f, "loopType", iTween.LoopType.loop,"speed",360f, "easeType", iTween.EaseType.linear));
		iTween.RotateTo (GameObject.Find ("t2"), iTween.Hash ("z", -1080f, "loopType", iTween.LoopType.loop,"speed",360f, "easeType", iTween.EaseType.linear));
		iTween.RotateTo (GameObject.Find ("t3"), iTween.Hash ("z", -1080f, "loopType", iTween.LoopType.loop,"speed",360f, "easeType", iTween.EaseType.linear));
		iTween.RotateTo (GameObject.Find ("t4"), iTween.Hash ("z", -1080f, "loopType", iTween.LoopType.loop,"speed",360f, "easeType", iTween.EaseType.linear));
		iTween.RotateTo (GameObject.Find ("tt1"), iTween.Hash ("z", -1080f, "loopType", iTween.LoopType.loop,"speed",360f, "easeType", iTween.EaseType.linear));
		iTween.RotateTo (GameObject.Find ("tt2"), iTween.Hash ("z", -1080f, "loopType", iTween.LoopType.loop,"speed",360f, "easeType", iTween.EaseType.linear));
		iTween.RotateTo (GameObject.Find ("tt3"), iTween.Hash ("z", -1080f, "loopType", iTween.LoopType.loop,"speed",360f, "easeType", iTween.EaseType.linear));
		iTween.RotateTo (GameObject.Find ("tt4"), iTween.Hash ("z", -1080f, "loopType", iTween.LoopType.loop,"speed",360f, "easeType", iTween.EaseType.linear));

		// The clouds drift to x 11 and return through cd1 to cd4, the same as in scene6.
		iTween.MoveTo (GameObject.Find ("cloud1"), iTween.Hash ("x", 11f, "y", 2.2f, "time", 30f, "speed", 0.3f, "easeType", iTween.EaseType.linear, "oncomplete", "cd1", "oncompletetarget", this.gameObject));
		iTween.MoveTo (GameObject.Find ("cloud2"), iTween.Hash ("x", 11f, "y", 2.09f, "time", 30f, "speed", 0.3f, "easeType", iTween.EaseType.linear, "oncomplete", "cd2", "oncompletetarget", this.gameObject));
		iTween.MoveTo (GameObject.Find ("cloud3"), iTween.Hash ("x", 11f, "y", 2.46f, "time", 30f, "speed", 0.3f, "easeType", iTween.EaseType.linear, "oncomplete", "cd3", "oncompletetarget", this.gameObject));
		iTween.MoveTo (GameObject.Find ("cloud4"), iTween.Hash ("x", 11f, "y", 2.2f, "time", 30f, "speed", 0.3f, "easeType", iTween.EaseType.linear, "oncomplete", "cd4", "oncompletetarget", this.gameObject));
		
	}
	
	
}
