namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls
{
	/// <summary>
	/// The numeric values are ordered, so Incompatible &lt; Unknown &lt; Usable &lt; Optimal holds
	/// for comparisons.
	/// </summary>
	public enum ApplicabilityState
	{
		/// <summary>Value is not applicable. CMAX schouldn't be used with this value</summary>
		Incompatible = 0,
		/// <summary>Value is unknown. If the value is different from that of CMAX, it will not be writeable and only readable</summary>
		Unknown,
		/// <summary>Value can be use for a proper parameter range. If the value is not part of the range, it will be clamped to inbound</summary>
		Usable,
		/// <summary>Value is optimal and should be used. If the value is different from that of CMAX, a warning may be displayed</summary>
		Optimal
	}
}
