/*
 * uint supply status in which Off is 0, the default value.
 */
namespace Arp.Hardware.Sensors.Services.Internal {

	using global::System;

	public enum PowerSupplyStatus : uint
	{
		Off = 0,
		On = 1,
	}
}
