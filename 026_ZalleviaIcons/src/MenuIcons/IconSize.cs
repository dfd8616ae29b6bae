namespace Zallevia.Icons.MenuIcons
{
	/// <summary>
	/// Defines the size of the requested icon.
	/// </summary>
	public enum IconSize
	{
		/// <summary>
		/// Smallest available icon.
		/// </summary>
		Small,
		/// <summary>
		/// Largest available icon.
		/// </summary>
		Large
	};
}
