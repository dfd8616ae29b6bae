namespace Zallevia.Connection.Contract.DeviceConnection
{
    /// <summary>
    /// Strategies in case of a conflict between state of an instance and an actually used device, 
    /// e.g. a firmware was updated so that the instance has to be updated.
    /// </summary>
    public enum ConflictResolution
    {
        /// <summary>
        /// Interactive mode. We will not do an update automatically.
        /// User is asked to choose between write or update instead.
        /// </summary>
        Interactive,
        /// <summary>
        /// Write to visible device (stable storage will be format).
        /// </summary>
        WriteToDevice,
        /// <summary>
        /// Read from visible device (RCGI instance will be updated).
        /// </summary>
        ReadFromDevice,
        // Written for this build: values the suite core (171) uses.
        Undefined,
        // Written for this build: values the IO-Link logic (041) uses.
        Abort,
    }
}
