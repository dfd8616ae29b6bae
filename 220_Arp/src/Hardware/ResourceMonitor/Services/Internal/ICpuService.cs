/*
 * Per-core CPU load service: CalculateCpuLoadsPercent returns nothing, so loads reach callers only
 * through GetCpuLoadPercent, one uint core index per call.
 */
namespace Arp.Hardware.ResourceMonitor.Services.Internal {

	using global::System;
	using global::Arp.Base.Rsc.Commons.Services;

	[RscService ( "Arp" )]
	unsafe public interface ICpuService
	{
		[RscMethod ( 1 )]
		void CalculateCpuLoadsPercent ( );
		[RscMethod ( 2 )]
		uint GetCoresCount ( );
		/// <summary>
		/// The load comes back as a byte percentage.
		/// </summary>
		[RscMethod ( 3 )]
		byte GetCpuLoadPercent ( uint coreIdx );
	}
}
