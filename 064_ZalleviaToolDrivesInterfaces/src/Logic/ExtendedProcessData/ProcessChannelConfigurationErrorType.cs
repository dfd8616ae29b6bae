namespace Zallevia.Tool.Drives.Interfaces.Logic.ExtendedProcessData
{
    /// <summary>
    /// Describes what is wrong with the process channel configuration. None is 0.
    /// </summary>
    public enum ProcessChannelConfigurationErrorType
    {
        None = 0,
        ProcessChannelConfigurationElementsCountNotEqual,
        NoProcessChannelConfigurationAvailable,
        ProcessChannelConfigurationParametersMissing
    }
}
