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
        // Values the suite core (171) uses; their numbers are chosen because no file names them.
        StartupBeforeProfileLoading,
        Disconnected,
        // The recovery mode, in which the topology designer still offers the CODESYS main window. Chosen because no
        // file names its value: after the values above.
        RecoveryMode,

        // States the IO-Link services' CODESYS connection waits through (CODESYS starting, then loading its projects).
        // Their numbers are chosen because no file names them: above the states of a usable CODESYS, which the connection
        // takes as those from Idle up to Starting.
        Starting = 100,

        LoadingProjects,
    }
}
