namespace Zallevia.Commissioning.Common.Interfaces.Helpers
{
    // Its readers (telemetry provider, view model base) show debug information only at the Debug level.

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
