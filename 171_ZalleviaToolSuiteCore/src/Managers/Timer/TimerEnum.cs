namespace Zallevia.ToolSuite.Core.Managers.Timer
{
    /// <summary>
    /// Written for this build from its callers: the stopwatches the timer manager keeps.
    /// </summary>
    public enum TimerEnum
    {
        WelmeTorStartup,
        SuiteStartup,
        ApplicationRuntime,
        Session,
        CodesysSession,
        FirmwareCheck,
        FirmwareCompatibilityCheck,
        AppCompatibilityCheck
    }
}
