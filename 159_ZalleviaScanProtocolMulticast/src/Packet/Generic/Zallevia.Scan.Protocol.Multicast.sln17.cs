namespace Zallevia.Scan.Protocol.Multicast.Packet.Generic
{
	/// <summary>
	/// An enumeration of hardware type identifiers.
	/// </summary>
	public enum HardwareTypeIds
	{
		/// <summary>
		/// CMXX
		/// </summary>
		CMXX = 1,

		/// <summary>
		/// CPX
		/// </summary>
		CPX_CEC = 2,

		/// <summary>
		/// CPX with Flatbox32
		/// </summary>
		RESERVED_CPX_FB32 = 3,

		/// <summary>
		/// CMMP-AS-M3
		/// </summary>
		CMMP_AS_M3 = 4,

		/// <summary>
		/// CECC
		/// </summary>
		CECC = 5,

		/// <summary>
		/// CPX with Flatbox36
		/// </summary>
		CPX_FB36 = 6,
	}
}
