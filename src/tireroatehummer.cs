using UnityEngine;

public class tireroatehummer : MonoBehaviour {
		
		
		
		
		// Use this for initialization
		void Start () {
		
		}
		
		// Update is called once per frame
		void Update () {
				
				// Turns 5 degrees per frame around X with no deltaTime, so speed follows frame
				// rate: 60 fps gives 300 degrees per second.
				transform.Rotate(5.0f,0.0f,0.0f);
				
		}
}
