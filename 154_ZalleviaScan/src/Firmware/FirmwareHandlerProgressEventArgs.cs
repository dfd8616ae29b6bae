using System;
using Zallevia.Data;

namespace Zallevia.Scan.Firmware
{
    using Zallevia.Scan.Interfaces;

    /// <summary>
    /// Event arguments for Firmwarehandler-Event.
    /// </summary>
    public class FirmwareHandlerProgressEventArgs : EventArgs
    {

        /// <summary>
        /// All values are fixed at construction. The setters are private.
        /// </summary>
        public ScanInformationVar Device { get; private set; }

        public DeviceActions Action { get; private set; }

        public string ActionMessage { get; private set; }

        /// <summary>
        /// Stays null unless the six-argument constructor is used.
        /// </summary>
        public string AdditionalInfo { get; private set; }

        /// <summary>
        /// Overall progress, while SubProgress covers the current step. Both are passed through
        /// unchanged.
        /// </summary>
        public double Progress { get; private set; }

        public double SubProgress { get; private set; }
        /// <summary>
        /// Creates a new instance of FirmwareHandlerProgressEventArgs.
        /// </summary>
        /// <param name="device"></param>
        /// <param name="progress"></param>
        /// <param name="subProgress"></param>
        /// <param name="actionMessage"></param>
        /// <param name="action"></param>
        public FirmwareHandlerProgressEventArgs(ScanInformationVar device, double progress,double subProgress, string actionMessage, DeviceActions action)
        {
            Device = device;
            Progress = progress;
            SubProgress = subProgress;
            ActionMessage = actionMessage;
            Action = action;
        }

        /// <summary>
        /// Creates a new instance of FirmwareHandlerProgressEventArgs.
        /// </summary>
        /// <param name="device"></param>
        /// <param name="progress"></param>
        /// <param name="subProgress"></param>
        /// <param name="actionMessage"></param>
        /// <param name="action"></param>
        /// <param name="additionalInfo"></param>
        public FirmwareHandlerProgressEventArgs(ScanInformationVar device, double progress, double subProgress, string actionMessage, DeviceActions action, string additionalInfo)
            : this(device, progress, subProgress, actionMessage, action)
        {
            AdditionalInfo = additionalInfo;
        }
    }
}
