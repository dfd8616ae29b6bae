/*
 * Secure, Wbm-marked service whose single call fills an UpsDiagnostics out value and returns an
 * AccessErrorCode.
 */
namespace Arp.Hardware.Sensors.Services.Internal {

	using global::System;
	using global::Arp.Base.Rsc.Commons.Services;
	using global::Arp.Hardware.Commons.Modules;

	[RscService ( "Arp" )]
	[Secure]
	[Wbm]
	unsafe public interface IUpsDiagnosisService
	{
		[RscMethod ( 1 )]
		AccessErrorCode GetDiagnostics ( out UpsDiagnostics diagnostics );
	}
}
