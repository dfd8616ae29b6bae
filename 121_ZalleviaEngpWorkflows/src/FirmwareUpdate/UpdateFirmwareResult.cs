/*
 * Serializable pair of the final firmware update state and a text log of the update.
 */
using Zallevia.Engp.Methods.FirmwareUpdate;
using System;

namespace Zallevia.Engp.Workflows.FirmwareUpdate
{
    [Serializable]
    public struct UpdateFirmwareResult
    {
        public FirmwareUpdateState FirmwareUpdateState { get; set; }

        public string FirmwareUpdateLog { get; set; }
    }
}
