/*
 * Ends a vehicle level on contact. A failarea trigger spawns blast at cube and plays cube's sound.
 * It also hides the control Images and fails the level after three seconds. Hitting an armyman
 * plays its death, stops the fanrotate scripts on truck's first four children, freezes the
 * vehicle, hides the controls and destination, and fails. A failarea2 hit only hides the controls
 * and fails. A finaldesti hit freezes like armyman but succeeds after two seconds. Both outcomes
 * find the MainCamera-tagged object for the dialog and set timeScale to zero.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class tracktor: MonoBehaviour {
	public GameObject blast;
	public GameObject cube;
	public GameObject desti;
	public GameObject Ccontrol;
	public GameObject truck;

		// Use this for initialization
		void Start () {
		
		}
	
		// Update is called once per frame
		void Update () {
		
		}

	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.CompareTag ("failarea"))
		{
			// Each entry spawns a new copy of blast at cube's position and rotation; nothing here
			// removes it.
			Instantiate (blast, cube.transform.position, cube.transform.rotation);
			cube.GetComponent<AudioSource> ().enabled = true;
				// Hides the Images on Ccontrol children 0, 1, 2, 3 and 5; child 4 stays, and at
				// least six children are needed.
				Ccontrol.transform.GetChild(0).GetComponent<Image>().enabled = false;
				Ccontrol.transform.GetChild(1).GetComponent<Image>().enabled = false;
				Ccontrol.transform.GetChild(2).GetComponent<Image>().enabled = false;
				Ccontrol.transform.GetChild(3).GetComponent<Image>().enabled = false;
				Ccontrol.transform.GetChild(5).GetComponent<Image>().enabled = false;
				// Each entry starts another lvlfail, so repeated entries show the failure dialog
				// more than once.
				StartCoroutine ("lvlfail");

		}
		
	}
	void OnCollisionEnter(Collision other)
	{
		if (other.gameObject.CompareTag ("armyman")) {
			// Uses the Animator, unlike the legacy Animation used elsewhere, so the armyman needs
			// an Animator with a death state.
			other.gameObject.GetComponent<Animator>().Play("death");
			// truck must have at least four children, each carrying fanrotate.
			truck.transform.GetChild(0).GetComponent<fanrotate> ().enabled = false;
			truck.transform.GetChild(1).GetComponent<fanrotate> ().enabled = false;
			truck.transform.GetChild(2).GetComponent<fanrotate> ().enabled = false;
			truck.transform.GetChild(3).GetComponent<fanrotate> ().enabled = false;
			// Kinematic stops physics from moving the vehicle further after the hit.
			transform.gameObject.GetComponent<Rigidbody>().isKinematic=true;
			Ccontrol.transform.GetChild(0).GetComponent<Image>().enabled = false;
			Ccontrol.transform.GetChild(1).GetComponent<Image>().enabled = false;
			Ccontrol.transform.GetChild(2).GetComponent<Image>().enabled = false;
			Ccontrol.transform.GetChild(3).GetComponent<Image>().enabled = false;
			Ccontrol.transform.GetChild(5).GetComponent<Image>().enabled = false;
			desti.SetActive(false);
			StartCoroutine ("lvlfail");
		}
		// Unlike armyman, this neither freezes the vehicle nor hides the destination before
		// failing.
		if (other.gameObject.CompareTag ("failarea2")) {
			Ccontrol.transform.GetChild(0).GetComponent<Image>().enabled = false;
			Ccontrol.transform.GetChild(1).GetComponent<Image>().enabled = false;
			Ccontrol.transform.GetChild(2).GetComponent<Image>().enabled = false;
			Ccontrol.transform.GetChild(3).GetComponent<Image>().enabled = false;
			Ccontrol.transform.GetChild(5).GetComponent<Image>().enabled = false;
			StartCoroutine ("lvlfail");
		}

		// Freezes and hides exactly as the armyman branch does, but ends in success.
		if (other.gameObject.CompareTag ("finaldesti"))
		{
			truck.transform.GetChild(0).GetComponent<fanrotate> ().enabled = false;
			truck.transform.GetChild(1).GetComponent<fanrotate> ().enabled = false;
			truck.transform.GetChild(2).GetComponent<fanrotate> ().enabled = false;
			truck.transform.GetChild(3).GetComponent<fanrotate> ().enabled = false;
			transform.gameObject.GetComponent<Rigidbody>().isKinematic=true;
			Ccontrol.transform.GetChild(0).GetComponent<Image>().enabled = false;
			Ccontrol.transform.GetChild(1).GetComponent<Image>().enabled = false;
			Ccontrol.transform.GetChild(2).GetComponent<Image>().enabled = false;
			Ccontrol.transform.GetChild(3).GetComponent<Image>().enabled = false;
			Ccontrol.transform.GetChild(5).GetComponent<Image>().enabled = false;
			desti.SetActive(false);
			StartCoroutine ("lvlcmplt");
		}
	}
	IEnumerator lvlfail () {
		yield return new WaitForSeconds(3.0f);
		// Needs an active object tagged MainCamera that carries GameDialogs, found at the moment
		// the wait ends.
		GameObject.FindWithTag("MainCamera").GetComponent<GameDialogs> ().Dia_Failed ();
		// Zero time scale stops physics and any later WaitForSeconds, so nothing timed runs after
		// this.
		Time.timeScale = 0.0f;
	}
	IEnumerator lvlcmplt () {
		yield return new WaitForSeconds(2.0f);
		// Success comes a second sooner than failure: two seconds versus three.
		GameObject.FindWithTag("MainCamera").GetComponent<GameDialogs> ().Dia_Success ();
		Time.timeScale = 0.0f;
	}
}
