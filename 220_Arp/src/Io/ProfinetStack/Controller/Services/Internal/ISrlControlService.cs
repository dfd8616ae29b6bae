/*
 * Secure service that sets the SrlType redundancy mode and a primary flag; both calls return
 * nothing.
 */
namespace Arp.Io.ProfinetStack.Controller.Services.Internal {

	using global::System;
	using global::System.Collections.Generic;
	using global::Arp.Base.Rsc.Commons.Services;

	[RscService ( "Arp" )]
	[Secure]
	unsafe public partial interface ISrlControlService
	{
		[RscMethod ( 1 )]
		void SetSrlRedundancy ( SrlType type );
		[RscMethod ( 2 )]
		void SetIsPrimary ( bool isPrimary );
	}
}
