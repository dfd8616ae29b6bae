/*
 * Pairs a name bounded by MaxStringSize 128 with a flag telling whether it is in sync.
 */
namespace Arp.Hardware.Nim.Services.Internal {

	using global::System;
	using global::System.Runtime.InteropServices;
	using global::Arp.Base.Rsc.Commons.Services;

	[StructLayout ( LayoutKind.Sequential )]
	unsafe public struct SyncResult
	{
		[MaxStringSize ( 128 )]
		public string name;
		public bool inSync;
	}
}
