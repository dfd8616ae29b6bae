/*
 * uint power event state: 0 means NoPowerEvent and 1 means PowerDown.
 */
namespace Arp.Hardware.Sensors.Services.Internal {

	using global::System;

	public enum PowerState : uint
	{
		NoPowerEvent = 0,
		PowerDown = 1,
	}
}
