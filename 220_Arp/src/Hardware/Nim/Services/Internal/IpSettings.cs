/*
 * Holds an IP address and a subnet mask as two strings, each bounded by MaxStringSize 64, in
 * sequential layout.
 */
namespace Arp.Hardware.Nim.Services.Internal {

	using global::System;
	using global::System.Runtime.InteropServices;
	using global::Arp.Base.Rsc.Commons.Services;

	[StructLayout ( LayoutKind.Sequential )]
	unsafe public struct IpSettings
	{
		[MaxStringSize ( 64 )]
		public string IpAddress;
		[MaxStringSize ( 64 )]
		public string SubnetMask;
	}
}
