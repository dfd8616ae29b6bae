namespace Zallevia.EditorSDK.Forms
{
	
	/// <summary>
	/// Represents the allowed display modes.
	/// </summary>
	public enum DisplayMode
	{
		/// <summary>
		/// The default, pass through mode.
		/// </summary>
		Default,
		/// <summary>
		/// The ranged mode, display range (bounds) depending.
		/// </summary>
		Ranged
	}
}
