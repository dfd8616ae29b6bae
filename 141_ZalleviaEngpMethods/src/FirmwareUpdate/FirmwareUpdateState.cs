namespace Zallevia.Engp.Methods.FirmwareUpdate
{
    /// <summary>
    /// Defines the states of the AP device firmware update state
    /// </summary>
    public enum FirmwareUpdateState : byte
    {
        /// <summary>
        /// The numbers are the device's state values and do not follow process order: Download and
        /// Transmission come after the final states.
        /// </summary>
        NoUpdate = 0,
        ReadyForUpdate = 1,
        CheckingCompatibility = 2,
        Erase = 3,
        Write = 4,
        Verify = 5,
        Reboot = 6,
        UpdateFinished = 7,
        UpdateFailed = 8,
        Download = 9,
        Transmission = 10
    }
}
