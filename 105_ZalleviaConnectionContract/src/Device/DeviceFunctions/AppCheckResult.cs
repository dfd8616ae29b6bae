namespace Zallevia.Connection.Contract.Device.DeviceFunctions
{
    /// <summary>
    /// Describes the result of app-check
    /// </summary>
    public enum AppCheckResult
    {
        /// <summary>
        /// Unknown result. Do not use.
        /// </summary>
        Unknown = 0,
        /// <summary>
        /// App can be installed.
        /// </summary>
        Ok,
        /// <summary>
        /// Unknown error.
        /// </summary>
        UnknownError,        
        /// <summary>
        /// App cannot be installed due to firmware dependencies.
        /// </summary>
        IncompatibleFirmwareVersion,
        /// <summary>
        /// App cannot be installed due to being corrupted (e.g. wrong extension)
        /// </summary>
        AppFileIsCorrupted
    }
}
