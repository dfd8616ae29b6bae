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
		Ranged,
		/// <summary>
		/// The value is shown and edited as it is (the drive plug-ins' name for Default).
		/// </summary>
		ReadWrite = Default,
		/// <summary>
		/// The value is shown and edited within its range (the drive plug-ins' name for Ranged).
		/// </summary>
		RangedReadWrite = Ranged,
		/// <summary>
		/// The value is shown as it is (the CMMP-AS pages' names for Default).
		/// </summary>
		FixedPoint = Default,
		Normal = Default,
		Minimal = Default,
		UnitOnly = Default
	}
}
