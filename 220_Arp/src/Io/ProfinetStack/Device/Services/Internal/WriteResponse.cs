/*
 * WriteRecord output: ReadResponse without Data, meaning a PNIOStatus and two ushort additional
 * values.
 */
namespace Arp.Io.ProfinetStack.Device.Services.Internal {

	using global::System;
	using global::System.Runtime.InteropServices;

	[StructLayout ( LayoutKind.Sequential )]
	unsafe public partial struct WriteResponse
	{
		public PNIOStatus ErrorState;
		public ushort AddData1;
		public ushort AddData2;
	}
}
