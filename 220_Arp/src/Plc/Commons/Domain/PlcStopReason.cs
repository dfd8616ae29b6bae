/*
 * Implicit Int32 values 0 to 5 in declaration order; inserting a member renumbers the later ones.
 */
namespace Arp.Plc.Commons.Domain {

	using global::System;
	using global::System.Runtime.InteropServices;

	public enum PlcStopReason : Int32
	{
		None,
		PlcStop,
		PlcError,
		SystemShutdown,
		SystemTerminate,
		NoLicense
	}
}
