/*
 * Runs a four-stage drag-and-steer scene in which the player drags btn to move a helicopter, and
 * each stage then plays out as a chain of scripted tweens. GameManager.Instance.hc counts finished
 * stages from 0 to 4. It chooses the chain that check1 starts and the base collider that Update
 * enables. dosra chooses which pair of horizontal limits Update steers within, and it becomes 1
 * after the second stage, when the camera pans right. Each stage runs check1, then stand (and in
 * the first two stages, pipe) tweens, particles, a black scale, hc++ with a helicopter lift, and
 * finally a drag component re-added to btn. After hc reaches 4 the helicopter and gol leave, the
 * masks lift and the next button bounces in, while fish and clouds loop throughout.
 */
using UnityEngine;

/// <summary>
/// Every step is linked by method name, through iTween's oncomplete strings or Invoke, both sent to
/// this GameObject. Renaming a stepN method breaks whichever step names it, without a compile
/// error.
/// </summary>
public class scene3 : MonoBehaviour {
	//-------------------------------------------------------------------------
	// SETUP
	//-------------------------------------------------------------------------
	void Start () {
		
		// jahazsound plays for the whole scene and is stopped only in step30.
		GameObject.Find("jahazsound").GetComponent<AudioSource>().Play();

		// fish1's first pass takes 10 seconds. After that ff1 resets it and f1 repeats path1 in 12
		// seconds, so only this first lap is faster.
		iTween.MoveTo(GameObject.Find("fish1"),iTween.Hash("path",iTweenPath.GetPath("path1"), "time",10f,"easetype",iTween.EaseType.linear,"oncomplete","ff1",
		                                                   "oncompletetarget",gameObject));
		iTween.MoveTo(GameObject.Find("fish2"),iTween.Hash("path",iTweenPath.GetPath("path2"), "time",15f,"easetype",iTween.EaseType.linear,"oncomplete","ff2",
		                                                   "oncompletetarget",gameObject));
		// The first stage opens with btn draggable at once.
		step ();
	}


	/// <summary>
	/// Makes btn draggable and sets p1, the same three actions as step7, step15 and step22. Each
	/// stage start removes s3_Drag1 again, so btn carries it only while the player is steering.
	/// </summary>
	public void step()
	{
		
		Debug.Log ("Button drag");
		GameObject.Find ( "btn" ).AddComponent< s3_Drag1 >();
		GameManager.Instance.p1 = true;

	}


	/// <summary>
	/// Starts the stage chosen by hc. For example, once step6 has raised hc to 1, this call runs
	/// step8. For hc 4 or more, or a negative hc, no branch matches and the call does nothing, so
	/// further calls are ignored once all four stages are done.
	/// </summary>
	public void check1(){
				if(GameManager.Instance.hc == 0){
					step1();
				}
				else if (GameManager.Instance.hc == 1){
					step8();
				}
				else if(GameManager.Instance.hc == 2){
					step16();
				}
				else if(GameManager.Instance.hc == 3){
					step23();
				}
	}


	//-------------------------------------------------------------------------
	public void step1()
	{

		// Removing the drag and putting btn back at the origin matters to Update. At (0, 0) none
		// of the ±0.35 thresholds hold, so Update sends no steering tweens while the scripted ones
		// below run.
		Object.Destroy (GameObject.Find("btn").GetComponent <s3_Drag1>());
		GameObject.Find ( "btn" ).transform.localPosition = new Vector3(0, 0, 0);
		// Alpha 0 hides both arrows while the stage animates.
		GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		GameObject.Find ("Arrow2").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		
		// Snaps the helicopter to x -7.31 on y 0. The tween below targets that same point and
		// carries no callback.
		GameObject.Find ( "helicopter" ).transform.localPosition = new Vector3(-7.31f, 0, 0);
		
		iTween.MoveTo	  ( GameObject.Find("helicopter") , iTween.Hash("x", -7.31f,  "y" , 0f, "time",3f , "speed", 1f, "easeType", iTween.EaseType.linear
		                                                                ,"oncomplete",string.Empty ,"oncompletetarget",gameObject));
		// The stand's tween drives the chain, not the helicopter's: its completion calls step2.
		iTween.MoveTo	  ( GameObject.Find("stand1") , iTween.Hash("x", -6 , "y" , -2.1887f ,"time",3f , "speed", 1f, "easeType", iTween.EaseType.linear
		                                                                ,"oncomplete","step2" ,"oncompletetarget",gameObject));
	}
	

	
	//-------------------------------------------------------------------------
	public void step2()
	{
		
		// pipe1 and pipe2 are reused in the second stage (step9, step10) with new targets. The
		// third and fourth stages skip them and go from the stand straight to the particles.
		iTween.MoveTo ( GameObject.Find("pipe1") , iTween.Hash("x", -6.003 , "y" , -0.812f , "time",3f , "speed", 1f, "easeType", iTween.EaseType.linear
		                                                       ,"oncomplete","step3" ,"oncompletetarget",gameObject));
		
	}
	

