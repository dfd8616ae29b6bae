/*
 * Service exposing reboot, factory reset, power-down and restart calls under the fixed RscMethod
 * numbers 1 to 4.
 */
namespace Arp.Hardware.OsControl.Services.Internal {

	using global::System;
	using global::Arp.Base.Rsc.Commons.Services;
	using global::Arp.Hardware.Commons.Modules;

	[RscService ( "Arp" )]
	unsafe public interface IOsControlService
	{
		[RscMethod ( 1 )]
		void Reboot ( );
		/// <summary>
		/// Only this call returns a result, an AccessErrorCode; the other three report nothing
		/// back.
		/// </summary>
		[RscMethod ( 2 )]
		AccessErrorCode ResetToFactoryDefaults ( FactoryResetType factoryResetType );
		[RscMethod ( 3 )]
		void PowerDown ( );
		[RscMethod ( 4 )]
		void Restart ( );
	}
}
