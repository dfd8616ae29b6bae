/*
 * One array dimension: an unsigned Count and a signed Offset, which may be negative.
 */
namespace Arp.Plc.Commons.Meta {

	using global::System;
	using global::System.Runtime.InteropServices;
	using global::Arp.Base.Rsc.Commons.Services;

	[Ignore]
	[StructLayout ( LayoutKind.Sequential )]
	unsafe public partial struct ArrayDimension
	{
		public uint Count;
		public int Offset;
	}
}
