/*
 * uint supply source selector, with None as the zero default.
 */
namespace Arp.Hardware.Sensors.Services.Internal {

	using global::System;

	public enum PowerSupplySource : uint
	{
		None = 0,
		X1 = 1,
		X2 = 2,
	}
}
