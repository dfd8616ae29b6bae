/*
 * WriteRecord input: an AR id, a RecordAddress and the record bytes, mirroring ReadRequest with
 * Data in place of dataLength.
 */
namespace Arp.Io.ProfinetStack.Device.Services.Internal {

	using global::System;
	using global::System.Runtime.InteropServices;
	using global::Arp.Base.Rsc.Commons.Services;

	[StructLayout ( LayoutKind.Sequential )]
	unsafe public partial struct WriteRequest
	{
		public ushort ARID;
		public RecordAddress Address;
		[CppType ( "byte" )]
		public byte[] Data;
	}
}
