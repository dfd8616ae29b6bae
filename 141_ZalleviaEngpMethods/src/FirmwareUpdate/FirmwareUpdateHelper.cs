/*
 * Converts a raw firmware update state byte into the FirmwareUpdateState enum, and throws for ids
 * the enum does not define.
 */
namespace Zallevia.Engp.Methods.FirmwareUpdate
{
    using System;

    /// <summary>
    /// Common helper method for FirmwareUpdate
    /// </summary>
    internal static class FirmwareUpdateHelper
    {
        public static FirmwareUpdateState GetFirmwareUpdateState(byte firmwareUpdateStateId)
        {
            // Without this check, the cast below would accept any byte and produce an unnamed enum
            // value.
            if (!Enum.IsDefined(typeof(FirmwareUpdateState), firmwareUpdateStateId))
            {
                throw new ArgumentException(
                    $"There is no Firmware Update state defined for id: '{firmwareUpdateStateId}'");
            }

            return (FirmwareUpdateState)firmwareUpdateStateId;
        }
    }
}
