/*
 * Byte-sized port state numbered 0 to 10 in declaration order, with None as the zero default.
 */
namespace Arp.Hardware.Nim.Services.Internal {

	using global::System;

	public enum PtpPortState : byte
	{
		None = 0,
		Initializing = 1,
		Faulty = 2,
		Disabled = 3,
		Listening = 4,
		Pre_Master = 5,
		Master = 6,
		Passive = 7,
		Uncalibrated = 8,
		Slave = 9,
		Grand_Master = 10,
	}
}
