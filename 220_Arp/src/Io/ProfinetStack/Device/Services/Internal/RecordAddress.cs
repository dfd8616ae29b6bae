/*
 * Has the same API, slot and subslot fields as SubmoduleAddress, plus a ushort Index.
 */
namespace Arp.Io.ProfinetStack.Device.Services.Internal {

	using global::System;
	using global::System.Runtime.InteropServices;

	[StructLayout ( LayoutKind.Sequential )]
	unsafe public partial struct RecordAddress
	{
		public uint API;
		public ushort SlotNumber;
		public ushort SubslotNumber;
		public ushort Index;
	}
}
