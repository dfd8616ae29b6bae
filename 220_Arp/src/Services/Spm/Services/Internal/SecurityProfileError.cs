namespace Arp.Services.Spm.Services.Internal
{
    /// <summary>
    /// Error response over Service Methods.
    /// </summary>
    public enum SecurityProfileError : int
    {
        /// <summary>
        /// No error has occured.
        /// </summary>
        None = 0,

        /// <summary>
        /// An unknown error occured.
        /// </summary>
        Unknown,

        /// <summary>
        /// Security profiles are already deactivated.
        /// </summary>
        AlreadyDeactivated,

        /// <summary>
        /// A io error occured.
        /// </summary>
        IoError,

        /// <summary>
        /// Security profile core functionality is not supported via a skeleton image but only with
        /// the firmware variant compiled for the corresponding device type.
        /// </summary>
        NotSupported,

        /// <summary>
        /// An internal error occurred while trying to export the pclinux configuration.
        /// </summary>
        ExportConfigError,

        /// <summary>
        /// The security profile license is invalid.
        /// </summary>
        LicenseInvalid
    }
}
