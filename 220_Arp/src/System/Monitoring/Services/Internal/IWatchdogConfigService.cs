/*
 * Reads and writes watchdog settings chosen by a WatchdogConfigId; Write takes the value as an
 * object of size 512, and Read and Write each return their own result type.
 */
namespace Arp.System.Monitoring.Services.Internal
{
	using File = Arp.Base.Rsc.Commons.Services.MaxStringSizeAttribute;
	using Arp.Base.Rsc.Commons.Services;

	[RscService("Arp")]
	public interface IWatchdogConfigService
	{
		[RscMethod(1)]
		WatchdogReadResult Read
		(
			WatchdogConfigId id
		);

		[RscMethod(2)]
		WatchdogConfigResult Write
		(
			WatchdogConfigId id,
			[File(512)]
			object value
		);
	}
}
