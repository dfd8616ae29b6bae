/*
 * Uses the same HasSensor check as the humidity service, and returns the temperature as a double.
 */
namespace Arp.Hardware.Sensors.Services.Internal {

	using global::System;
	using global::Arp.Base.Rsc.Commons.Services;

	[RscService ( "Arp" )]
	unsafe public interface ITemperatureService
	{
		[RscMethod ( 1 )]
		bool HasSensor ( Sensor sensor );
		[RscMethod ( 2 )]
		double GetTemperature ( Sensor sensor );
	}
}
