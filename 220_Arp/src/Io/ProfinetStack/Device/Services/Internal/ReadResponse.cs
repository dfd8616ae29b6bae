/*
 * ReadRecord output: the record bytes, a four-byte PNIOStatus and two ushort additional data
 * values.
 */
namespace Arp.Io.ProfinetStack.Device.Services.Internal {

	using global::System;
	using global::System.Runtime.InteropServices;
	using global::Arp.Base.Rsc.Commons.Services;

	[StructLayout ( LayoutKind.Sequential )]
	unsafe public partial struct ReadResponse
	{
		[CppType ( "byte" )]
		public byte[] Data;
		public PNIOStatus ErrorState;
		public ushort AddData1;
		public ushort AddData2;
	}
}
