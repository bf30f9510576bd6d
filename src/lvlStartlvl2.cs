/*
 * Plays a level intro camera move and then hands control to the player. Start resets the static
 * flags and starts the lvlstart coroutine. The coroutine snaps cameraCube to the pose of
 * cameracube2, sets cameramove, and activates the hero. Update then pulls cameraCube toward
 * heroCube3 every frame. After time seconds it starts the hero, shows the controls and hides the
 * intro characters.
 */
using UnityEngine;
using System.Collections;

public class lvlStartlvl2 : MonoBehaviour {
	
	public float speed = 10.0f;
	
	
	public GameObject mainCamera1;
	public GameObject mainCamera2;
	public GameObject hero;
	public GameObject joystick;
	public GameObject punchbtn;
	public GameObject kickbtn;
	public GameObject cameraCube;
	public GameObject cameracube2;
	public GameObject heroCube3;
	public GameObject Gangster1;
	public GameObject InnocentMurga;
	public GameObject innocentmurga2;

	public GameObject fake5;
	public GameObject fake6;

	public GameObject Enemy1;
	public GameObject Enemy2;
	public GameObject Enemy3;
	public GameObject Enemy4;
	public GameObject Enemy5;
	public GameObject Enemy6;
	public GameObject Enemy7;
	
	public float time;
	
	public  GameObject particlesPos;
	public  GameObject chunks2;
	public GameObject clone2;
	
	
	private float step;
	
	private static bool cameramove = false;
	private static bool particles;
	
	void Start ()
	
	{
		cameramove = false;
		// The coroutine is started by its string name, so renaming lvlstart breaks this silently.
		StartCoroutine ("lvlstart");
		particles = false;
	}

 
	
	void Update ()
	{
		
		
		
		
		
		
		
		step = speed * Time.deltaTime;
		
		if (cameramove) 
		
		{
			
			if (!particles)
				
			{
				particles = true;
			}
			
			// The move is at most step units per frame, for example 10 × 0.02 s = 0.2 units.
			// Nothing shown clears cameramove, so the cube keeps following heroCube3.
			cameraCube.transform.position = Vector3.MoveTowards (cameraCube.transform.position, heroCube3.transform.position, step);
			
			
		}

			}
	
	
	
	IEnumerator lvlstart() 
	{
		
		
		
		// A zero wait still yields until the next frame.
		yield return new WaitForSeconds (0);
		
		
	
	yield return new WaitForSeconds(0);
		cameraCube.transform.position = cameracube2.transform.position;
		cameraCube.transform.rotation = cameracube2.transform.rotation;
		cameraCube.gameObject.GetComponent<rotationCam>().enabled = false;
		
		
		
		cameramove = true;
		hero.SetActive (true);
		
	
		
		
		yield return new WaitForSeconds (0f);
		
		
		
		print ("camON");
		
		yield return new WaitForSeconds (time);
		
		
		
	mainCamera2.SendMessageUpwards ("f_herostart");
    hero.gameObject.GetComponent<RadarSystem>().enabled = true;
		
		
	
		joystick.SetActive (true);
		
		punchbtn.SetActive (true);
		kickbtn.SetActive (true);
		
		
		
		Gangster1.SetActive (false);
		InnocentMurga.SetActive (false);
		innocentmurga2.SetActive (false);

		fake5.SetActive (false);
		fake6.SetActive (false);

		
		
		// Build indices 7, 12 and 17 get no Enemy1; every other index activates it.
		if (Application.loadedLevel == 7 || Application.loadedLevel == 12 || Application.loadedLevel == 17)
		{  
		
			
		} 
		
		
		
		else 
		{
			Enemy1.SetActive (true);
			
		}
		
	}


}
