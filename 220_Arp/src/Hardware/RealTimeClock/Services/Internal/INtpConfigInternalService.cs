/*
 * Reads and writes the NTP servers as a single string bounded at 512, and reports the server limit
 * as a uint.
 */
namespace Arp.Hardware.RealTimeClock.Services.Internal {

	using global::System;
	using global::Arp.Base.Rsc.Commons.Services;

	[RscService ( "Arp" )]
	unsafe public interface INtpConfigInternalService
	{
		[RscMethod ( 1 )]
		uint GetMaxNtpServers ( );
		/// <summary>
		/// Read and write both return NtpConfigError, and the read value arrives through the out
		/// parameter.
		/// </summary>
		[RscMethod ( 2 )]
		NtpConfigError ReadNtpServers ( [MaxStringSize ( 512 )] out string servers );
		[RscMethod ( 3 )]
		NtpConfigError WriteNtpServers ( [MaxStringSize ( 512 )] string servers );
	}
}
