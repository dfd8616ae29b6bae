namespace Zallevia.Scan.Protocol.Multicast.Packet
{
	/// <summary>
	/// Enumerates the available IP-address configurations.
	/// </summary>
	public enum IPAddressTypes
	{
		/// <summary>
		/// Entering static configuration mode.
		/// </summary>
		Static,

		/// <summary>
		/// Entering dynamic configuration mode.
		/// I.e. Requesting an IP-address by the use of DHCP protocol.
		/// </summary>
		Dynamic
	}
}
