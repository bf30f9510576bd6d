using UnityEngine;

/// <summary>
/// The car's level state, reset by the level-start scripts in Start.
/// </summary>
public class CarController : MonoBehaviour {

	public static int destinationcount;
}
