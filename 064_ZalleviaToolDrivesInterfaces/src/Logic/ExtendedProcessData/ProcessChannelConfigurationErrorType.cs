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
        ProcessChannelConfigurationParametersMissing,
        // The name the CMMT-AS parameter group tree (053) uses for a configuration without error.
        noError = None,
        // Names the UI base (067) reads: NoError is None; Untested until the configuration was read
        NoError = None,
        Untested = ProcessChannelConfigurationParametersMissing + 1,
    }
}
