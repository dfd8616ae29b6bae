/*
 * HasSensor reports whether a Sensor exists, and GetHumidity returns that sensor's reading as a
 * uint.
 */
namespace Arp.Hardware.Sensors.Services.Internal {

	using global::System;
	using global::Arp.Base.Rsc.Commons.Services;

	[RscService ( "Arp" )]
	unsafe public interface IHumidityService
	{
		[RscMethod ( 1 )]
		bool HasSensor ( Sensor sensor );
		[RscMethod ( 2 )]
		uint GetHumidity ( Sensor sensor );
	}
}
