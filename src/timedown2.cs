/*
 * Counts timeLeft down once a second. At zero it ends the level. The player camera, buttons,
 * health, map and the Images on Ccontrol children 0-3 and 5 go off. The girl plays death, g4 comes
 * on with its sound, c1 to c4 are muted and the destination marker is cleared. vediocam shows the
 * scene for two seconds through lvlend. lvlfail calls Dia_TimesUp every two seconds. The script
 * then disables itself.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class timedown2: MonoBehaviour {
	public Text countdownText;
	public int timeLeft = 60;
	public GameObject MainCameraa;
	public GameObject text;
	public GameObject pcam;
	public GameObject btn;
	public GameObject Ccontrol;
	public GameObject joy;
	public GameObject map;
	public GameObject phealth;
	public GameObject desti;

	public GameObject g4 ;
	public GameObject c1;
	public GameObject c2;
	public GameObject c3;
	public GameObject c4;
	public GameObject vediocam;
	public GameObject girl;
	// Use this for initialization
	void Start () {
		StartCoroutine("LoseTime");   
	}
	
	// Update is called once per frame
	void Update () {
		countdownText.text = " " + timeLeft;
		// Checked each frame, so the ending starts on the first frame timeLeft is 0 or less.
		if(timeLeft<=0)
		{
			pcam.SetActive (false);
			btn.SetActive (false);
			joy.SetActive (false);
			phealth.SetActive (false);
			
			// Ccontrol must have at least six children with Images; child 4 is left as it is.
			Ccontrol.transform.GetChild(0).GetComponent<Image>().enabled = false;
			Ccontrol.transform.GetChild(1).GetComponent<Image>().enabled = false;
			Ccontrol.transform.GetChild(2).GetComponent<Image>().enabled = false;
			Ccontrol.transform.GetChild(3).GetComponent<Image>().enabled = false;
			Ccontrol.transform.GetChild(5).GetComponent<Image>().enabled = false;
			
			map.SetActive (false);
		
			StopCoroutine("LoseTime");   
			
			StartCoroutine("lvlfail");
			// Both coroutines wait two seconds, so the first time-up dialog and vediocam turning
			// off happen together.
			StartCoroutine("lvlend");
			text.SetActive(false);
			desti.SetActive(false);
			desti.gameObject.GetComponent<MapMarker>().isActive=false;
			g4.SetActive(true);

			vediocam.SetActive(true);

			// Plays the clip on the girl's legacy Animation component.
			girl.GetComponent<Animation>().Play("death");
			g4.GetComponent<AudioSource>().enabled=true;
			c1.gameObject.GetComponent<AudioSource>().enabled=false;
			c2.gameObject.GetComponent<AudioSource>().enabled=false;
			c3.gameObject.GetComponent<AudioSource>().enabled=false;
			c4.gameObject.GetComponent<AudioSource>().enabled=false;
			// Turning the script off keeps this block to a single run while both coroutines
			// continue.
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
	
	IEnumerator lvlfail()
	{ while(true)
		{ 
			yield return new WaitForSeconds(2.0f);

			MainCameraa.GetComponent<GameDialogs> ().Dia_TimesUp ();
		}
	}

	/// <summary>
	/// Once the girl's death has played, the video camera goes off again.
	/// </summary>
	IEnumerator lvlend()
	{
		// Same delay as lvlfail's first wait.
		yield return new WaitForSeconds(2.0f);
		vediocam.SetActive(false);
	}
}
