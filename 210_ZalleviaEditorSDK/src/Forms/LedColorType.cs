namespace Zallevia.EditorSDK.Forms
{
	/// <summary>
	/// Represents the possible led colors.
	/// </summary>
	[System.Serializable()]
	public enum LedColorType : byte
	{
		/// <summary>
		/// The red led.
		/// </summary>
		Red,
		/// <summary>
		/// The green led.
		/// </summary>
		Green,
		/// <summary>
		/// The yellow led.
		/// </summary>
		Yellow,
		/// <summary>
		/// The gray led.
		/// </summary>
		Gray,
		/// <summary>
		/// The orange led.
		/// </summary>
		Orange,
		/// <summary>
		/// The zallevia blue led.
		/// </summary>
		ZalleviaBlue,
		// Names the callers also use.
		GREEN = Green,
		YELLOW = Yellow
	}
}
