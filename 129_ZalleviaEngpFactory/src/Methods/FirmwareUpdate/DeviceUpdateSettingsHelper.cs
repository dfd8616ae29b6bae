/*
 * Packs a device count, a firmware identification format and a firmware-check flag into one 16-bit
 * settings word. Bits 0–8 hold the count, bits 9–12 the format, and bit 13 the flag.
 */
namespace Zallevia.Engp.Factory.Methods.FirmwareUpdate
{
    public static class DeviceUpdateSettingsHelper
    {
        private const ushort NumberOfDevicesMask = 0b0000_0001_1111_1111;
        private const ushort FirmwareIdentificationFormatMask = 0b0001_1110_0000_0000;
        private const ushort DisableFirmwareCheckMask = 0b0010_0000_0000_0000;

        public static ushort CreateDeviceUpdateSettings(
            ushort numberOfDevices,
            FirmwareIdentificationFormat format,
            bool disableFirmwareCheck)
        {
            // Counts above 511 keep only their low nine bits, so 513 becomes 1.
            int numberOfDevicesMasked = numberOfDevices & NumberOfDevicesMask;
            // The format value is masked in place, not shifted, so Offset (0) adds no bits.
            int firmwareIdentificationFormatMasked = (ushort)format & FirmwareIdentificationFormatMask;
            ushort deviceUpdateSettings = (ushort)(numberOfDevicesMasked | firmwareIdentificationFormatMasked);

            if (disableFirmwareCheck)
            {
                deviceUpdateSettings |= DisableFirmwareCheckMask;
            }

            return deviceUpdateSettings;
        }
    }
}
