/*
 * Loads a story scene when the player clicks a collider. Each frame it casts a ray from the main
 * camera through the mouse position. On the first frame of a left click, it matches the name of
 * the hit collider.
 */
using UnityEngine;

public class lvlslct0 : MonoBehaviour {
	
	
	Ray ray;
	RaycastHit hit;
	
	
	
	void Start ()
	{
		
		
	}
	
	
	void Update () 
	{
		
		ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		if(Physics.Raycast(ray, out hit)) 
		{
			
			if(Input.GetMouseButtonDown(0))
			{
				
				Debug.Log(hit.collider.name);
				
				
				// Only the nearest collider hit is checked, and names must match exactly.
				if (hit.collider.name == "story1")
				{
					Application.LoadLevel (2);
				}
				
				
				if (hit.collider.name == "story2")
				{
					Application.LoadLevel (18);
				}
				
				if (hit.collider.name == "story3")
				{
					Application.LoadLevel (19);
				}
				
				
				
				
			}
			
			
		}
		
		
		
	}
	
	
	public GameObject story1;
	public GameObject story2;
	public GameObject story3;


}
