namespace Zallevia.CoDeSys.Contract
{
    /// <summary>
    /// Lifecycle state; values are in startup order, followed by shutdown and error.
    /// </summary>
    public enum CoDeSysState
    {
        Undefined = 0,

        Idle,

        ComponentManagerInitializing,

        ComponentManagerInitialized,

        EngineInitializing,

        EngineInitialized,

        Ready,

        EngineShutdown,

        Error,
        // Written for this build: values the suite core (171) uses.
        StartupBeforeProfileLoading,
        Disconnected,

        // States the IO-Link services' CODESYS connection waits through (CODESYS starting, then loading its projects);
        // they lie above the states of a usable CODESYS (from Idle up to them).
        Starting = 100,

        LoadingProjects,
    }
}
