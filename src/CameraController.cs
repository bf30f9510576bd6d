using UnityEngine;

/// <summary>
/// A camera rig that follows one target at an offset each frame. The scripts pick the target with
/// SendMessageUpwards: f_herostart, f_herofly, SetTar, SetTar3 and Dead.
/// </summary>
public class CameraController : MonoBehaviour {

	public GameObject hero;
	public GameObject tar;
	public GameObject tar3;
	public Vector3 groundOffset;
	public Vector3 flyOffset;

	private Transform target;
	private Vector3 offset;

	void Update ()
	{
		if (target != null)
		{
			transform.position = target.position + offset;
		}
	}

	void Follow (GameObject obj, Vector3 at)
	{
		target = obj.transform;
		offset = at;
	}

	void f_herostart ()
	{
		Follow (hero, groundOffset);
	}

	void f_herofly ()
	{
		Follow (hero, flyOffset);
	}

	void SetTar ()
	{
		Follow (tar, groundOffset);
	}

	void SetTar3 ()
	{
		Follow (tar3, groundOffset);
	}

	void Dead ()
	{
		target = null;
	}
}
