/*
 * Five int readings followed by a ushort UpsHealthFlags bit set, in sequential layout, returned by
 * IUpsDiagnosisService.GetDiagnostics.
 */
namespace Arp.Hardware.Sensors.Services.Internal {

	using global::System;
	using global::System.Runtime.InteropServices;
	using global::Arp.Base.Rsc.Commons.Services;

	[Wbm]
	[StructLayout ( LayoutKind.Sequential )]
	unsafe public struct UpsDiagnostics
	{
		public int BufferVoltage;
		public int ChargeLevel;
		public int HealthLevel;
		public int Capacitance;
		public int ChargingVoltage;
		/// <summary>
		/// Several flags may be set at once.
		/// </summary>
		public UpsHealthFlags HealthFlags;
	}
}
