/*
 * Record read input for ReadRecord: an AR id, a RecordAddress and a requested uint dataLength.
 */
namespace Arp.Io.ProfinetStack.Device.Services.Internal {

	using global::System;
	using global::System.Runtime.InteropServices;

	[StructLayout ( LayoutKind.Sequential )]
	unsafe public partial struct ReadRequest
	{
		public ushort ARID;
		public RecordAddress Address;
		public uint dataLength;
	}
}
