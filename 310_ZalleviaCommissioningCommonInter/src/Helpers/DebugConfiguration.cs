namespace Zallevia.Commissioning.Common.Interfaces.Helpers
{
    // Declared nowhere in the checkout; written from its readers (telemetry provider, view model base),
    // which show debug information only at the Debug level.

    public enum DebugFeatureLevel
    {
        Release,
        Debug
    }

    public static class DebugConfiguration
    {
        public static DebugFeatureLevel DebugFeatureLevel { get; set; } = DebugFeatureLevel.Release;
    }
}
