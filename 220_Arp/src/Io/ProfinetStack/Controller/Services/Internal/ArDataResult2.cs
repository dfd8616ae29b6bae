/*
 * Result item of GetAttributeValues: an ArUserId, the same field that ArAttributeValue carries,
 * together with an ArDataResult array.
 */
namespace Arp.Io.ProfinetStack.Controller.Services.Internal {

	using global::System;
	using global::System.Runtime.InteropServices;
	using global::System.Collections.Generic;
	using global::System.Runtime.CompilerServices;
	using global::Arp.Base.Rsc.Commons.Services;

	[Wbm]
	[StructLayout ( LayoutKind.Sequential )]
	unsafe public partial struct ArDataResult2
	{
		public ushort ArUserId;
		public ArDataResult[] ArDataResults;
	}
}
