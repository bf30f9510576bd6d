using UnityEngine;

/// <summary>
/// A wheel spinner: it turns its part each frame as tirerotate does, while enabled.
/// </summary>
public class fanrotate : tirerotate {
}
