/*
 * uint sensor ids 1 to 3; zero matches no member.
 */
namespace Arp.Hardware.Sensors.Services.Internal {

	using global::System;

	public enum Sensor : uint
	{
		Board = 1,
		Cpu = 2,
		LastSensor = 3,
	}
}
