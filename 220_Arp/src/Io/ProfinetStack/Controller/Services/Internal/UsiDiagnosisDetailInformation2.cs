/*
 * Result item of GetUsiDiagnosisInfo, holding the UsiDiagnosisInfoValue key next to the detail
 * information returned for it.
 */
namespace Arp.Io.ProfinetStack.Controller.Services.Internal {

	using global::System;
	using global::System.Runtime.InteropServices;
	using global::Arp.Base.Rsc.Commons.Services;

	[Wbm]
	[StructLayout ( LayoutKind.Sequential )]
	unsafe public partial struct UsiDiagnosisDetailInformation2
	{
		public UsiDiagnosisInfoValue InfoValue;
		public UsiDiagnosisDetailInformation DetailInfo;
	}
}
