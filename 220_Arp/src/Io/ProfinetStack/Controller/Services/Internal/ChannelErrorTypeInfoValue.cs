/*
 * Lookup key for channel error type info: a uint Id and a uint NodeID, with ushort channel and
 * extended channel error types.
 */
namespace Arp.Io.ProfinetStack.Controller.Services.Internal {

	using global::System;
	using global::System.Runtime.InteropServices;
	using global::Arp.Base.Rsc.Commons.Services;

	[Wbm]
	[StructLayout ( LayoutKind.Sequential )]
	unsafe public partial struct ChannelErrorTypeInfoValue
	{
		public uint Id;
		public uint NodeID;
		public ushort ChannelErrorType;
		public ushort ExtChannelErrorType;
	}
}
