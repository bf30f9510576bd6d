using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// An object shown on the mini-map by its icon while isActive is true.
/// </summary>
public class MapMarker : MonoBehaviour {

	public bool isActive;
	public Image icon;
}
