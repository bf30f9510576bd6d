using UnityEngine;

public class rotationCam : MonoBehaviour {
	public float speed;
		// Use this for initialization
		void Start () {
	
		}
	
		// Update is called once per frame
		void Update () {
		// Turns only around Y. Speed is in degrees per second, so 90 makes a quarter turn each
		// second.
		transform.Rotate(0,speed * Time.deltaTime,0);
		}
	}
