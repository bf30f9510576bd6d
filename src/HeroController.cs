using UnityEngine;

/// <summary>
/// The hero's level state. The level-start scripts reset these in Start, since statics outlive a
/// scene load.
/// </summary>
public class HeroController : MonoBehaviour {

	public static int carcount;
	public static bool islevelcomplete;
	public static bool isBomb;
}
