/*
 * Reacts to what the vehicle carrying this component touches. A trigger tagged Pizzadestination
 * ends the drive. The car, its camera and its controls go off. The on-foot player, the joystick
 * and the final destination come on, the player is placed at Targetcube, and the map marker passes
 * from the pizza stop to finalD. A trigger tagged walkers, walkers2, person, person2 or gard plays
 * a death animation, freezes the car and starts levelFeil, which opens the failure dialog three
 * seconds later.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class stopdestination : MonoBehaviour
{
	public GameObject Player;
	public GameObject Targetcube;
	public GameObject carControl;
	public GameObject MainCameraa;
	public GameObject PCameraa;
	public GameObject pizzacarCamera;
	public GameObject person;
	public GameObject pizzacar;
	public GameObject pizzadummy;
	public GameObject pizastopdestination;
	public GameObject joy;
	public GameObject finalD;
	public GameObject carCamera2;
	public GameObject gard;
	void Start ()
	{
	
	}

	
	public void Update ()
	{
	
	}

	void OnTriggerEnter( Collider other)
	{
				if (other.gameObject.tag == "Pizzadestination") {
						// Writes a static on TimeController, so the value is shared by every
						// script that reads it and outlives this object.
						TimeController.vehicletaken = 3;
						PCameraa.SetActive (true);
						// SendMessageUpwards calls SetTar on every script of PCameraa and of its
						// parents; with no receiver Unity logs an error.
						PCameraa.gameObject.SendMessageUpwards ("SetTar");
						pizzacar.SetActive (false);
						pizzadummy.SetActive (true);
						pizastopdestination.SetActive (false);
						pizzacarCamera.SetActive (false);
						carControl.SetActive (false);
						joy.SetActive (true);
						Player.SetActive (true);
						finalD.SetActive (true);
						// The player is moved after being activated, onto the spot Targetcube
						// marks.
						Player.transform.position = Targetcube.transform.position;
						// These two flags hand the map marker from the pizza stop to the final
						// destination.
						pizastopdestination.GetComponent<MapMarker> ().isActive = false;
						finalD.GetComponent<MapMarker> ().isActive = true;
	
				}

				// Here the struck object itself plays the death clip and loses its CharterScript.
				// The person, person2 and gard branches instead animate the fixed person or gard
				// field and only switch on the struck object's AudioSource.
				if (other.gameObject.tag == "walkers") {


			carCamera2.SendMessageUpwards("SetTar3");
						carControl.SetActive (false);
						other.gameObject.GetComponent<Animation> ().Play ("death");
						// The coroutine is started by name, so this string must match the method
						// levelFeil exactly.
						StartCoroutine ("levelFeil");	
			// A kinematic Rigidbody is no longer moved by forces or collisions, which holds the
			// car where it hit.
			transform.gameObject.GetComponent<Rigidbody>().isKinematic=true;
						other.gameObject.GetComponent<CharterScript> ().enabled = false;
						other.gameObject.GetComponent<AudioSource> ().enabled = true;
				}

				if (other.gameObject.tag == "person") {

						person.GetComponent<Animation> ().Play ("death");
			carCamera2.SendMessageUpwards("SetTar3");
						StartCoroutine ("levelFeil");
						carControl.SetActive (false);

			transform.gameObject.GetComponent<Rigidbody>().isKinematic=true;
						other.gameObject.GetComponent<AudioSource> ().enabled = true;
				}

				if (other.gameObject.tag == "person2") {
						person.GetComponent<Animation> ().Play ("death2");
			carCamera2.SendMessageUpwards("SetTar3");
						StartCoroutine ("levelFeil");
						carControl.SetActive (false);
			transform.gameObject.GetComponent<Rigidbody>().isKinematic=true;
			
						other.gameObject.GetComponent<AudioSource> ().enabled = true;
				}
				if (other.gameObject.tag == "gard") {
						gard.GetComponent<Animation> ().Play ("death2");
			carCamera2.SendMessageUpwards("SetTar3");
						StartCoroutine ("levelFeil");
						carControl.SetActive (false);
						transform.gameObject.GetComponent<Rigidbody>().isKinematic=true;
						
						other.gameObject.GetComponent<AudioSource> ().enabled = true;
				}
				if (other.gameObject.tag == "walkers2") {
						
						carControl.SetActive (false);
						other.gameObject.GetComponent<Animation> ().Play ("death2");
			carCamera2.SendMessageUpwards("SetTar3");
						StartCoroutine ("levelFeil");	
						transform.gameObject.GetComponent<Rigidbody>().isKinematic=true;
						other.gameObject.GetComponent<CharterScript> ().enabled = false;
						other.gameObject.GetComponent<AudioSource> ().enabled = true;
				}
	}

	void OnCollisionEnter( Collision other)
	{

		// Any object tagged traffic that the car physically hits has its CharterScript turned off,
		// so it must carry one.
		if (other.gameObject.CompareTag("traffic")) {

			other.gameObject.GetComponent<CharterScript>().enabled = false;
		}
	}

	IEnumerator levelFeil()
	{
		// WaitForSeconds counts scaled time, so the dialog waits for as long as Time.timeScale
		// stays zero.
		yield return new WaitForSeconds(3.0f);         
		MainCameraa.GetComponent<GameDialogs> ().Dia_Failed ();	
		Debug.Log("kill");
	}



}
