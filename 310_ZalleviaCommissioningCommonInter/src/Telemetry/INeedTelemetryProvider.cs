namespace Zallevia.Commissioning.Common.Interfaces.Telemetry
{
    using System;

    // The watch list view model gets the provider injected through it, as with the same-named interface of the tool common
    // interfaces (057).

    /// <summary>
    /// Gets the <see cref="ITelemetryProvider"/> injected.
    /// </summary>
    public interface INeedTelemetryProvider
    {
        Func<ITelemetryProvider> TelemetryProvider { get; set; }
    }
}
