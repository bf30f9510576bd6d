/*
 * Declares three integer-backed enums; level types start counting at one, so CURRENT_AREA is 2.
 */
namespace ChartboostSDK
{
	public enum CBClickError : int
	{
		UriInvalid,
		UriUnrecognized,
		AgeGateFailure,
		Internal,
	}

	public enum CBLevelType : int
	{		
		HIGHEST_LEVEL_REACHED = 1,
		CURRENT_AREA,
		CHARACTER_LEVEL,
		OTHER_SEQUENTIAL,
		OTHER_NONSEQUENTIAL,
	}

	public enum CBStatusBarBehavior : int
	{
		Ignore,
		RespectButtons,
		Respect
	}
}
