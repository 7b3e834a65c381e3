/*
 * Shows an AdMob interstitial through the ads manager, then pans the camera. When the pan
 * completes, it starts two particle systems and brings in a pulsing next button; play loads build
 * index 2.
 */
using UnityEngine;


public class scene1 : MonoBehaviour
{
	   void Start()
	   { 
         
         TsAdsManager.ShowAdmobInterstitial(); 
         step(); 
         
	   }
	   
	   public void step()
	   { 
	      // The oncomplete callback calls next on this object once the camera reaches x 4.79.
	      iTween.MoveTo(GameObject.Find("tk2dCamera"), iTween.Hash("x",4.79f,"y",0f,"time",3f,"speed",3f,"easeType",iTween.EaseType.linear,"oncomplete","next","oncompletetarget",gameObject));
	   }
	   
	   public void next()
	   { 
	      particles();
          iTween.MoveTo(GameObject.Find("next"), iTween.Hash("x",7.059f,"y",-1.94f,"time",1f,"easeType",iTween.EaseType.easeOutBounce,"oncomplete",string.Empty,"oncompletetarget",gameObject));
		  // The pingPong loop makes the next button pulse between its original size and 1.1
		  // without end.
		  iTween.ScaleTo(GameObject.Find("next"), iTween.Hash("x",1.1f,"y",1.1f,"time",0.5f,"easetype",iTween.EaseType.easeInBounce,"loopType",iTween.LoopType.pingPong));
	   }
	   
	   void particles()
	   {
	      GameObject.Find("pr1").GetComponent<ParticleSystem>().Play();
	      GameObject.Find("pr2").GetComponent<ParticleSystem>().Play();
	   }
	   
	   void play()
	   {  
	      GameObject.Find("click").GetComponent<AudioSource>().Play();
	      Application.LoadLevel(2);
	   }
	   
	   void Update()
	   {
	      // The landscape orientation is reapplied every frame.
	      Screen.orientation = ScreenOrientation.LandscapeLeft;
	   }
}
