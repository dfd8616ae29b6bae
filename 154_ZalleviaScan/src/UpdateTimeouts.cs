namespace Zallevia.Scan
{
    /// <summary>
    /// Contains all the timeouts that have to be considered when updating a device in monitoring mode.
    /// </summary>
    /// <remarks>
    /// The timeouts are usually calculated base on a ping time, the last set device password and other device parameters.
    /// </remarks>
    public class UpdateTimeouts
    {
        /// <summary>
        /// All four values are stored as given, with no range check, so zero or negative seconds
        /// pass through unchanged. The class is immutable after construction, so a changed timeout
        /// means building a new instance.
        /// </summary>
        public UpdateTimeouts(int preBootTimeout, int bootTimeout, int startupTimeout, int initializeTimeout)
        {
            // Together the four timeouts cover one update in sequence: firmware lost, bootloader
            // up, bootloader gone, startup, then idle. A caller waiting the worst case would sum
            // them, for example 5 + 30 + 20 + 10 = 65 seconds.
            PreBootloaderTimeout = preBootTimeout;
            BootloaderTimeout = bootTimeout;
            StartupTimeout = startupTimeout;
            InitializeTimeout = initializeTimeout;
        }

        /// <summary>
        /// Gets the timeout in seconds between connection loss to the application/firmware and the appearing of the bootloader.
        /// </summary>
        public int PreBootloaderTimeout { get; }

        /// <summary>
        /// Gets the timeout in seconds between the appearing of the bootloader and the loss of the bootloader.
        /// </summary>
        public int BootloaderTimeout { get; }

        /// <summary>
        /// Gets the timeout in seconds between the loss of the bootloader and appearing of the startup.
        /// </summary>
        public int StartupTimeout { get; }

        /// <summary>
        /// Gets the timeout in seconds the device is initializing.
        /// </summary>
        /// <remarks>
        /// Depending on the kind of idle/init behavior the device supports, appearing in the startup mode does not indicate a boot complete. Instead the device sets
        /// the 'idle' flag or a 'idle' message is generated. In this case it is necessary to have an additinal timeout to wait for this 'idle' indication before deciding
        /// that the device is ready.
        /// </remarks>
        public int InitializeTimeout { get; }
    }
}
