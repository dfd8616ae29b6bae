/*
 * Secure service with backup and restore calls that take no parameters and return nothing, so no
 * outcome comes back through a return value.
 */
namespace Arp.Plc.Backup.Services.Internal {

	using global::System;
	using global::System.Collections.Generic;
	using global::Arp.Base.Rsc.Commons.Services;

	[RscService ( "Arp" )]
	[Secure]
	unsafe public partial interface IBackupService
	{
		[RscMethod ( 1 )]
		void BackupPlcProject ( );
		[RscMethod ( 2 )]
		void RestorePlcProject ( );
	}
}
