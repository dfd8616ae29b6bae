/*
 * Outcome of every Modbus client call: a done flag plus a uint error code and a uint additional
 * info.
 */
namespace Arp.Io.ModbusClient.Services {

	using global::System;
	using global::System.Runtime.InteropServices;
	using global::System.Runtime.CompilerServices;

	[StructLayout ( LayoutKind.Sequential )]
	unsafe public partial struct ModbusClientResult
	{
		public bool ServiceDone;
		public uint ErrorCode;
		public uint AdditionalInfo;
	}
}
