/*
 * Total and free partition sizes as two ulong fields, returned by GetPartitionData.
 */
namespace Arp.Hardware.ResourceMonitor.Services.Internal {

	using global::System;
	using global::System.Runtime.InteropServices;

	[StructLayout ( LayoutKind.Sequential )]
	unsafe public struct PartitionData
	{
		public ulong TotalSize;
		public ulong FreeSize;
	}
}
