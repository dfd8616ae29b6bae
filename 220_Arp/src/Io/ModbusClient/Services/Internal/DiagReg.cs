/*
 * Thirteen uint diagnostic counters and values for one Modbus connection, filled by
 * IModbusClientDiagService.GetDiagInfo; sequential layout fixes their order.
 */
namespace Arp.Io.ModbusClient.Services.Internal {

	using global::System;
	using global::System.Runtime.InteropServices;

	[StructLayout ( LayoutKind.Sequential )]
	unsafe public partial struct DiagReg
	{
		public uint State;
		/// <summary>
		/// Held as a uint, not as a string.
		/// </summary>
		public uint IpAddress;
		public uint UnitId;
		public uint OfflineCnt;
		public uint ExceptionCnt;
		public uint ExceptionCode;
		public uint ExceptionFC;
		public uint ExceptionRegAddr;
		/// <summary>
		/// The average, minimum and maximum cycle times sit next to each other, followed by the
		/// actual one.
		/// </summary>
		public uint AvgNetCycleTime;
		public uint MinNetCycleTime;
		public uint MaxNetCycleTime;
		public uint ActualCycleTime;
		public uint AdditionalErr;
	}
}
