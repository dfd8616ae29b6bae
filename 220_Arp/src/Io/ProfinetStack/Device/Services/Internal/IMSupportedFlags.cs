/*
 * ushort flags: ProfileSpecific is bit 0 and IM4 is bit 4.
 */
namespace Arp.Io.ProfinetStack.Device.Services.Internal {

	using global::System;

	[Flags]
	public enum IMSupportedFlags : ushort
	{
		None = 0,
		ProfileSpecific = 1,
		IM4 = 16,
	}
}
