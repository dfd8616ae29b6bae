/*
 * Result item of GetDeviceIdentityInfo, pairing a ushort ArUserID, the same type as the request's
 * arUserIDs entries, with its DeviceIdentityInfo.
 */
namespace Arp.Io.ProfinetStack.Controller.Services.Internal {

	using global::System;
	using global::System.Runtime.InteropServices;
	using global::System.Collections.Generic;
	using global::System.Runtime.CompilerServices;
	using global::Arp.Base.Rsc.Commons.Services;

	[Wbm]
	[StructLayout ( LayoutKind.Sequential )]
	unsafe public partial struct DeviceIdentityInfo2
	{
		public ushort ArUserID;
		public DeviceIdentityInfo Info;
	}
}
