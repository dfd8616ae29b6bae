/*
 * Interface kind stored as a uint, with None as the zero default.
 */
namespace Arp.Hardware.Nim.Services.Internal {

	using global::System;

	public enum NetworkInterfaceType : uint
	{
		None = 0,
		Stmmac = 1,
		I210 = 2,
		I225 = 3,
		RTL8211E = 4,
	}
}
