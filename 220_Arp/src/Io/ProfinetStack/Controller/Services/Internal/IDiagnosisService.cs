/*
 * Secure, Wbm-marked service returning two uint counters, one for diagnosis changes and one for
 * project changes.
 */
namespace Arp.Io.ProfinetStack.Controller.Services.Internal {

	using global::System;
	using global::System.Collections.Generic;
	using global::Arp.Base.Rsc.Commons.Services;

	[RscService ( "Arp" )]
	[Secure]
	[Wbm]
	unsafe public partial interface IDiagnosisService
	{
		[RscMethod ( 1 )]
		uint GetDiagnosisChangeCounter ( );
		[RscMethod ( 2 )]
		uint GetProjectChangeCounter ( );
	}
}
