using UnityEngine;


public class trafficstop : MonoBehaviour
	{
		
		
		
		// Use this for initialization
		void Start () {
		
		}
		
		// Update is called once per frame
		void Update () {
		
		}
		
	
	void OnCollisionEnter (Collision hit)
	{     
		// Matches the exact name "Hero Player". Disables the first CharterScript found on this
		// object or its parents.
		if (hit.collider.name == "Hero Player")
		{
			transform.gameObject.GetComponentInParent<CharterScript> ().enabled = false;
		}
	}
		}
