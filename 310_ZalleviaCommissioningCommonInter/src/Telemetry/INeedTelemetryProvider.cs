namespace Zallevia.Commissioning.Common.Interfaces.Telemetry
{
    using System;

    // Declared nowhere in the checkout for this namespace; written from its users (the watch list view model gets the
    // provider injected) after the same-named interface of the tool common interfaces (057).

    /// <summary>
    /// Gets the <see cref="ITelemetryProvider"/> injected.
    /// </summary>
    public interface INeedTelemetryProvider
    {
        Func<ITelemetryProvider> TelemetryProvider { get; set; }
    }
}
