/*
 * Runs the main menu. On start it plays the background audio and chains the entrance animations:
 * the title first, then the play button, then the rate button. Each step is triggered by an iTween
 * oncomplete callback that names the next method on this object. The play and rate buttons stay
 * disabled from step until step3 re-enables them, and again from the Escape popup until no closes
 * it. Update also keeps clouds and trucks crossing the scene, and their oncomplete handlers jump
 * each one back to its starting edge.
 */
using UnityEngine;

public class mainmenu : MonoBehaviour
{
   void Start()
	{
		Screen.fullScreen = false;
		// The scene must contain an object named bgsound with an AudioSource, or this lookup chain
		// fails.
		GameObject.Find("bgsound").GetComponent<AudioSource>().Play(); 
		step();
	}
	
	public void step()
	{
		// The oncomplete value names step1, which iTween calls on this gameObject when the
		// one-second bounce ends, so the buttons animate only after the title lands.
		iTween.MoveTo(GameObject.Find("text"), iTween.Hash("x",-0.7575f,"y",0.701f,"time",1f,"easeType",iTween.EaseType.easeOutBounce,"oncomplete","step1","oncompletetarget",gameObject));
		// The buttons are disabled before any animation finishes, so taps during the intro do
		// nothing until step3.
		GameObject.Find("play").GetComponent<tk2dButton>().enabled = false;
	    GameObject.Find("rate").GetComponent<tk2dButton>().enabled = false;
		
	}
	
	public void step1()
	{
		iTween.MoveTo(GameObject.Find("play"), iTween.Hash("x",1.6761f,"y",1.2374f,"time",1f,"easeType",iTween.EaseType.easeOutElastic,"oncomplete","step2","oncompletetarget",gameObject));
		// Scale and rotation use loop types, so they keep running after the move ends; the
		// pingPong scale swings between the original size and 1.1.
		iTween.ScaleTo(GameObject.Find("play"), iTween.Hash("x",1.1f,"y",1.1f,"time",0.5f,"easetype",iTween.EaseType.easeOutElastic,"loopType",iTween.LoopType.pingPong));
		iTween.RotateTo(GameObject.Find("play"), iTween.Hash("z",1080f,"time",5f,"delay",0.1f,"easetype",iTween.EaseType.easeOutElastic,"loopType",iTween.LoopType.loop));
	}
	
	public void step2()
	{
		// This follows the same pattern as step1, but with step3 as the callback, so input returns
		// only after the rate button arrives.
		iTween.MoveTo(GameObject.Find("rate"), iTween.Hash("x",-3.5368f,"y",-2.4206f,"time",1f,"easeType",iTween.EaseType.easeOutElastic,"oncomplete","step3","oncompletetarget",gameObject));
		iTween.ScaleTo(GameObject.Find("rate"), iTween.Hash("x",1.1f,"y",1.1f,"time",0.5f,"easetype",iTween.EaseType.easeOutElastic,"loopType",iTween.LoopType.pingPong));
		iTween.RotateTo(GameObject.Find("rate"), iTween.Hash("z",1080f,"time",5f,"delay",0.1f,"easetype",iTween.EaseType.easeOutElastic,"loopType",iTween.LoopType.loop));
	} 
	
	public void step3()
	{ 
	   // This is the last link of the intro chain, reached only when the rate button's move
	   // completes.
	   GameObject.Find("play").GetComponent<tk2dButton>().enabled = true;
	   GameObject.Find("rate").GetComponent<tk2dButton>().enabled = true; 
	}
	
	public void play()
	{ 
		GameObject.Find("click").GetComponent<AudioSource>().Play(); 
		// Build index 1 is the second scene in the build settings.
		Application.LoadLevel(1);
	}

	public void rate()
	{
		GameObject.Find("click").GetComponent<AudioSource>().Play();
		TsAdsManager.RateUs();
	}
	
	public void no() 
	{
		GameObject.Find("click").GetComponent<AudioSource>().Play();
		// The popup slides back to x 10.6, the reverse of the Escape handler's move to x 0.
		iTween.MoveTo(GameObject.Find("pop"), iTween.Hash("x",10.6f,"y",0f,"time",1.5f,"delay", 0.0f,"easetype",iTween.EaseType.easeOutElastic,"oncomplete",string.Empty,"oncompletetarget",gameObject));
		// This re-enables the buttons that the Escape handler disabled.
		GameObject.Find("play").GetComponent<tk2dButton>().enabled = true;
	    GameObject.Find("rate").GetComponent<tk2dButton>().enabled = true;
	}
	
	public void yes() 
	{
		GameObject.Find("click").GetComponent<AudioSource>().Play();
		Application.Quit();
	}
	
