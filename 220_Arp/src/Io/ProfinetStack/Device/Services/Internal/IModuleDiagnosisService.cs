/*
 * Component service with SetDiagnosis and ClearDiagnosis, each taking one DiagnosisInformation and
 * returning a bool.
 */
namespace Arp.Io.ProfinetStack.Device.Services.Internal {

	using global::System;
	using global::System.Runtime.InteropServices;
	using global::System.Collections.Generic;
	using global::System.Runtime.CompilerServices;
	using global::Arp.Base.Rsc.Commons.Services;
	using global::Arp.Io.ProfinetStack.System.Internal.Commons;

	[RscComponentService]
	unsafe public partial interface IModuleDiagnosisService
	{
		[RscMethod ( 1 )]
		bool SetDiagnosis ( DiagnosisInformation diagnosis );
		/// <summary>
		/// Takes the same DiagnosisInformation shape as SetDiagnosis.
		/// </summary>
		[RscMethod ( 2 )]
		bool ClearDiagnosis ( DiagnosisInformation diagnosis );
	}
}
