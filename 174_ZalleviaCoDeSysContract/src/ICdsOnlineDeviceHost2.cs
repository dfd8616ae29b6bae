using Zallevia.Common.Contract;

namespace Zallevia.CoDeSys.Contract
{
    /// <summary>
    /// Adds module status flags; see CdsModuleStatus.ModuleWorking for the combined working state.
    /// The icon type T depends on the host UI.
    /// </summary>
    public interface ICdsOnlineDeviceHost2 : ICdsOnlineDeviceHost
    {
        /// <summary>
        /// Module status changed event
        /// </summary>
        IEventSource<ICdsOnlineDeviceHost, CdsModuleStatus> ModuleStatusChanged { get; }

        /// <summary>
        /// Gets the module status.
        /// </summary>
        /// <returns>Module status</returns>
        CdsModuleStatus GetModuleStatus();

        /// <summary>
        /// Gets the module status icon.
        /// </summary>
        /// <returns>Module status icon</returns>
        T GetModuleStatusIcon<T>();
    }
}
