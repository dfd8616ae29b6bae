/*
 * Secure control over ARs: start all, start a count, start from a station name or from a name
 * list, stop all, and reconfigure all with one ArConfiguration.
 */
namespace Arp.Io.ProfinetStack.Controller.Services.Internal {

	using global::System;
	using global::System.Collections.Generic;
	using global::Arp.Base.Rsc.Commons.Services;

	[RscService ( "Arp" )]
	[Secure]
	unsafe public partial interface IArControlService
	{
		[RscMethod ( 1 )]
		void StartAll ( );
		/// <summary>
		/// StartN and StartByStationName return a uint, while the list-based start returns nothing.
		/// </summary>
		[RscMethod ( 2 )]
		uint StartN ( uint count );
		[RscMethod ( 3 )]
		uint StartByStationName ( [MaxStringSize ( 512 )] string firstStationName, uint count );
		[RscMethod ( 4 )]
		void StartByListOfStationNames ( [MaxStringSize ( 512 )] string[] stationNames );
		[RscMethod ( 5 )]
		void StopAll ( );
		[RscMethod ( 6 )]
		void ReConfigureAll ( ArConfiguration configuration );
	}
}
