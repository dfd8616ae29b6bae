/*
 * Result item of GetNodeIdentityInfo: a uint NodeID, matching the type of the requested nodeIDs,
 * with its NodeIdentityInfo.
 */
namespace Arp.Io.ProfinetStack.Controller.Services.Internal {

	using global::System;
	using global::System.Runtime.InteropServices;
	using global::Arp.Base.Rsc.Commons.Services;

	[Wbm]
	[StructLayout ( LayoutKind.Sequential )]
	unsafe public partial struct NodeIdentityInfo2
	{
		public uint NodeID;
		public NodeIdentityInfo Info;
	}
}
