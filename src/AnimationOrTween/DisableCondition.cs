namespace AnimationOrTween
{
	/// <summary>
	/// Conditions to be met in order for the object to become disabled.
	/// </summary>

	public enum DisableCondition
	{
		/// <summary>
		/// Uses the same -1 and 1 as Direction for the reverse and forward cases. 0 means stay
		/// enabled.
		/// </summary>
		DisableAfterReverse = -1,
		DoNotDisable = 0,
		DisableAfterForward = 1,
	}
}
