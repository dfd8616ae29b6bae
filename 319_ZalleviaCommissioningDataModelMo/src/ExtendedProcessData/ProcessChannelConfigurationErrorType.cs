namespace Zallevia.Commissioning.DataModel.Modules.Drives.Interfaces.ExtendedProcessData
{
    /// <summary>
    /// Specifies the Process Channel Configuration error type.
    /// </summary>
    public enum ProcessChannelConfigurationErrorType
    {
        /// <summary>
        /// No error set.
        /// </summary>
        None,

        /// <summary>
        /// The element count is not equal. Not Used at the moment.
        /// </summary>
        ProcessChannelConfigurationElementsCountNotEqual,

        /// <summary>
        /// No tables available.
        /// </summary>
        NoProcessChannelConfigurationAvailable,

        /// <summary>
        /// The process channel configuration parameters are missing. Not Used at the moment.
        /// </summary>
        ProcessChannelConfigurationParametersMissing
    }
}
