/*
 * Converts the byte firmware update state id found in the firmware responses into the
 * FirmwareUpdateState enum. When no enum member has that value, it throws ArgumentException with
 * the id in the message.
 */
using System;
using Zallevia.Engp.Contract.Services.FirmwareUpdate;

namespace Zallevia.Engp.Services.Methods.FirmwareUpdate
{
    internal static class FirmwareUpdateHelper
    {
        public static FirmwareUpdateState GetFirmwareUpdateState(byte firmwareUpdateStateId)
        {
            if (!Enum.IsDefined(typeof(FirmwareUpdateState), firmwareUpdateStateId))
            {
                throw new ArgumentException(
                    $"There is no Firmware Update state defined for id: '{firmwareUpdateStateId}'");
            }

            return (FirmwareUpdateState) firmwareUpdateStateId;
        }
    }
}
