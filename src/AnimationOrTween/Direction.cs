namespace AnimationOrTween
{
	/// <summary>
	/// Direction: Animation plays forward, reverse, or toggles based on its current state.
	/// </summary>

	public enum Direction
	{
		/// <summary>
		/// Reverse and Forward are negatives of each other, so negating one gives the other. Toggle
		/// is 0.
		/// </summary>
		Reverse = -1,
		Toggle = 0,
		Forward = 1,
	}
}
