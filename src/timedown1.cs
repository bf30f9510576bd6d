/*
 * Runs the same one-second countdown as timedown, with a larger time-up scene at zero. It hides
 * boxes, the bomb, the player camera, the controls, the health display and the map, and switches
 * to carcam. It shows f1 to f5 with f1's sound, swaps g1 and g2 for g3 and g4, mutes c1 to c4 and
 * clears the destination marker. Then it disables itself. lvlfail then calls Dia_TimesUp every
 * three seconds.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class timedown1: MonoBehaviour {
	public Text countdownText;
	public int timeLeft = 60;
	public GameObject MainCameraa;
	public GameObject text;
	public GameObject f1;
	public GameObject f2;
	public GameObject f3;
	public GameObject f4;
	public GameObject f5;
	public GameObject pcam;
	public GameObject carcam;
	public GameObject btn;
	public GameObject Ccontrol;
	public GameObject joy;
	public GameObject map;
	public GameObject bomb;
	public GameObject phealth;
	public GameObject desti;
	public GameObject g1;
	public GameObject g2;
	public GameObject g3;
	public GameObject g4;
	public GameObject box;
	public GameObject box1;
	public GameObject c1;
	public GameObject c2;
	public GameObject c3;
	public GameObject c4;


	// Use this for initialization
	void Start () {
		StartCoroutine("LoseTime");   
	}
	
	// Update is called once per frame
	void Update () {
		// Prints a leading space, e.g. 42 shows as " 42".
		countdownText.text = " " + timeLeft;
		// Update runs each frame while LoseTime steps once a second, so this fires on the frame
		// timeLeft reaches 0.
		if(timeLeft<=0)
		{
			box.SetActive(false);
			box1.SetActive(false);
			bomb.SetActive (false);
			pcam.SetActive (false);
			carcam.SetActive (true);
			btn.SetActive (false);
			joy.SetActive (false);
			phealth.SetActive (false);
			
			// Hides the Image on children 0, 1, 2, 3 and 5, leaving child 4 visible. Ccontrol
			// needs at least six children, each with an Image.
			Ccontrol.transform.GetChild(0).GetComponent<Image>().enabled = false;
			Ccontrol.transform.GetChild(1).GetComponent<Image>().enabled = false;
			Ccontrol.transform.GetChild(2).GetComponent<Image>().enabled = false;
			Ccontrol.transform.GetChild(3).GetComponent<Image>().enabled = false;
			Ccontrol.transform.GetChild(5).GetComponent<Image>().enabled = false;
			
			map.SetActive (false);
			
			f1.SetActive(true);
			f2.SetActive(true);
			f3.SetActive(true);
			f4.SetActive(true);
			f5.SetActive(true);

			f1.gameObject.GetComponent<AudioSource>().enabled=true;
			// Stopping by name works only because LoseTime was started by name.
			StopCoroutine("LoseTime");   

			StartCoroutine("lvlfail");
			text.SetActive(false);
			desti.SetActive(false);
			desti.gameObject.GetComponent<MapMarker>().isActive=false;
			g1.SetActive(false);
			g2.SetActive(false);
			g3.SetActive(true);
			g4.SetActive(true);

			c1.gameObject.GetComponent<AudioSource>().enabled=false;
			c2.gameObject.GetComponent<AudioSource>().enabled=false;
			c3.gameObject.GetComponent<AudioSource>().enabled=false;
			c4.gameObject.GetComponent<AudioSource>().enabled=false;
			// Disabling keeps this block to one run; the lvlfail coroutine is unaffected.
			enabled = false;
	
		}
	}
	IEnumerator LoseTime()
	{ while(true)
		{ 
			yield return new WaitForSeconds(1);
			timeLeft--;
		}
	}
	
	/// <summary>
	/// Repeats without end, so the time-up dialog is called every three seconds.
	/// </summary>
	IEnumerator lvlfail()
	{ while(true)
		{ 
			yield return new WaitForSeconds(3.0f);
			MainCameraa.GetComponent<GameDialogs> ().Dia_TimesUp ();
		}
	}
}
