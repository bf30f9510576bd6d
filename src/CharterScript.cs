using UnityEngine;

/// <summary>
/// Walks a character or a traffic car along its forward direction while enabled.
/// </summary>
public class CharterScript : MonoBehaviour {

	public float speed;

	void Update ()
	{
		transform.position = transform.position + transform.forward * (speed * Time.deltaTime);
	}
}
