namespace Zallevia.Scan.Protocol.Multicast.Packet.SBOx
{
	/// <summary>
	/// An enumeration of hardware type identifiers.
	/// </summary>
	public enum HardwareTypeIds
	{
		/// <summary>
		/// SBO-M
		/// </summary>
		SBO_M = 1,

		/// <summary>
		/// SBO-Q
		/// </summary>
		SBO_Q = 2,

		/// <summary>
		/// SBO-C
		/// </summary>
		SBO_C = 3,
	}
}
