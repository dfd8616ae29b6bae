/*
 * Secure, Wbm-marked service for setting and reading the clock's DateTime, reading the uptime as a
 * ulong and checking an RTC status flag.
 */
namespace Arp.Hardware.RealTimeClock.Services.Internal {

	using global::System;
	using global::Arp.Base.Rsc.Commons.Services;
	using global::Arp.Hardware.Commons.Modules;

	[RscService ( "Arp" )]
	[Secure]
	[Wbm]
	unsafe public interface IRtcService
	{
		/// <summary>
		/// Only the setter returns an AccessErrorCode; GetDateTime hands its value back directly,
		/// with no error code.
		/// </summary>
		[RscMethod ( 1 )]
		AccessErrorCode SetDateTime ( DateTime dateTime );
		[RscMethod ( 2 )]
		DateTime GetDateTime ( );
		[RscMethod ( 3 )]
		ulong GetSystemUpTime ( );
		[RscMethod ( 4 )]
		bool CheckRtcStatus ( );
	}
}
