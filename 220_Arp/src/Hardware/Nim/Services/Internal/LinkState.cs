/*
 * Link state in one byte; Down is 0, so a default value reads Down, not Invalid.
 */
namespace Arp.Hardware.Nim.Services.Internal {

	using global::System;

	public enum LinkState : byte
	{
		Invalid = 255,
		Down = 0,
		Up = 1,
	}
}
