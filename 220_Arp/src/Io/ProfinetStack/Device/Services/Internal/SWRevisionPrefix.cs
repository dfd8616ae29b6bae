/*
 * Byte prefix codes in which None is 0; the named codes are not declared in value order.
 */
namespace Arp.Io.ProfinetStack.Device.Services.Internal {

	using global::System;

	public enum SWRevisionPrefix : byte
	{
		None = 0,
		RelasedVersion = 0x56,
		Rivision = 0x52,
		Prototype = 0x50,
		UnderTest = 0x55,
		TestDevice = 0x54,
	}
}
