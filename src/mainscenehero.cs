/*
 * Pushes any object tagged things forward, with a force of 100, when the character controller hits
 * it.
 */
using UnityEngine;

public class mainscenehero : MonoBehaviour {
	
	void Start ()
	{
		
		
		
		
		
	}
	
	
	void Update () 
	{
		

	}


	void OnControllerColliderHit(ControllerColliderHit hit) 
	{
		if (hit.collider.tag == "things")
		{
			hit.transform.gameObject.GetComponent<Rigidbody>().AddForce(transform.forward * 100);

		}


	}


}
