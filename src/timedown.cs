/*
 * Counts timeLeft down by one each second on screen. At zero it stops the count, hides text,
 * starts the repeating lvlfail and disables itself.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class timedown : MonoBehaviour {
     public Text countdownText;
	public int timeLeft = 60;
	public GameObject MainCameraa;
	public GameObject text;
		// Use this for initialization
		void Start () {
				StartCoroutine("LoseTime");   
		}
	 
		// Update is called once per frame
		void Update () {
				countdownText.text = " " + timeLeft;
				if(timeLeft<=0)
	{
			StopCoroutine("LoseTime");   
			StartCoroutine("lvlfail");
			text.SetActive(false);
			// Turning the script off stops Update so this block runs once, but coroutines it
			// started keep running.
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
	/// Loops forever, so Dia_TimesUp is called again every second.
	/// </summary>
	IEnumerator lvlfail()
	{ while(true)
		{ 
			yield return new WaitForSeconds(1.0f);
			MainCameraa.GetComponent<GameDialogs> ().Dia_TimesUp ();
		}
	}
	}
