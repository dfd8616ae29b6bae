/*
 * One module for AddModules: API, module id, slot, a PlugExplicit flag and its
 * SubmoduleConfiguration array.
 */
namespace Arp.Io.ProfinetStack.Device.Services.Internal {

	using global::System;
	using global::System.Runtime.InteropServices;

	[StructLayout ( LayoutKind.Sequential )]
	unsafe public partial struct ModuleConfiguration
	{
		public uint API;
		public uint ModuleID;
		public ushort SlotNumber;
		public bool PlugExplicit;
		public SubmoduleConfiguration[] Submodules;
	}
}
