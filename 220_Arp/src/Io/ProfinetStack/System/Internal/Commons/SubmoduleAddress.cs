/*
 * Address of a submodule by uint API, ushort slot and ushort subslot, shared by the device
 * services.
 */
namespace Arp.Io.ProfinetStack.System.Internal.Commons {

	using global::System;
	using global::System.Runtime.InteropServices;
	using global::Arp.Base.Rsc.Commons.Services;

	[Ignore]
	[StructLayout ( LayoutKind.Sequential )]
	unsafe public partial struct SubmoduleAddress
	{
		public uint API;
		public ushort SlotNumber;
		public ushort SubslotNumber;
	}
}
