using UnityEngine;

public class tirerotate : MonoBehaviour {
		
		
		
		
		// Use this for initialization
		void Start () {

				}
		
		// Update is called once per frame
		void Update () {
				
				// Turns 5 degrees per frame around Z with no deltaTime, so 30 fps gives 150
				// degrees per second.
				transform.Rotate(0f,0.0f,5.0f);

				}


		}
