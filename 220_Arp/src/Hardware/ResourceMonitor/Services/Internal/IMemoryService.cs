/*
 * Returns two memory-use figures, each as a byte percentage, through two calls that take no
 * parameters.
 */
namespace Arp.Hardware.ResourceMonitor.Services.Internal {

	using global::System;
	using global::Arp.Base.Rsc.Commons.Services;

	[RscService ( "Arp" )]
	unsafe public interface IMemoryService
	{
		[RscMethod ( 1 )]
		byte GetUsedMemoryPercent ( );
		[RscMethod ( 2 )]
		byte GetActualUsedMemoryPercent ( );
	}
}
