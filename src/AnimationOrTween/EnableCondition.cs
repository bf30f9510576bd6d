namespace AnimationOrTween
{
	/// <summary>
	/// Enable condition.
	/// </summary>

	public enum EnableCondition
	{
		/// <summary>
		/// Implicit values 0, 1, 2. DoNothing is the default of an unset field.
		/// </summary>
		DoNothing,
		EnableThenPlay,
		IgnoreDisabledState,
	}
}
