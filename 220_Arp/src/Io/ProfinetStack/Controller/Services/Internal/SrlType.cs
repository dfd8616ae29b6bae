/*
 * Byte redundancy type numbered 0 to 2, with None as the default.
 */
namespace Arp.Io.ProfinetStack.Controller.Services.Internal {

	using global::System;

	public enum SrlType : byte
	{
		None = 0,
		First = 1,
		Second = 2,
	}
}
