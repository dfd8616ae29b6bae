namespace Zallevia.Scan.Firmware
{
    using Zallevia.Scan.Interfaces;

    /// <summary>
    /// Event arguments for Firmwarehandler-Event.
    /// </summary>
    public class FirmwareHandlerProgressCancelEventArgs : FirmwareHandlerProgressEventArgs
    {
        /// <summary>
        /// if true the behavior is canceld.
        /// </summary>
        public bool Cancel { set; get; }

        /// <summary>
        /// Creates a new instance of FirmwareHandlerProgressEventArgs.
        /// </summary>
        /// <param name="device"></param>
        /// <param name="progress"></param>
        /// <param name="subProgress"></param>
        /// <param name="actionMessage"></param>
        /// <param name="action"></param>
        public FirmwareHandlerProgressCancelEventArgs(ScanInformationVar device, double progress, double subProgress, string actionMessage, DeviceActions action)
                : base(device, progress, subProgress, actionMessage, action)
        {
            // Starts as not cancelled. A subscriber sets it to true to stop the action.
            Cancel = false;
        }
    }
}
