/*
 * Byte-sized duplex mode whose zero value, and so any default, is Invalid.
 */
namespace Arp.Hardware.Nim.Services.Internal {

	using global::System;

	public enum LinkDuplex : byte
	{
		Invalid = 0,
		Half = 1,
		Full = 2,
	}
}