	//-------------------------------------------------------------------------
	public void step3()
	{
		
		// Its completion leads to step4, which starts the particles.
		iTween.MoveTo ( GameObject.Find("pipe2") , iTween.Hash("x", -6.003 , "y" ,-0.872f  ,"time",3f , "speed", 1f, "easeType", iTween.EaseType.linear
		                                                       ,"oncomplete","step4" ,"oncompletetarget",gameObject));
		
	}
	
	//-------------------------------------------------------------------------
	public void step4()
	{

		// bajri keeps emitting until step6 stops it, about 0.5 + 2.3 = 2.8 seconds later.
		GameObject.Find("bajri").GetComponent <ParticleSystem >().Play ();

		// Invoke also resolves its target by name on this component.
		Invoke ( "step5" , 0.5f);
	
	}
	
	//-------------------------------------------------------------------------
	public void step5()
	{
		// black1 reaches full height over 2.5 seconds, but step6 is invoked after 2.3. The stage's
		// completion therefore overlaps the last 0.2 seconds of the scale.
		iTween.ScaleTo (GameObject.Find ("black1"), iTween.Hash ("y", 1f, "time", 2.5f, "easetype", iTween.EaseType.linear, "loopType", iTween.LoopType.none));
		Invoke("step6" , 2.3f);

	}

	//-------------------------------------------------------------------------
	public void step6()
	{

		// hc now reads 1, so check1 will next run step8 and Update enables base2 instead of base1.
		GameManager.Instance.hc++;
		Debug.Log ("Game Manager Value  =   "+GameManager.Instance.hc);


		GameObject.Find ( "tasksound" ).GetComponent <AudioSource >().Play ();
		GameObject.Find("bajri").GetComponent <ParticleSystem >().Stop ();

		// Lifts the helicopter off the stand. Its completion makes btn draggable again through
		// step7.
		iTween.MoveTo (GameObject.Find ("helicopter"), iTween.Hash ("x", -5.6343f, "y",1.3071f, "time",3f , "speed", 1f, "easeType", iTween.EaseType.linear
		                                                            ,"oncomplete","step7" ,"oncompletetarget",gameObject));
		
		// Arrow2 is shown for the next stage and hidden again by step8.
		GameObject.Find ( "Arrow2" ).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);

