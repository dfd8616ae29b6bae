namespace Zallevia.Tool.Drives.UIBase.Helpers
{
    /// <summary>
    /// Adorner Order Critetia.
    /// </summary>
    public enum AdornerOrderCritetia
    {
		/// <summary>
		/// None
		/// </summary>
		None = 0,

		/// <summary>
		/// Dirty
		/// </summary>
		Dirty = 1,

		/// <summary>
		/// Warning
		/// </summary>
		Warning = 2,

		/// <summary>
		/// Error
		/// </summary>
		Error = 3
	}
}
