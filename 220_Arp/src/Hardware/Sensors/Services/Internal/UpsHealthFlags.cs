/*
 * Flags over a ushort: each member after None is one bit, from 1 through 32768, covering all 16
 * bits; for example, 1 | 4 gives 5.
 */
namespace Arp.Hardware.Sensors.Services.Internal {

	using global::System;

	[Flags]
	public enum UpsHealthFlags : ushort
	{
		None = 0,
		Scd = 1,
		Scc = 2,
		Ocd = 4,
		Occ = 8,
		Wdf = 16,
		Afec = 32,
		Rsvd1 = 64,
		Dff = 128,
		Ov = 256,
		Cim = 512,
		Ot = 1024,
		Rsvd2 = 2048,
		Hlow = 4096,
		Hwarn = 8192,
		Hfail = 16384,
		Clbad = 32768,
	}
}
