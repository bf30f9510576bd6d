/*
 * Pays the player for bumping vehicles found by collider name: Yellow, Hummer, Red, Bus or Racer.
 * Each such hit adds 10 to the saved myCash value and shows the cashincrement text. It then starts
 * a one-second coroutine that hides the text again. The pedestrian coroutines, Girl, Woman, Boy
 * and Man, wait five seconds, then turn the figure's CharterScript back on and cross-fade it to
 * walk.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class stopthings : MonoBehaviour
{

	public GameObject girl;
	public GameObject woman;
	public GameObject boy;
	public GameObject man;
	
	public GameObject caryellow;
	public GameObject hummer; 
	public GameObject redcar;	
	public GameObject bus;
	public GameObject racercar;
	public  TextMesh cashincrement;



	void Start(){
	


		}

	// Update is called once per frame
	void Update ()
	{
	
	
	}
	

	
	/// <summary>
	/// Unity raises this on each CharacterController move that touches a collider, so a lasting
	/// contact with a named vehicle can pay more than once.
	/// </summary>
	void OnControllerColliderHit (ControllerColliderHit hit) {
		if (hit.collider.name == "Yellow")
		{
			cashincrement.gameObject.SetActive(true);
			// GetInt returns 0 for a missing key, so the first hit stores 10. With 40 saved, the
			// hit stores 50.
			PlayerPrefs.SetInt ("myCash", PlayerPrefs.GetInt ("myCash") + 10);             
			// Each hit starts a fresh hide timer, and an earlier timer still running can hide the
			// text before a later hit's full second has passed.
			StartCoroutine("YellowAgain");
			
		}
		if (hit.collider.name == "Hummer")
		{
			cashincrement.gameObject.SetActive(true);
			PlayerPrefs.SetInt ("myCash", PlayerPrefs.GetInt ("myCash") + 10);             
			StartCoroutine("HummerAgain");

			
		}
		
		if (hit.collider.name == "Red")
		{
			cashincrement.gameObject.SetActive(true);
			PlayerPrefs.SetInt ("myCash", PlayerPrefs.GetInt ("myCash") + 10);             
			StartCoroutine("RedCarAgain");
			
		}
		
		if (hit.collider.name == "Bus")
		{
			cashincrement.gameObject.SetActive(true);
			PlayerPrefs.SetInt ("myCash", PlayerPrefs.GetInt ("myCash") + 10);             
			StartCoroutine("BusAgain");

			
		}
		if (hit.collider.name == "Racer")
		{
			cashincrement.gameObject.SetActive(true);
			PlayerPrefs.SetInt ("myCash", PlayerPrefs.GetInt ("myCash") + 10);             
			StartCoroutine("RacerCar");
			
		}
		
	}


	/// <summary>
	/// Five seconds after starting, restores the girl's CharterScript and blends her animation to
	/// walk; the next three coroutines do the same for their own figure.
	/// </summary>
	IEnumerator GirlAgain () {
		yield return new WaitForSeconds(5.0f);  
		girl.GetComponent<CharterScript>().enabled=true;
		girl.GetComponent<Animation>().CrossFade("walk");
	}
	
	IEnumerator WomanAgain () {
		yield return new WaitForSeconds(5.0f);  
		
		woman.GetComponent<CharterScript>().enabled=true;
		woman.GetComponent<Animation>().CrossFade("walk");
	}
	
	IEnumerator BoyAgain () {
		yield return new WaitForSeconds(5.0f);  
		
		boy.GetComponent<CharterScript>().enabled=true;
		boy.GetComponent<Animation>().CrossFade("walk");
	}
	
	IEnumerator ManAgain () {
		yield return new WaitForSeconds(5.0f);  
		
		man.GetComponent<CharterScript>().enabled=true;
		man.GetComponent<Animation>().CrossFade("walk");
	}

	
	/// <summary>
	/// Each car coroutine from here on only hides the cash text after one second of scaled time.
	/// </summary>
	IEnumerator YellowAgain () {
		yield return new WaitForSeconds(1.0f);  
		cashincrement.gameObject.SetActive(false);

	}
	
	IEnumerator RedCarAgain () {
		yield return new WaitForSeconds(1.0f);  
		cashincrement.gameObject.SetActive(false);
	}
	
	IEnumerator BusAgain () {
		yield return new WaitForSeconds(1.0f);  
		cashincrement.gameObject.SetActive(false);
	}

	IEnumerator HummerAgain () {
		yield return new WaitForSeconds(1.0f);  
		cashincrement.gameObject.SetActive(false);
	}

	IEnumerator RacerCar () {
		yield return new WaitForSeconds(1.0f);  
		cashincrement.gameObject.SetActive(false);
	}
}
