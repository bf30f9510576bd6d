using UnityEngine;

/// <summary>
/// The hero's radar: the mini-map's marker display, placed around the hero.
/// </summary>
public class RadarSystem : MapCanvasController {
}
