/*
 * Switches a character between flying and landed according to its height. At y 715 or above, every
 * frame sends f_herofly and sets fly. Below it, the fly button shows and the second joystick
 * hides. The idle blend and f_herostart run once per landing. flybtnFun lifts the character ten
 * units into flying controls. Touching person1 swaps it for person2 and reveals the destination,
 * and entering destination opens the success dialog and stops time.
 */
using UnityEngine;
using System.Collections;

public class supermanFlying : MonoBehaviour
{
		public GameObject joystick1;
		public GameObject joystick2;
		public GameObject flybtn;
		public GameObject mainCamera1;
		public GameObject mainCamera2;
		public GameObject person1;
		public GameObject person2;
		public GameObject destination;
	
		/// <summary>
		/// Public and static, so every instance shares one flag that other scripts can read; Start
		/// resets it to false.
		/// </summary>
		public static bool fly = false;
		private static bool landed;

		void Start ()
		{	
				fly = false;
				landed = false;
		 
		}

		void  Update ()
		{
				// The boundary counts as flying: y 715 flies, 714.9 lands.
				if (transform.position.y >= 715) {
						mainCamera2.SendMessageUpwards ("f_herofly");
						print ("up");
						fly = true;
						landed = false;
				} else {
			print ("down");
						// These run every frame below the threshold, not only once on landing.
						flybtn.SetActive(true);
						joystick2.SetActive(false);
						// landed latches, so the idle blend and f_herostart run once per landing
						// instead of every frame.
						if (!landed) {
								transform.GetComponent<Animation>().CrossFade ("idle");
								mainCamera2.SendMessageUpwards ("f_herostart");
								landed = true;
						}
						fly = false;

				}
		}

	public void flybtnFun()
	{
		transform.GetComponent<Animation>().CrossFade ("flying");
		// Lifts the transform by exactly ten units; from y 700 that reaches 710, still below the
		// 715 flying line.
		transform.position = new Vector3 (transform.position.x,transform.position.y+10f,transform.position.z);
		joystick2.SetActive (true);
		flybtn.SetActive (false);
		}
	   void OnControllerColliderHit (ControllerColliderHit hit)
		{
					if (hit.collider.name == "person1") {
							person1.SetActive (false);
							person2.SetActive (true);
							destination.SetActive (true);
					}
			}

		 void  OnTriggerEnter ( Collider  col ){
		// Compares the name of the entered collider's game object, not its tag.
		if (col.GetComponent<Collider>().name == "destination") {
						StartCoroutine ("lvlComlete");
				}
		}
	IEnumerator lvlComlete () {
		
		yield return new WaitForSeconds(1.0f);
		mainCamera1.gameObject.GetComponent<GameDialogs> ().Dia_Success ();
		// Time stops after the dialog is shown, since the one-second wait above runs on scaled
		// time.
		Time.timeScale = 0.0f;

	}


}
