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
        // Values the suite core (171) uses; their numbers are chosen because no file names them.
        Undefined,
        // Values the IO-Link logic (041) uses; their numbers are chosen because no file names them.
        Abort,
    }
}
