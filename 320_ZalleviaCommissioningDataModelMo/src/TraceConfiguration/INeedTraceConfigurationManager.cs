using System;

namespace Zallevia.Commissioning.DataModel.Modules.Interfaces.TraceConfiguration
{
    /// <summary>
    /// A factory is injected rather than the instance, so the manager is resolved only when it is
    /// used.
    /// </summary>
    public interface INeedTraceConfigurationManager
    {
        /// <summary>
        /// DI property that is injected by the CoreManager after it was created.
        /// </summary>
        Func<ITraceConfigurationManager> TraceConfigurationManager { get; set; }
    }
}