	void cd1()
	{  
       // The cloud jumps back to x -6.15, the mirror of its target x 6.15 in Update, with its own
       // y kept so it re-enters at the same height.
       GameObject.Find("cloud1").transform.localPosition = new Vector3(-6.15f,2.2781f,0);
	
	} 
	void cd2()
	{
       GameObject.Find("cloud2").transform.localPosition = new Vector3(-6.15f,2.5141f,0);
	
	} 
	void cd3()
	{
       GameObject.Find("cloud3").transform.localPosition = new Vector3(-6.15f,2.056f,0);
	
	} 
	void cd4()
	{
       GameObject.Find("cloud4").transform.localPosition = new Vector3(-6.15f,2.2338f,0);
	
	}  
	
	void td2()
	{
       GameObject.Find("truck2").transform.localPosition = new Vector3(-6.25f,-0.2698f,0);
	
	}
	
	/// <summary>
	/// truck1 travels toward x -6.26, so it resets to the right side at 6.01; truck2 goes the other
	/// way and resets to -6.25.
	/// </summary>
	void td1()
	{
       GameObject.Find("truck1").transform.localPosition = new Vector3(6.01f,-0.2643f,0);
	
	}
	
	void Update()
	{ 
	   // The landscape orientation is reapplied every frame.
	   Screen.orientation = ScreenOrientation.LandscapeLeft;
	   
	   if (Input.GetKeyUp(KeyCode.Escape))    
	   {
	   // On Android the back key arrives as Escape; the popup moves to the origin and the buttons
	   // lock until no is called.
	   iTween.MoveTo(GameObject.Find("pop"), iTween.Hash("x",0f,"y",0f,"time",1.5f,"delay", 0.0f,"easetype",iTween.EaseType.easeOutElastic,"oncomplete",string.Empty,"oncompletetarget",gameObject));
	   GameObject.Find("play").GetComponent<tk2dButton>().enabled = false;
	   GameObject.Find("rate").GetComponent<tk2dButton>().enabled = false;
	   }
		
	   // Each cloud moves right at a linear rate toward x 6.15 with its y unchanged, and its cd
	   // handler returns it to x -6.15.
	   iTween.MoveTo(GameObject.Find("cloud1"), iTween.Hash("x",6.15f,"y",2.2781f,"time",20f,"speed",0.4f,"easeType",iTween.EaseType.linear,"oncomplete","cd1","oncompletetarget",gameObject));
	   iTween.MoveTo(GameObject.Find("cloud2"), iTween.Hash("x",6.15f,"y",2.5141f,"time",20f,"speed",0.4f,"easeType",iTween.EaseType.linear,"oncomplete","cd2","oncompletetarget",gameObject));
	   iTween.MoveTo(GameObject.Find("cloud3"), iTween.Hash("x",6.15f,"y",2.056f,"time",20f,"speed",0.4f,"easeType",iTween.EaseType.linear,"oncomplete","cd3","oncompletetarget",gameObject));
	   iTween.MoveTo(GameObject.Find("cloud4"), iTween.Hash("x",6.15f,"y",2.2338f,"time",20f,"speed",0.4f,"easeType",iTween.EaseType.linear,"oncomplete","cd4","oncompletetarget",gameObject));
	    
	   iTween.MoveTo(GameObject.Find("truck1"), iTween.Hash("x",-6.26f,"y",-0.2643f,"time",10f,"speed",1f,"easeType",iTween.EaseType.linear,"oncomplete","td1","oncompletetarget",gameObject));
	   iTween.MoveTo(GameObject.Find("truck2"), iTween.Hash("x",6.26f,"y",-0.2698f,"time",10f,"speed",1f,"easeType",iTween.EaseType.linear,"oncomplete","td2","oncompletetarget",gameObject));
	   // t1 and t2 turn toward +1080 degrees and tt1 and tt2 toward -1080, both looping, so the
	   // two pairs spin in opposite directions.
	   iTween.RotateTo(GameObject.Find("t1"), iTween.Hash("z",1080f,"loopType",iTween.LoopType.loop,"speed",360f,"easeType",iTween.EaseType.linear)); 
	   iTween.RotateTo(GameObject.Find("t2"), iTween.Hash("z",1080f,"loopType",iTween.LoopType.loop,"speed",360f,"easeType",iTween.EaseType.linear)); 
	   
	   iTween.RotateTo(GameObject.Find("tt1"), iTween.Hash("z",-1080f,"loopType",iTween.LoopType.loop,"speed",360f,"easeType",iTween.EaseType.linear)); 
	   iTween.RotateTo(GameObject.Find("tt2"), iTween.Hash("z",-1080f,"loopType",iTween.LoopType.loop,"speed",360f,"easeType",iTween.EaseType.linear));
	}
}
