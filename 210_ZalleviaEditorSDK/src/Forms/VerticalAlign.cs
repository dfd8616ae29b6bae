namespace Zallevia.EditorSDK.Forms
{
	/// <summary>
	/// Represents vertical alignments.
	/// </summary>
	public enum VerticalAlign
	{
		/// <summary>
		/// The top alignment.
		/// </summary>
		Top,
		/// <summary>
		/// The middle alignment.
		/// </summary>
		Middle,
		/// <summary>
		/// The bottom alignment.
		/// </summary>
		Bottom
	}
}
