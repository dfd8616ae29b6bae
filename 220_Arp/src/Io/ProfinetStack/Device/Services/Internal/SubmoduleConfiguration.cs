/*
 * One submodule within ModuleConfiguration: a subslot, a uint id, ushort input and output lengths
 * of up to 65535, and an IMCarrier flag.
 */
namespace Arp.Io.ProfinetStack.Device.Services.Internal {

	using global::System;
	using global::System.Runtime.InteropServices;

	[StructLayout ( LayoutKind.Sequential )]
	unsafe public partial struct SubmoduleConfiguration
	{
		public ushort SubslotNumber;
		public uint SubmoduleID;
		public ushort InputDataLength;
		public ushort OutputDataLength;
		public bool IMCarrier;
	}
}
