/*
 * On every trigger entry this logs, puts the object named helicopter back at local (-7.31, 0, 0)
 * and calls check1 on scene3. When this object is named helicopter, the other collider's
 * BoxCollider is turned off unless the other is base1.
 */
using UnityEngine;

public class collider : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
	
	}

	void OnTriggerExit(Collider other)
	{
	}

	void OnTriggerStay(Collider other)
	{
	}
	
	void OnTriggerEnter (Collider other)
	{
		Debug.Log("helicopter collision debugg ");
		
		GameObject.Find("helicopter").transform.localPosition = new Vector3 (-7.31f, 0f, 0f);
		GameObject.Find("scene3").GetComponent<scene3>().check1();
		if(gameObject.name == "helicopter")
		{
			if(other.gameObject.name == "base1")
			{
				Debug.Log("collision base 1 and helicopter ");
				
			}
			else
			{
				other.GetComponent<BoxCollider>().enabled = false;
			}
		}
		
		
	}
	
	
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
