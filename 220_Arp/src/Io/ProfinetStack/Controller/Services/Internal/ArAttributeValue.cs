/*
 * Request item for IInfoService.GetAttributeValues: one ArUserId together with the attribute names
 * wanted for it.
 */
namespace Arp.Io.ProfinetStack.Controller.Services.Internal {

	using global::System;
	using global::System.Runtime.InteropServices;
	using global::System.Collections.Generic;
	using global::System.Runtime.CompilerServices;
	using global::Arp.Base.Rsc.Commons.Services;

	[Wbm]
	[StructLayout ( LayoutKind.Sequential )]
	unsafe public partial struct ArAttributeValue
	{
		public ushort ArUserId;
		/// <summary>
		/// Each name is bounded at 256.
		/// </summary>
		[MaxStringSize ( 256 )]
		public string[] AttributeNames;
	}
}
