/*
 * Manager contract that exposes one process channel configuration and takes a messenger and
 * initialization through its base interfaces.
 */
using Zallevia.Commissioning.Common.Interfaces;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Common.Interfaces.Modules;

namespace Zallevia.Commissioning.DataModel.Modules.Drives.Interfaces.ExtendedProcessData
{
    public interface IExtendedProcessDataManager : IManager, INeedMessenger, INeedInitialization
    {
        /// <summary>
        /// Get-only, so callers can read the configuration but not replace it.
        /// </summary>
        IProcessChannelConfiguration ProcessChannelConfiguration { get; }
    }
}
