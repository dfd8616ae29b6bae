namespace Zallevia.ToolSuite.Core.Managers.Timer
{
    /// <summary>
    /// The stopwatches the timer manager keeps.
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