		// A higher order draws on top, so black1 (50) covers y1 (45), which covers stand1 (40).
		// Each later stage sets the same three values for its own set.
		GameObject.Find ( "stand1" ).GetComponent<tk2dSprite>().SortingOrder = 40;
		GameObject.Find ( "y1" ).GetComponent<tk2dSprite>().SortingOrder = 45;
		GameObject.Find ( "black1" ).GetComponent<tk2dSprite>().SortingOrder = 50;
	}
	

	
	//-------------------------------------------------------------------------
	public void step7(){

		Debug.Log ("Button drag");
		GameObject.Find ( "btn" ).AddComponent< s3_Drag1 >();
		GameManager.Instance.p1 = true;
	}
	
	//-------------------------------------------------------------------------
	public void step8(){
		
		// Same reset as step1, for the second stage. The helicopter is snapped to x -3.7397 and
		// the tween then moves it to -3.8024, about 0.063 to the left.
		Object.Destroy (GameObject.Find("btn").GetComponent <s3_Drag1>());
		GameObject.Find ( "btn" ).transform.localPosition = new Vector3(0, 0, 0);
		GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		GameObject.Find ("Arrow2").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);

		GameObject.Find ( "helicopter" ).transform.localPosition = new Vector3(-3.7397f, 0, 0);
		
		iTween.MoveTo	  ( GameObject.Find("helicopter") , iTween.Hash("x", -3.8024f,  "y" , 0f, "time",3f , "speed", 1f, "easeType", iTween.EaseType.linear
		                                                                ,"oncomplete",string.Empty ,"oncompletetarget",gameObject));
		// stand2's completion continues the chain at step9.
		iTween.MoveTo	  ( GameObject.Find("stand2") , iTween.Hash("x", -2.5,"y" , -2.1887f,"time",3f , "speed", 1f, "easeType", iTween.EaseType.linear
		                                                                ,"oncomplete","step9" ,"oncompletetarget",gameObject));
	}
	
	
	
	//-------------------------------------------------------------------------
	public void step9(){
		
		iTween.MoveTo ( GameObject.Find("pipe1") , iTween.Hash("x", -2.52 , "y" , -0.862f , "time",3f , "speed", 1f, "easeType", iTween.EaseType.linear
		                                                       ,"oncomplete","step10" ,"oncompletetarget",gameObject));
		
	}
	
	
	//-------------------------------------------------------------------------
	public void step10(){
		
		iTween.MoveTo ( GameObject.Find("pipe2") , iTween.Hash("x", -2.51 , "y" ,-0.919f  ,"time",3f , "speed", 1f, "easeType", iTween.EaseType.linear
		                                                       ,"oncomplete","step11" ,"oncompletetarget",gameObject));
		
	}
	
	//-------------------------------------------------------------------------
	public void step11()
	{
		
		// Same particle timing as step4: 0.5 seconds, then the black2 scale.
		GameObject.Find("bajri").GetComponent <ParticleSystem >().Play ();
		
		Invoke ( "step12" , 0.5f);
		
	}
	
	//-------------------------------------------------------------------------
	public void step12()
	{
		
		// As in step5, step13 begins 0.2 seconds before this 2.5-second scale ends.
		iTween.ScaleTo (GameObject.Find ("black2"), iTween.Hash ("y", 1f, "time", 2.5f, "easetype", iTween.EaseType.linear, "loopType", iTween.LoopType.none));
		Invoke("step13" , 2.3f);
		
	}
	
	//-------------------------------------------------------------------------
	public void step13()
	{
		
		// hc becomes 2, so the next check1 runs step16 and Update switches to base3.
		GameManager.Instance.hc++;
		Debug.Log ("Game Manager Value  =   "+GameManager.Instance.hc);
		

		GameObject.Find ( "tasksound" ).GetComponent <AudioSource >().Play ();
		GameObject.Find("bajri").GetComponent <ParticleSystem >().Stop ();
		
		
		// Same lift target as step6, but completion leads to step14's camera pan rather than
		// straight back to the drag.
		iTween.MoveTo (GameObject.Find ("helicopter"), iTween.Hash ("x", -5.6343f, "y",1.3071f, "time",3f , "speed", 1f, "easeType", iTween.EaseType.linear
		                                                            ,"oncomplete","step14" ,"oncompletetarget",gameObject));


		// dosra is raised only here. Update then switches to the x limits 2.4 and 6.05 for the
		// right-hand side and keeps them through the third and fourth stages, because dosra stays
		// 1.
		GameManager.Instance.dosra++;
		Debug.Log (" other side of Camera  =  "+GameManager.Instance.dosra);
		
		GameObject.Find ( "stand2" ).GetComponent<tk2dSprite>().SortingOrder = 40;
		GameObject.Find ( "y2" ).GetComponent<tk2dSprite>().SortingOrder = 45;
		GameObject.Find ( "black2" ).GetComponent<tk2dSprite>().SortingOrder = 50;

	}

	//-------------------------------------------------------------------------
	public void step14()
	{
		
		// Camera, helicopter and gol move together over the same 3-second setting. Only the
		// camera's tween carries a callback, so step15 waits for the pan.
		iTween.MoveTo  ( GameObject.Find("tk2dCamera") , iTween.Hash("x", 4.79f,  "y" , 0f, "time",3f , "speed", 3f, "easeType", iTween.EaseType.linear
		                                                            ,"oncomplete","step15" ,"oncompletetarget",gameObject));

		iTween.MoveTo  ( GameObject.Find("helicopter") , iTween.Hash("x", 4.11f,  "y" , 1.311f, "time",3f , "speed", 3f, "easeType", iTween.EaseType.linear
		                                                             ,"oncomplete",string.Empty ,"oncompletetarget",gameObject));
		
		iTween.MoveTo  ( GameObject.Find("gol") , iTween.Hash("x", 8.57f , "y" , -2.1651f, "time",3f , "speed", 3f, "easeType", iTween.EaseType.linear
		                                                      ,"oncomplete", string.Empty ,"oncompletetarget",gameObject));
	}	
	//-------------------------------------------------------------------------
	public void step15()
	{
		Debug.Log ("Button drag");
		GameObject.Find ( "btn" ).AddComponent< s3_Drag1 >();
		GameManager.Instance.p1 = true;

		// Arrow3 is shown for the third pit; step16 hides it, and nothing shows it again.
		GameObject.Find ( "Arrow3" ).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);

	}
	//-------------------------------------------------------------------------
	public void step16(){
		
		// The third stage hides Arrow3 where the first two stages hid Arrow2.
		Object.Destroy (GameObject.Find("btn").GetComponent <s3_Drag1>());
		GameObject.Find ( "btn" ).transform.localPosition = new Vector3(0, 0, 0);
		GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		GameObject.Find ("Arrow3").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		
		// Snapped to x 1.669; the tween then shifts the helicopter 0.02 to 1.689.
		GameObject.Find ( "helicopter" ).transform.localPosition = new Vector3(1.669f, 0, 0);
		
		iTween.MoveTo	  ( GameObject.Find("helicopter") , iTween.Hash("x", 1.689f,  "y" , 0f, "time",3f , "speed", 1f, "easeType", iTween.EaseType.linear
		                                                                ,"oncomplete",string.Empty ,"oncompletetarget",gameObject));
		// Completion jumps straight to step19, because this stage has no pipe steps.
		iTween.MoveTo	  ( GameObject.Find("stand3") , iTween.Hash("x", 2.99,"y" , -2.1887f,"time",3f , "speed", 1f, "easeType", iTween.EaseType.linear
		                                                                ,"oncomplete","step19" ,"oncompletetarget",gameObject));
	}
	
	
	
	//-------------------------------------------------------------------------
	public void step19()
	{
		
		// Same particle-then-scale timing as the earlier stages: 0.5 seconds, then 2.3.
		GameObject.Find("bajri").GetComponent <ParticleSystem >().Play ();
		
		Invoke ( "step20" , 0.5f);
		
	}
	
	//-------------------------------------------------------------------------
	public void step20()
	{
		
		iTween.ScaleTo (GameObject.Find ("black3"), iTween.Hash ("y", 1f, "time", 2.5f, "easetype", iTween.EaseType.linear, "loopType", iTween.LoopType.none));
		Invoke("step21" , 2.3f);
		
	}
	
	//-------------------------------------------------------------------------
	public void step21()
	{
		
		// hc becomes 3. dosra is left at 1, so Update keeps the right-side limits.
		GameManager.Instance.hc++;
		Debug.Log ("Game Manager Value  =   "+GameManager.Instance.hc);
		

		GameObject.Find ( "tasksound" ).GetComponent <AudioSource >().Play ();
		GameObject.Find("bajri").GetComponent <ParticleSystem >().Stop ();
		
		
		// The lift target (3.8928, 1.4502) is shared with step28.
		iTween.MoveTo (GameObject.Find ("helicopter"), iTween.Hash ("x", 3.8928f, "y",1.4502f, "time",3f , "speed", 1f, "easeType", iTween.EaseType.linear
		                                                            ,"oncomplete","step22" ,"oncompletetarget",gameObject));
		
		
		GameObject.Find ( "stand3" ).GetComponent<tk2dSprite>().SortingOrder = 40;
		GameObject.Find ( "y3" ).GetComponent<tk2dSprite>().SortingOrder = 45;
		GameObject.Find ( "black3" ).GetComponent<tk2dSprite>().SortingOrder = 50;
		
	}

	//-------------------------------------------------------------------------
	public void step22(){

		Debug.Log ("Button drag");
		GameObject.Find ( "btn" ).AddComponent< s3_Drag1 >();
		GameManager.Instance.p1 = true;
	}
	
	//-------------------------------------------------------------------------
	public void step23(){
		
		// Fourth-stage reset. Arrow3 is cleared again, and Arrow2 stays hidden from step8 onward.
		Object.Destroy (GameObject.Find("btn").GetComponent <s3_Drag1>());
		GameObject.Find ( "btn" ).transform.localPosition = new Vector3(0, 0, 0);
		GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		GameObject.Find ("Arrow3").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		
		GameObject.Find ( "helicopter" ).transform.localPosition = new Vector3(5.3738f, 0, 0);
		
		iTween.MoveTo	  ( GameObject.Find("helicopter") , iTween.Hash("x", 5.3938f,  "y" , 0f, "time",3f , "speed", 1f, "easeType", iTween.EaseType.linear
		                                                                ,"oncomplete",string.Empty ,"oncompletetarget",gameObject));
		// stand4's completion goes straight to step26, again with no pipe steps.
		iTween.MoveTo	  ( GameObject.Find("stand4") , iTween.Hash("x", 6.69,"y" , -2.1887f,"time",3f , "speed", 1f, "easeType", iTween.EaseType.linear
		                                                                ,"oncomplete","step26" ,"oncompletetarget",gameObject));
	}
	
	
	
	
	//-------------------------------------------------------------------------
	public void step26()
	{
		
		GameObject.Find("bajri").GetComponent <ParticleSystem >().Play ();
		
		Invoke ( "step27" , 0.5f);
		
	}
	
	//-------------------------------------------------------------------------
	public void step27()
	{
		
		// step28 starts 0.2 seconds before black4 finishes scaling.
		iTween.ScaleTo (GameObject.Find ("black4"), iTween.Hash ("y", 1f, "time", 2.5f, "easetype", iTween.EaseType.linear, "loopType", iTween.LoopType.none));
		Invoke("step28" , 2.3f);
		
	}
	
	//-------------------------------------------------------------------------
	public void step28()
	{
		
		// hc becomes 4, which is past every branch of check1 and of Update's collider block. The
		// colliders stay as they were last set for hc 3, with only base4 enabled.
		GameManager.Instance.hc++;
		Debug.Log ("Game Manager Value  =   "+GameManager.Instance.hc);
		

		GameObject.Find ( "tasksound" ).GetComponent <AudioSource >().Play ();
		GameObject.Find("bajri").GetComponent <ParticleSystem >().Stop ();
		
		
		// This lift leads to the exit in step29 instead of another drag.
		iTween.MoveTo (GameObject.Find ("helicopter"), iTween.Hash ("x", 3.8928f, "y",1.4502f, "time",3f , "speed", 1f, "easeType", iTween.EaseType.linear
		                                                            ,"oncomplete","step29" ,"oncompletetarget",gameObject));
		
		
		GameObject.Find ( "stand4" ).GetComponent<tk2dSprite>().SortingOrder = 40;
		GameObject.Find ( "y4" ).GetComponent<tk2dSprite>().SortingOrder = 45;
		GameObject.Find ( "black4" ).GetComponent<tk2dSprite>().SortingOrder = 50;
		
	}
	
	
	//-------------------------------------------------------------------------
	public void step29()
	{
		
		// Both exits take 0.5 seconds, and only gol's tween carries a callback, so step30 waits
		// for gol.
		iTween.MoveTo  ( GameObject.Find("helicopter") , iTween.Hash("x", 15.5f,  "y" , 1.45f, "time",0.5f , "speed", 20f, "easeType", iTween.EaseType.linear
		                                                             ,"oncomplete",string.Empty ,"oncompletetarget",gameObject));
		
		iTween.MoveTo  ( GameObject.Find("gol") , iTween.Hash("x", 13f , "y" , -2.16f, "time",0.5f , "speed", 20f, "easeType", iTween.EaseType.linear
		                                                      ,"oncomplete", "step30" ,"oncompletetarget",gameObject));
	}
	//-------------------------------------------------------------------------
	public void step30(){
		// Ending order: the engine sound stops, the masks lift, then the celebration and next
		// button appear.
		GameObject.Find ( "jahazsound" ).GetComponent <AudioSource >().Stop ();
		outMask ();
		next ();
	}
	//-------------------------------------------------------------------------
	public void next(){
		particles ();
		// next drops to (7.87, -1.68) with a bounce, while the scale below pulses it toward 1.1
		// and back with no end, because of pingPong.
		iTween.MoveTo (GameObject.Find ("next"), iTween.Hash ("x", 7.87f, "y", -1.68f, "time", 1f, "easeType", iTween.EaseType.easeOutBounce, "oncomplete", string.Empty,
		                                                      "oncompletetarget", gameObject));
				iTween.ScaleTo (GameObject.Find ("next"), iTween.Hash ("x", 1.1f, "y", 1.1f, "time",0.5f , "easetype", iTween.EaseType.easeInBounce, "loopType", iTween.LoopType.pingPong));
	
	}
	//-------------------------------------------------------------------------
	void particles()
	{
		// yeee's sound and both particle systems start together as the finishing reward.
		GameObject.Find ( "yeee" ).GetComponent <AudioSource >().Play ();
		GameObject.Find ( "pr1" ).GetComponent <ParticleSystem >().Play();
		GameObject.Find ( "pr2" ).GetComponent <ParticleSystem >().Play();
	}
	/// <summary>
	/// Resets both shared counters to 0 before loading scene index 4, so whatever reads hc and
	/// dosra afterwards, including this class if it is loaded again, starts at the first stage. It
	/// is private, so it can be reached only from inside this class or by message name.
	/// </summary>
	void play(){
		GameObject.Find ( "click" ).GetComponent <AudioSource >().Play ();
		GameManager.Instance.hc = 0;
		GameManager.Instance.dosra = 0;
				// LoadLevel takes a build index, here 4.
				Application.LoadLevel (4);
	}
	//-------------------------------------------------------------------------
	public void outMask()
	{
		// All four DepthMask objects slide to y 6 together in 0.3 seconds, with no callback.
		iTween.MoveTo 	(GameObject.Find("DepthMask1"),iTween.Hash("y",6f,"time",0.3f,"easeType", iTween.EaseType.easeOutBounce
		                                                           ,"oncomplete",string.Empty ,"oncompletetarget",gameObject));
		iTween.MoveTo 	(GameObject.Find("DepthMask2"),iTween.Hash("y",6f,"time",0.3f,"easeType", iTween.EaseType.easeOutBounce
		                                                           ,"oncomplete",string.Empty ,"oncompletetarget",gameObject));
		iTween.MoveTo 	(GameObject.Find("DepthMask3"),iTween.Hash("y",6f,"time",0.3f,"easeType", iTween.EaseType.easeOutBounce
		                                                           ,"oncomplete",string.Empty ,"oncompletetarget",gameObject));
		iTween.MoveTo 	(GameObject.Find("DepthMask4"),iTween.Hash("y",6f,"time",0.3f,"easeType", iTween.EaseType.easeOutBounce
		                                                           ,"oncomplete", string.Empty,"oncompletetarget",gameObject));
	}

	/// <summary>
	/// Loop for fish1: it is put back at x -11, and f1 restarts path1 with ff1 as its callback. The
	/// 12-second cycle has no end condition.
	/// </summary>
	void ff1()
	{
		GameObject.Find ("fish1").transform.localPosition = new Vector3(-11,-2.53f,0);
		f1 ();
	}
	void f1()
	{
		iTween.MoveTo(GameObject.Find("fish1"),iTween.Hash("path",iTweenPath.GetPath("path1"), "time",12f,"easetype",iTween.EaseType.linear,"oncomplete","ff1",
		                                                   "oncompletetarget",gameObject));
	}
	/// <summary>
	/// Mirror of ff1 for fish2: it starts again from x 11, and each lap of path2 takes 15 seconds.
	/// </summary>
	void ff2()
	{
		GameObject.Find ("fish2").transform.localPosition = new Vector3(11,-2.53f,0);
		f2 ();
	}
	void f2()
	{
		iTween.MoveTo(GameObject.Find("fish2"),iTween.Hash("path",iTweenPath.GetPath("path2"), "time",15f,"easetype",iTween.EaseType.linear,"oncomplete","ff2",
		                                                   "oncompletetarget",gameObject));
	}
	/// <summary>
	/// Callbacks for the cloud tweens in Update. Each sends its cloud back to x -11 at its own
	/// height so it can cross towards x 11 again.
	/// </summary>
	void cd1()
	{
		GameObject.Find ( "cloud1" ).transform.localPosition = new Vector3(-11,2.2f,0);
	}
	void cd2()
	{
		GameObject.Find ( "cloud2" ).transform.localPosition = new Vector3(-11,2.09f,0);
	}
	void cd3()
	{
		GameObject.Find ( "cloud3" ).transform.localPosition = new Vector3(-11,2.46f,0);
	}
	void cd4()
	{
		GameObject.Find ( "cloud4" ).transform.localPosition = new Vector3(-11,2.2f,0);
	}
	//-------------------------------------------------------------------------
	// UPDATE
	//-------------------------------------------------------------------------
	void Update () {

		// Orientation is reassigned to landscape on every frame.
		Screen.orientation=ScreenOrientation.LandscapeLeft;
		// Steering: when btn's local offset passes ±0.35 on an axis, the helicopter is sent toward
		// a fixed limit on that axis. Vertical checks come first, so a diagonal drag such as (0.5,
		// 0.5) only moves it up to y 1.3795. Inside the ±0.35 box nothing is sent, which is where
		// each stage start leaves btn.
		if(GameManager.Instance.dosra == 0){
				if(GameObject.Find("btn").transform.localPosition.y >= 0.35f){
					iTween.MoveTo (GameObject.Find ("helicopter"),iTween.Hash("y",1.3795f,"time",3f , "speed", 1f, "easeType", iTween.EaseType.linear
				                                                          ,"oncomplete",string.Empty ,"oncompletetarget",gameObject));
				}
				else if(GameObject.Find("btn").transform.localPosition.y <= -0.35f){
					iTween.MoveTo (GameObject.Find ("helicopter"),iTween.Hash("y",-0.86f,"time",3f , "speed", 1f, "easeType", iTween.EaseType.linear
					                                                          ,"oncomplete",string.Empty ,"oncompletetarget",gameObject));
				}
				else if(GameObject.Find("btn").transform.localPosition.x >= 0.35f){
					// On the left side the horizontal range runs from -7.87 to -2.6.
					iTween.MoveTo (GameObject.Find ("helicopter"),iTween.Hash("x",-2.6f,"time",3f , "speed", 1f, "easeType", iTween.EaseType.linear
					                                                          ,"oncomplete",string.Empty ,"oncompletetarget",gameObject));
				}
				else if(GameObject.Find("btn").transform.localPosition.x <= -0.35f){
					iTween.MoveTo (GameObject.Find ("helicopter"),iTween.Hash("x",-7.87f,"time",3f , "speed", 1f, "easeType", iTween.EaseType.linear
					                                                          ,"oncomplete",string.Empty ,"oncompletetarget",gameObject));
				}	
		}
		else if(GameManager.Instance.dosra == 1)
		{
			// With dosra at 1 the y limits are the same, and the x range becomes 2.4 to 6.05,
			// matching the camera after its pan.
			if(GameObject.Find("btn").transform.localPosition.y >= 0.35f){
				iTween.MoveTo (GameObject.Find ("helicopter"),iTween.Hash("y",1.3795f,"time",3f , "speed", 1f, "easeType", iTween.EaseType.linear
				                                                          ,"oncomplete",string.Empty ,"oncompletetarget",gameObject));
			}
			else if(GameObject.Find("btn").transform.localPosition.y <= -0.35f){
				iTween.MoveTo (GameObject.Find ("helicopter"),iTween.Hash("y",-0.86f,"time",3f , "speed", 1f, "easeType", iTween.EaseType.linear
				                                                          ,"oncomplete",string.Empty ,"oncompletetarget",gameObject));
			}
			else if(GameObject.Find("btn").transform.localPosition.x >= 0.35f){
				iTween.MoveTo (GameObject.Find ("helicopter"),iTween.Hash("x",6.05f,"time",3f , "speed", 1f, "easeType", iTween.EaseType.linear
				                                                          ,"oncomplete",string.Empty ,"oncompletetarget",gameObject));
			}
			else if(GameObject.Find("btn").transform.localPosition.x <= -0.35f){
				iTween.MoveTo (GameObject.Find ("helicopter"),iTween.Hash("x",2.4f,"time",3f , "speed", 1f, "easeType", iTween.EaseType.linear
				                                                          ,"oncomplete",string.Empty ,"oncompletetarget",gameObject));
			}	
		}

				// Only the base for the current stage has its collider on. For example, hc 0
				// enables base1 and hc 2 enables base3, while the other three are switched off.
				if(GameManager.Instance.hc == 0){
					GameObject.Find ("base1").GetComponent <BoxCollider >().enabled = true;
					GameObject.Find ("base2").GetComponent <BoxCollider >().enabled = false;
					GameObject.Find ("base3").GetComponent <BoxCollider >().enabled = false;
					GameObject.Find ("base4").GetComponent <BoxCollider >().enabled = false;
				}
				else if (GameManager.Instance.hc == 1){
					GameObject.Find ("base1").GetComponent <BoxCollider >().enabled = false;
					GameObject.Find ("base2").GetComponent <BoxCollider >().enabled = true;
					GameObject.Find ("base3").GetComponent <BoxCollider >().enabled = false;
					GameObject.Find ("base4").GetComponent <BoxCollider >().enabled = false;
				}
				else if(GameManager.Instance.hc == 2){
					GameObject.Find ("base1").GetComponent <BoxCollider >().enabled = false;
					GameObject.Find ("base2").GetComponent <BoxCollider >().enabled = false;
					GameObject.Find ("base3").GetComponent <BoxCollider >().enabled = true;
					GameObject.Find ("base4").GetComponent <BoxCollider >().enabled = false;
				}
				else if(GameManager.Instance.hc == 3){
					GameObject.Find ("base1").GetComponent <BoxCollider >().enabled = false;
					GameObject.Find ("base2").GetComponent <BoxCollider >().enabled = false;
					GameObject.Find ("base3").GetComponent <BoxCollider >().enabled = false;
					GameObject.Find ("base4").GetComponent <BoxCollider >().enabled = true;
				}		

		// Each cloud is tweened toward x 11 from a call made every frame. When a tween finishes,
		// cd1 to cd4 put that cloud back at x -11.
		iTween.MoveTo(GameObject.Find("cloud1"),iTween.Hash("x",11f,"y",2.2f,"time",30f,"speed",0.3f,"easeType", iTween.EaseType.linear,
		                                                    "oncomplete",	"cd1" ,"oncompletetarget",gameObject));
		iTween.MoveTo(GameObject.Find("cloud2"),iTween.Hash("x",11f,"y",2.09f,"time",30f,"speed",0.3f,"easeType", iTween.EaseType.linear,
		                                                    "oncomplete",	"cd2" ,"oncompletetarget",gameObject));
		iTween.MoveTo(GameObject.Find("cloud3"),iTween.Hash("x",11f,"y",2.46f,"time",30f,"speed",0.3f,"easeType", iTween.EaseType.linear,
		                                                    "oncomplete",	"cd3" ,"oncompletetarget",gameObject));
		iTween.MoveTo(GameObject.Find("cloud4"),iTween.Hash("x",11f,"y",2.2f,"time",30f,"speed",0.3f,"easeType", iTween.EaseType.linear,
		                                                    "oncomplete","cd4" ,"oncompletetarget",gameObject));
	}


}
