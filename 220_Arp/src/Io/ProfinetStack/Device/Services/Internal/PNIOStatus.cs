namespace Arp.Io.ProfinetStack.Device.Services.Internal {

	using global::System;
	using global::System.Runtime.InteropServices;

	/// <summary>
	/// PROFINET IO: record data service response status
	/// </summary>
	[StructLayout ( LayoutKind.Sequential )]
	unsafe public partial struct PNIOStatus
	{
		/// <summary>
		/// Four status bytes, kept in this order.
		/// </summary>
		public byte ErrorCode;
		public byte ErrorDecode;
		public byte ErrorCode1;
		public byte ErrorCode2;
	}
}
