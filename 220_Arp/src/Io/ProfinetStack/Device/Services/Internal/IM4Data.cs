/*
 * Holds a 54-byte Signature, marked with CppType byte, read through TryReadIM4Data.
 */
namespace Arp.Io.ProfinetStack.Device.Services.Internal {

	using global::System;
	using global::System.Runtime.InteropServices;
	using global::System.Collections.Generic;
	using global::Arp.Base.Rsc.Commons.Services;

	[StructLayout ( LayoutKind.Sequential )]
	unsafe public partial struct IM4Data
	{
		[ArraySize ( 54 )]
		[CppType ( "byte" )]
		public byte[] Signature;
	}
}
