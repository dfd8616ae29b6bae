using System;

namespace Zallevia.Commissioning.DataModel.Modules.Interfaces.TraceConfigurationProfiles
{
    /// <summary>
    /// A factory is injected so that the manager is resolved after it has been created.
    /// </summary>
    public interface INeedTraceConfigurationProfilesManager
    {
        /// <summary>
        /// DI property that is injected by the CoreManager after it was created.
        /// </summary>
        Func<ITraceConfigurationProfilesManager> TraceConfigurationProfilesManager { get; set; }
    }
}
