/*
 * Result of INvMemoryService.Initialize: a base address as RscPtr followed by a uint MaxSize, in
 * sequential order.
 */
namespace Arp.Hardware.NvMemory.Services.Internal {

	using global::System;
	using global::System.Runtime.InteropServices;
	using global::Arp.Base.Rsc.Commons.Services;

	[StructLayout ( LayoutKind.Sequential )]
	unsafe public struct NvMemoryData
	{
		public RscPtr BaseAddress;
		public uint MaxSize;
	}
}
