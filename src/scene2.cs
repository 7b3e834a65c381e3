/*
 * Plays a scripted scene as one chain of steps, each started when the one before ends, by an
 * iTween oncomplete callback or by an Invoke delay. Both name the next method by string, so
 * renaming a step stops the chain with no compiler error. At each step that adds s2_Drag1 to
 * belcha and sets one GameManager flag, p1 through p8, the chain waits: nothing in this class
 * calls the next step after it. Loads bc and bc2 leave the cement pile and bs and bs2 leave the
 * sand pile for the truck. Then a man sprays water, a button drives the truck off, and a next
 * button appears.
 */
using UnityEngine;

public class scene2 : MonoBehaviour 
{
	/// <summary>
	/// Each object here is looked up by name on every use; GameObject.Find returns null for a
	/// missing or inactive object, and the following member access then throws.
	/// </summary>
	void Start ()
	{
		TsAdsManager.InitializeAdmobInterstitial();

		// Alpha 1 shows the cement pile and alpha 0 hides the sand pile; step12 swaps them for the
		// second half of the scene.
		GameObject.Find("cement").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
		GameObject.Find("sand").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
		step();
	}
	/// <summary>
	/// Brings trali in to x -6.61 over one second; its arrival calls step1.
	/// </summary>
	public void step ()
	{
		iTween.MoveTo(GameObject.Find ("trali"), iTween.Hash("x",-6.61f, "y",-2.1789f,"time",1f,"easeType",iTween.EaseType.linear,"oncomplete","step1","oncompletetarget",gameObject));
		// The -1080 degree target is three full turns, looped, so tyre keeps spinning until step1
		// pauses it.
		iTween.RotateTo(GameObject.Find ("tyre"),iTween.Hash("z",-1080.0f,"loopType",iTween.LoopType.loop,"speed",360.0f,"easeType",iTween.EaseType.linear));
	}
	public void step1 ()
	{
		// tyre is paused the moment trali arrives, so the wheel stops as the trolley stops.
		iTween.Pause(GameObject.Find ("tyre"));
		step2();
	}
	public void step2 ()
	{
		// belcha moves to its working spot (-7.0873, 0.5377); arriving calls step3. Every later
		// belcha return uses the same point.
		iTween.MoveTo(GameObject.Find ("belcha"), iTween.Hash("x",-7.0873f, "y",0.5377f,"time",1f,"easeType",iTween.EaseType.linear,"oncomplete","step3","oncompletetarget",gameObject));
		// This ping-pong pulse between the current scale and 1.1 has no end, so it runs on after
		// the move is over.
		iTween.ScaleTo(GameObject.Find ("belcha"),iTween.Hash("x",1.1f,"y",1.1f,"time",0.5f,"easetype",iTween.EaseType.easeInOutBounce,"loopType",iTween.LoopType.pingPong));
	}
	public void step3 ()
	{
		Debug.Log("belcha 1 drag");
		// The chain waits here; step4 runs only when something outside this class calls it after
		// the drag.
		GameObject.Find ("belcha").AddComponent<s2_Drag1>();
		// Each drag stop sets its own flag in order, p1 for the first up to p8 for the eighth.
		GameManager.Instance.p1 = true;
	}
	public void step4 ()
	{
		// bc is made visible as the first cement load taken from the pile.
		GameObject.Find("bc").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
		// The cement pile shrinks from 1 to 0.8 for the first load and to 0.6 in step8 for the
		// second.
		iTween.ScaleTo(GameObject.Find ("cement"),iTween.Hash("x",0.8f,"y",0.8f,"time",1.0f,"easetype",iTween.EaseType.linear,"loopType",iTween.LoopType.none));
		// The 1.5 second delay waits out the 1 second shrink before belcha comes back.
		Invoke("step41",1.5f);
	}
	public void step41 ()
	{
		iTween.MoveTo(GameObject.Find ("belcha"), iTween.Hash("x",-7.0873f, "y",0.5377f,"time",1f,"easeType",iTween.EaseType.linear,"oncomplete","step5","oncompletetarget",gameObject));
		iTween.ScaleTo(GameObject.Find ("belcha"),iTween.Hash("x",1.1f,"y",1.1f,"time",0.5f,"easetype",iTween.EaseType.easeInOutBounce,"loopType",iTween.LoopType.pingPong));
		// Resume restarts any paused iTween on belcha so its move and pulse can play again.
		iTween.Resume(GameObject.Find ("belcha"));
	}
	public void step5 ()
	{
		Debug.Log("belcha 2 drag");
		GameObject.Find ("belcha").AddComponent<s2_Drag1>();
		GameManager.Instance.p2 = true;
	}
	public void step6 ()
	{

		// Order 27 puts bc in front of sprites with a lower order while it flies to the truck.
		GameObject.Find ("bc").GetComponent<tk2dSprite>().SortingOrder = 27;
		// An empty oncomplete means this move ends the step on its own; the Invoke below goes on.
		iTween.MoveTo(GameObject.Find ("bc"),iTween.Hash("x",-4.39f,"y",0.3462f,"time",1f,"easeType",iTween.EaseType.linear,"oncomplete","","oncompletetarget",gameObject));
		iTween.ScaleTo(GameObject.Find ("bc"),iTween.Hash("x",0.5f,"y",0.5f,"time",.3f,"easetype",iTween.EaseType.linear));
		// 2160 degrees is six turns, starting after a 0.1 second delay and ending 1.1 seconds in.
		iTween.RotateTo(GameObject.Find ("bc"),iTween.Hash("z",2160.0f,"time",1f,"delay",0.1f,"easetype",iTween.EaseType.linear,"loopType",iTween.LoopType.none));

		// Parenting bc to truck makes it travel with the truck when button drives it off.
		GameObject.Find ("bc").transform.parent = GameObject.Find ("truck").transform;
		// step61 fires at 1.5 seconds, after the 1 second move and the 1.1 second spin have both
		// ended.
		Invoke("step61",1.5f);
	
	}
	public void step61 ()
	{
		// The load is hidden with alpha 0 rather than destroyed, so it stays under truck.
		GameObject.Find("bc").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
		iTween.MoveTo(GameObject.Find ("belcha"), iTween.Hash("x",-7.0873f, "y",0.5377f,"time",1f,"easeType",iTween.EaseType.linear,"oncomplete","step7","oncompletetarget",gameObject));
		iTween.ScaleTo(GameObject.Find ("belcha"),iTween.Hash("x",1.1f,"y",1.1f,"time",0.5f,"easetype",iTween.EaseType.easeInOutBounce,"loopType",iTween.LoopType.pingPong));
	}
	public void step7 ()
	{
		Debug.Log("belcha 3 drag");
		GameObject.Find ("belcha").AddComponent<s2_Drag1>();
		GameManager.Instance.p3 = true;
	}
	/// <summary>
	/// Second cement load: the same pattern as step4, using bc2.
	/// </summary>
	public void step8 ()
	{
		GameObject.Find("bc2").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
		iTween.ScaleTo(GameObject.Find ("cement"),iTween.Hash("x",0.6f,"y",0.6f,"time",1.0f,"easetype",iTween.EaseType.linear,"loopType",iTween.LoopType.none));
		Invoke("step81",1.5f);
	}
	public void step81 ()
	{
		iTween.MoveTo(GameObject.Find ("belcha"), iTween.Hash("x",-7.0873f, "y",0.5377f,"time",1f,"easeType",iTween.EaseType.linear,"oncomplete","step9","oncompletetarget",gameObject));
		iTween.ScaleTo(GameObject.Find ("belcha"),iTween.Hash("x",1.1f,"y",1.1f,"time",0.5f,"easetype",iTween.EaseType.easeInOutBounce,"loopType",iTween.LoopType.pingPong));
		iTween.Resume(GameObject.Find ("belcha"));
	}
	public void step9 ()
	{
		Debug.Log("belcha 4 drag");
		GameObject.Find ("belcha").AddComponent<s2_Drag1>();
		GameManager.Instance.p4 = true;
	}
	/// <summary>
	/// Same as step6 but for bc2, which is also parented to truck.
	/// </summary>
	public void step10 ()
	{

		GameObject.Find ("bc2").GetComponent<tk2dSprite>().SortingOrder = 27;
		
		iTween.MoveTo(GameObject.Find ("bc2"),iTween.Hash("x",-4.39f,"y",0.3462f,"time",1f,"easeType",iTween.EaseType.linear,"oncomplete","","oncompletetarget",gameObject));
		iTween.ScaleTo(GameObject.Find ("bc2"),iTween.Hash("x",0.5f,"y",0.5f,"time",.3f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find ("bc2"),iTween.Hash("z",2160.0f,"time",1f,"delay",0.1f,"easetype",iTween.EaseType.linear,"loopType",iTween.LoopType.none));

		GameObject.Find ("bc2").transform.parent = GameObject.Find ("truck").transform;
		Invoke("step101",1.5f);

	}
	public void step101 ()
	{
		GameObject.Find("bc2").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
		// belcha goes 4 units left to -11.0873, off its working spot, before trali leaves.
		iTween.MoveTo(GameObject.Find ("belcha"), iTween.Hash("x",-11.0873f, "y",0.5377f,"time",1f,"easeType",iTween.EaseType.linear,"oncomplete","step11","oncompletetarget",gameObject));
	}
	public void step11 ()
	{
		// trali backs out to x -11.845 while tyre spins the opposite way, +1080.
		iTween.MoveTo(GameObject.Find ("trali"), iTween.Hash("x",-11.845f, "y",-2.1789f,"time",1f,"easeType",iTween.EaseType.linear,"oncomplete","step12","oncompletetarget",gameObject));
		iTween.RotateTo(GameObject.Find ("tyre"),iTween.Hash("z",1080.0f,"loopType",iTween.LoopType.loop,"speed",360.0f,"easeType",iTween.EaseType.linear));
	}
	public void step12 ()
	{
		// Cement is hidden and sand shown while trali is away, then trali comes back for the sand
		// loads.
		GameObject.Find ("cement").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
		GameObject.Find("sand").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
		iTween.MoveTo(GameObject.Find ("trali"), iTween.Hash("x",-6.61f, "y",-2.1789f,"time",1f,"easeType",iTween.EaseType.linear,"oncomplete","step13","oncompletetarget",gameObject));
		iTween.RotateTo(GameObject.Find ("tyre"),iTween.Hash("z",-1080.0f,"loopType",iTween.LoopType.loop,"speed",360.0f,"easeType",iTween.EaseType.linear));
	}
	/// <summary>
	/// Same as step1: stops the wheel on arrival and sends belcha in again.
	/// </summary>
	public void step13 ()
	{
		iTween.Pause(GameObject.Find ("tyre"));
		step14();
		
	}
	public void step14 ()
	{
		iTween.MoveTo(GameObject.Find ("belcha"), iTween.Hash("x",-7.0873f, "y",0.5377f,"time",1f,"easeType",iTween.EaseType.linear,"oncomplete","step15","oncompletetarget",gameObject));
		iTween.ScaleTo(GameObject.Find ("belcha"),iTween.Hash("x",1.1f,"y",1.1f,"time",0.5f,"easetype",iTween.EaseType.easeInOutBounce,"loopType",iTween.LoopType.pingPong));
	}
	public void step15 ()
	{
		Debug.Log("belcha 5 drag");
		GameObject.Find ("belcha").AddComponent<s2_Drag1>();
		GameManager.Instance.p5 = true;
	}
	public void step16 ()
	{
		// The sand load bs is tinted (0.984, 0.8, 0.41) at full alpha instead of plain white.
		GameObject.Find("bs").GetComponent<tk2dSprite>().color = new Color(0.984f, 0.8f, 0.41f, 1);
		// Sand shrinks from 1 to 0.8 here and to 0.6 in step22, as the cement pile did.
		iTween.ScaleTo(GameObject.Find ("sand"),iTween.Hash("x",0.8f,"y",0.8f,"time",1.0f,"easetype",iTween.EaseType.linear,"loopType",iTween.LoopType.none));
		Invoke("step17",1.5f);
	}
	public void step17 ()
	{
		iTween.MoveTo(GameObject.Find ("belcha"), iTween.Hash("x",-7.0873f, "y",0.5377f,"time",1f,"easeType",iTween.EaseType.linear,"oncomplete","step18","oncompletetarget",gameObject));
		iTween.ScaleTo(GameObject.Find ("belcha"),iTween.Hash("x",1.1f,"y",1.1f,"time",0.5f,"easetype",iTween.EaseType.easeInOutBounce,"loopType",iTween.LoopType.pingPong));
		iTween.Resume(GameObject.Find ("belcha"));
	}
	public void step18 ()
	{
		Debug.Log("belcha 6 drag");
		GameObject.Find ("belcha").AddComponent<s2_Drag1>();
		GameManager.Instance.p6 = true;
	}
	/// <summary>
	/// First sand load goes into the truck, as in step6.
	/// </summary>
	public void step19 ()
	{
		GameObject.Find ("bs").GetComponent<tk2dSprite>().SortingOrder = 27;
		iTween.MoveTo(GameObject.Find ("bs"),iTween.Hash("x",-4.39f,"y",0.3462f,"time",1f,"easeType",iTween.EaseType.linear,"oncomplete","","oncompletetarget",gameObject));
		iTween.ScaleTo(GameObject.Find ("bs"),iTween.Hash("x",0.5f,"y",0.5f,"time",.3f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find ("bs"),iTween.Hash("z",2160.0f,"time",1f,"delay",0.1f,"easetype",iTween.EaseType.linear,"loopType",iTween.LoopType.none));
		
		GameObject.Find ("bs").transform.parent = GameObject.Find ("truck").transform;
		Invoke("step20",1.5f);
	}
	/// <summary>
	/// Hides bs and brings belcha back for the seventh drag.
	/// </summary>
	public void step20 ()
	{
		GameObject.Find("bs").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
		iTween.MoveTo(GameObject.Find ("belcha"), iTween.Hash("x",-7.0873f, "y",0.5377f,"time",1f,"easeType",iTween.EaseType.linear,"oncomplete","step21","oncompletetarget",gameObject));
		iTween.ScaleTo(GameObject.Find ("belcha"),iTween.Hash("x",1.1f,"y",1.1f,"time",0.5f,"easetype",iTween.EaseType.easeInOutBounce,"loopType",iTween.LoopType.pingPong));
	}
	public void step21 ()
	{
		Debug.Log("belcha 7 drag");
		GameObject.Find ("belcha").AddComponent<s2_Drag1>();
		GameManager.Instance.p7 = true;
	}
	/// <summary>
	/// Second sand load: bs2 tinted and the sand pile shrunk to 0.6.
	/// </summary>
	public void step22 ()
	{
		GameObject.Find("bs2").GetComponent<tk2dSprite>().color = new Color(0.984f, 0.8f, 0.41f, 1);
		iTween.ScaleTo(GameObject.Find ("sand"),iTween.Hash("x",0.6f,"y",0.6f,"time",1.0f,"easetype",iTween.EaseType.linear,"loopType",iTween.LoopType.none));
		Invoke("step23",1.5f);
	}
	public void step23 ()
	{
		iTween.MoveTo(GameObject.Find ("belcha"), iTween.Hash("x",-7.0873f, "y",0.5377f,"time",1f,"easeType",iTween.EaseType.linear,"oncomplete","step24","oncompletetarget",gameObject));
		iTween.ScaleTo(GameObject.Find ("belcha"),iTween.Hash("x",1.1f,"y",1.1f,"time",0.5f,"easetype",iTween.EaseType.easeInOutBounce,"loopType",iTween.LoopType.pingPong));
		iTween.Resume(GameObject.Find ("belcha"));
	}
	public void step24 ()
	{
		Debug.Log("belcha 8 drag");
		GameObject.Find ("belcha").AddComponent<s2_Drag1>();
		GameManager.Instance.p8 = true;
	}
	/// <summary>
	/// Last load, bs2, goes into the truck.
	/// </summary>
	public void step25 ()
	{
		GameObject.Find ("bs2").GetComponent<tk2dSprite>().SortingOrder = 27;
		
		iTween.MoveTo(GameObject.Find ("bs2"),iTween.Hash("x",-4.39f,"y",0.3462f,"time",1f,"easeType",iTween.EaseType.linear,"oncomplete","","oncompletetarget",gameObject));
		iTween.ScaleTo(GameObject.Find ("bs2"),iTween.Hash("x",0.5f,"y",0.5f,"time",.3f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find ("bs2"),iTween.Hash("z",2160.0f,"time",1f,"delay",0.1f,"easetype",iTween.EaseType.linear,"loopType",iTween.LoopType.none));
	
		GameObject.Find ("bs2").transform.parent = GameObject.Find ("truck").transform;
		Invoke("step26",1.5f);
		
	}
	/// <summary>
	/// Hides bs2 and sends belcha away to -11.0873, as step101 did.
	/// </summary>
	public void step26 ()
	{
		GameObject.Find("bs2").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
		iTween.MoveTo(GameObject.Find ("belcha"), iTween.Hash("x",-11.0873f, "y",0.5377f,"time",1f,"easeType",iTween.EaseType.linear,"oncomplete","step27","oncompletetarget",gameObject));
	}
	/// <summary>
	/// trali leaves for the last time; when it arrives, step28 starts the water part.
	/// </summary>
	public void step27 ()
	{
		iTween.MoveTo(GameObject.Find ("trali"), iTween.Hash("x",-11.845f, "y",-2.1789f,"time",1f,"easeType",iTween.EaseType.linear,"oncomplete","step28","oncompletetarget",gameObject));
		iTween.RotateTo(GameObject.Find ("tyre"),iTween.Hash("z",1080.0f,"loopType",iTween.LoopType.loop,"speed",360.0f,"easeType",iTween.EaseType.linear));
	}
	public void step28 ()
	{
		// man walks to (-8.3402, -0.7705); arriving starts the spray.
		iTween.MoveTo(GameObject.Find ("man"),iTween.Hash("x",-8.3402f,"y",-0.7705f,"time",1f,"easeType",iTween.EaseType.linear,"oncomplete","step29","oncompletetarget",gameObject));
	}

	public void step29 ()
	{
		// The drops1 particles and watersound play together for 5 seconds before step30 stops them
		// both.
		GameObject.Find ("drops1").GetComponent<ParticleSystem>().Play();
		GameObject.Find("watersound").GetComponent<AudioSource>().Play();
		Invoke("step30",5f);
	}
	public void step30 ()
	{
		GameObject.Find ("drops1").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("watersound").GetComponent<AudioSource>().Stop();
		// manMove waits one more second after the spray ends.
		Invoke("manMove",1f);
	}
	public void manMove()
	{
		// man walks off to x -14.845; arriving calls step31.
		iTween.MoveTo(GameObject.Find ("man"),iTween.Hash("x",-14.845f,"y",-0.7705f,"time",1f,"easeType",iTween.EaseType.linear,"oncomplete","step31","oncompletetarget",gameObject));

	}
	public void step31 ()
	{
		// The button slides to (2.762, -2.098); btnchild runs after the same 1 second.
		iTween.MoveTo(GameObject.Find ("button"),iTween.Hash("x",2.762f,"y",-2.098f,"time",1f,"easeType",iTween.EaseType.linear,"oncomplete","","oncompletetarget",gameObject));
		Invoke("btnchild",1f);
	}
	public void btnchild()
	{
		// The camera pans to x -1.25; when it arrives, btnchild2 puts the button under the camera.
		iTween.MoveTo (GameObject.Find ("tk2dCamera"),iTween.Hash("x",-1.25f,"y",0f,"time",1f,"speed",3f,"easeType",iTween.EaseType.linear, "oncomplete", "btnchild2", "oncompletetarget", gameObject));
		
		// The tk2dButton is enabled only here, so it cannot be pressed before the sequence reaches
		// this point.
		GameObject.Find ("button").GetComponent<tk2dButton>().enabled = true;
		iTween.ScaleTo (GameObject.Find ("button"),iTween.Hash ("x",1.1f,"y",1.1f,"time",.5f,"easetype",iTween.EaseType.easeOutElastic,"loopType",iTween.LoopType.pingPong));
	}
	public void btnchild2()
	{
		// As a child of tk2dCamera the button moves with the camera during the drive.
		GameObject.Find ("button").transform.parent = GameObject.Find ("tk2dCamera").transform;
	}
	/// <summary>
	/// Public and called from nowhere in this class: starts the camera pan to x 4.79 and the truck
	/// drive toward x 13.4.
	/// </summary>
	public void button()
	{
		GameObject.Find ("click").GetComponent<AudioSource>().Play();
		GameObject.Find ("trucksound").GetComponent<AudioSource>().Play();

		iTween.MoveTo (GameObject.Find ("tk2dCamera"),iTween.Hash("x",4.79f,"y",0f,"time",3f,"speed",3f,"easeType",iTween.EaseType.linear,"oncomplete","","oncompletetarget",gameObject));

		// The truck's arrival at x 13.4 calls step32; btnUp cuts this off if it runs first.
		iTween.MoveTo (GameObject.Find ("truck"),iTween.Hash("x",13.4f,"y",-1.3076f,"time",20f,"speed",3f,"easeType",iTween.EaseType.linear,"oncomplete","step32","oncompletetarget",gameObject));

		// Wheels t1 to t4 spin in looped -1080 degree turns until btnUp stops them.
		iTween.RotateTo(GameObject.Find ("t1"),iTween.Hash("z",-1080.0f,"loopType",iTween.LoopType.loop,"speed",360.0f,"easeType",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find ("t2"),iTween.Hash("z",-1080.0f,"loopType",iTween.LoopType.loop,"speed",360.0f,"easeType",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find ("t3"),iTween.Hash("z",-1080.0f,"loopType",iTween.LoopType.loop,"speed",360.0f,"easeType",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find ("t4"),iTween.Hash("z",-1080.0f,"loopType",iTween.LoopType.loop,"speed",360.0f,"easeType",iTween.EaseType.linear));
	}
	public void btnUp()
	{
		// iTween.Stop ends the camera, truck and wheel tweens where they are; calling button again
		// starts new tweens from those positions.
		iTween.Stop (GameObject.Find ("tk2dCamera"));
		iTween.Stop (GameObject.Find ("truck"));
		iTween.Stop (GameObject.Find ("t1"));
		iTween.Stop (GameObject.Find ("t2"));
		iTween.Stop (GameObject.Find ("t3"));
		iTween.Stop (GameObject.Find ("t4"));
		GameObject.Find ("trucksound").GetComponent<AudioSource>().Stop();

	}

	
	public void step32 ()
	{
		// The button moves to (12.5, -2.3413); arriving calls step33, which shows the next button.
		iTween.MoveTo(GameObject.Find ("button"),iTween.Hash("x",12.5f,"y",-2.3413f,"time",1f,"easeType",iTween.EaseType.linear,"oncomplete","step33","oncompletetarget",gameObject));
		GameObject.Find ("trucksound").GetComponent<AudioSource>().Stop();

	}
	public void step33 ()
	{
		next();
	}
	public void next ()
	{
		// Plays goodsound and the pr1 and pr2 particle bursts as next drops in.
		particles ();
		iTween.MoveTo(GameObject.Find ("next"),iTween.Hash("x",7.87f,"y",-1.94f,"time",1f,"easeType",iTween.EaseType.easeOutBounce,"oncomplete","","oncompletetarget",gameObject));

		// next bounces to (7.87, -1.94) and keeps pulsing up to scale 1.1 with no end.
		iTween.ScaleTo (GameObject.Find ("next"),iTween.Hash ("x",1.1f,"y",1.1f,"time",.5f,"easetype",iTween.EaseType.easeInBounce,"loopType",iTween.LoopType.pingPong));
	}
	
	void particles()
	{
		GameObject.Find ("goodsound").GetComponent<AudioSource>().Play();
		GameObject.Find ("pr1").GetComponent<ParticleSystem>().Play();
		GameObject.Find ("pr2").GetComponent<ParticleSystem>().Play();
	}
	void play()
	{
		GameObject.Find ("click").GetComponent<AudioSource>().Play();
		// Loads the scene at build index 3.
		Application.LoadLevel(3);
	}
	
	void Update () 
	{
		// The orientation is set again on every frame, so it stays LandscapeLeft.
		Screen.orientation=ScreenOrientation.LandscapeLeft;
	}
}
