/*
 * Result item of GetChannelErrorTypeInfo: it carries the ChannelErrorTypeInfoValue key next to the
 * ChannelErrorTypeInfo found for it, so results can be matched to inputs.
 */
namespace Arp.Io.ProfinetStack.Controller.Services.Internal {

	using global::System;
	using global::System.Runtime.InteropServices;
	using global::System.Collections.Generic;
	using global::System.Runtime.CompilerServices;
	using global::Arp.Base.Rsc.Commons.Services;

	[Wbm]
	[StructLayout ( LayoutKind.Sequential )]
	unsafe public partial struct ChannelErrorTypeInfo2
	{
		public ChannelErrorTypeInfoValue Value;
		public ChannelErrorTypeInfo Info;
	}
}
