using Arp.Base.Rsc.Commons.Services;

// ReSharper disable once CheckNamespace
namespace Arp.System.TimeSync.Services.Internal
{
    /// <summary>
    /// Contains methods for requesting information about the time synchronization.
    /// </summary>
	[RscService("Arp")]
	public interface ITimeSyncService
    {
        /// <summary>
        /// Checks if a sync configuration is available.
        /// </summary>
        /// <returns>True, if a sync config is available.</returns>
        [RscMethod(1)]
        bool HasSyncConfig();
    }
}
