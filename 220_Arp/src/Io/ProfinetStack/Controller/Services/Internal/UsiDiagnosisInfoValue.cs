/*
 * Key for a USI diagnosis lookup: a uint Id and a uint NodeID plus a UsiDiagnosisInformation, laid
 * out sequentially.
 */
namespace Arp.Io.ProfinetStack.Controller.Services.Internal {

	using global::System;
	using global::System.Runtime.InteropServices;
	using global::Arp.Base.Rsc.Commons.Services;

	[Wbm]
	[StructLayout ( LayoutKind.Sequential )]
	unsafe public partial struct UsiDiagnosisInfoValue
	{
		public uint Id;
		public uint NodeID;
		public UsiDiagnosisInformation Info;
	}
}
