/*
 * Reports the PowerState, whether a redundant supply is supported, and the On or Off
 * PowerSupplyStatus of a given PowerSupplySource.
 */
namespace Arp.Hardware.Sensors.Services.Internal {

	using global::System;
	using global::Arp.Base.Rsc.Commons.Services;

	[RscService ( "Arp" )]
	unsafe public interface IPowerService
	{
		[RscMethod ( 1 )]
		PowerState GetPowerState ( );
		[RscMethod ( 2 )]
		bool RedundantPowerSupplySupported ( );
		[RscMethod ( 3 )]
		PowerSupplyStatus GetPowerStatusOf ( PowerSupplySource source );
	}
}
