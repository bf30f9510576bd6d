using UnityEngine;

/// <summary>
/// The mini-map. Each frame it shows the icon of every active marker, placed from this object by
/// the marker's ground offset from the player times scale, and hides the icons of the others.
/// </summary>
public class MapCanvasController : MonoBehaviour {

	public Transform player;
	public MapMarker[] markers;
	public float scale = 1f;

	void Update ()
	{
		foreach (MapMarker marker in markers)
		{
			marker.icon.enabled = marker.isActive;
			if (marker.isActive)
			{
				Vector3 offset = marker.transform.position - player.position;
				marker.icon.transform.position = transform.position + new Vector3 (offset.x, offset.z, 0f) * scale;
			}
		}
	}
}
