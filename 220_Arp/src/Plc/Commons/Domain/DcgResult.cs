/*
 * Pairs a DcgResultType with a message bounded at 512, in sequential layout.
 */
namespace Arp.Plc.Commons.Domain {

	using global::System;
	using global::System.Runtime.InteropServices;
	using global::Arp.Base.Rsc.Commons.Services;

	[Ignore]
	[StructLayout ( LayoutKind.Sequential )]
	unsafe public partial struct DcgResult
	{
		public DcgResultType Type;
		[MaxStringSize ( 512 )]
		public string Message;
	}
}
