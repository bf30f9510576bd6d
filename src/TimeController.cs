using UnityEngine;

/// <summary>
/// The level timer that Btn_Play switches on: the timedown countdown, with the vehicle stage that
/// stopdestination sets.
/// </summary>
public class TimeController : timedown {

	public static int vehicletaken;
}
