using Zallevia.Engp.Methods.FirmwareUpdate;
using Zallevia.Engp.Workflows.FirmwareUpdate;
using System;

namespace Zallevia.Engp.Workflows.FirmwareUpdate
{
    /// <summary>
    /// Represents the progress and the overall progress of a firmware update.
    /// </summary>
    [Serializable]
    public struct FirmwareUpdateProgress
    {

        /// <summary>
        /// The firmware update state of the current firmware update step.
        /// </summary>
        public FirmwareUpdateState FirmwareUpdateState { get; set; }

        /// <summary>
        /// The overall progress of the firmware update process over all ffw files.
        /// </summary>
        public byte OverallProgress { get; set; }

        /// <summary>
        /// The progress of the currently executed <see cref="FirmwareUpdateStep"/> in percent.
        /// </summary>
        public byte SubProgress { get; set; }

        /// <summary>
        /// The logical address of the device that should be updated.
        /// </summary>
        public ushort? LogicAddress { get; set; }

    }
}
