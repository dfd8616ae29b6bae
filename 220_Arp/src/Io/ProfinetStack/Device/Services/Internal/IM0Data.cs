/*
 * Identification record read through TryReadIM0Data: vendor, order and serial fields, a hardware
 * revision, a software revision split into a prefix and three bytes, counters, profile values and
 * supported flags.
 */
namespace Arp.Io.ProfinetStack.Device.Services.Internal {

	using global::System;
	using global::System.Runtime.InteropServices;
	using global::Arp.Base.Rsc.Commons.Services;

	[StructLayout ( LayoutKind.Sequential )]
	unsafe public partial struct IM0Data
	{
		public ushort VendorID;
		[MaxStringSize ( 65 )]
		public string OrderID;
		[MaxStringSize ( 17 )]
		public string SerialNumber;
		public ushort HardwareRevision;
		public SWRevisionPrefix SWRevPrefix;
		public byte SWRevisionFunctionalEnhancement;
		public byte SWRevisionBugfix;
		public byte SWRevisionInternalChange;
		public ushort RevisionCounter;
		public ushort ProfileID;
		public ushort ProfileSpecificType;
		/// <summary>
		/// Can combine ProfileSpecific (1) and IM4 (16) into 17.
		/// </summary>
		public IMSupportedFlags ImSupported;
	}
}
