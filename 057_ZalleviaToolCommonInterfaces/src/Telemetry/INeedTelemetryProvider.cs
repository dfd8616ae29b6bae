using System;

namespace Zallevia.Tool.Common.Interfaces.Telemetry
{
    /// <summary>
    /// Provides the possibility to inject the <see cref="ITelemetryProvider"/> via "Bindings" in e.g. <see cref="IManager"/> and <see cref="IModule"/>.
    /// Using the property <see cref="TelemetryProvider"/>.
    /// </summary>
    public interface INeedTelemetryProvider
    {
        /// <summary>
        /// Provider to track telemetry events for Application Insights which are used by Zallevia to debug error.
        /// </summary>
        Func<ITelemetryProvider> TelemetryProvider { get; set; }
    }
}
