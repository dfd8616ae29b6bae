/*
 * Fills in LTUpdaterBase for one device family, using fixed Modbus addresses on unit 1 and port
 * 502 for both the application and the bootloader. Authenticate selects maintenance mode.
 * UnlockDevice answers a seed challenge with Hash.CalculateHash, and EnterBootloaderMode switches
 * mode and drops the connection. Application firmware and web resources use separate base
 * registers, and each Verify reads back from the base its Download wrote.
 */
using System;

namespace Zallevia.Scan.GenericMulticast.Firmware.PGVA
{
    class PGVAUpdater : LTUpdaterBase
    {
        const UInt16 tcpPort = 502;
        const byte unitId = 1;

        const UInt16 APP_MODE_SELECT_REGISTER = 4114;
        const UInt16 APP_MODE_SELECT_REGISTER_MAINTENANCE_MODE_VALUE = 0x01;
        const UInt16 APP_MODE_SELECT_REGISTER_BOOTLOADER_MODE_VALUE = 0x02;

        const UInt16 BOOTLOADER_WRITE_APP_FW_BASE_REGISTER = 5096;
        const UInt16 BOOTLOADER_WRITE_WEBRESOURCES_BASE_REGISTER = 6096;
        const UInt16 MARK_FW_UPDATE_SUCCESSFUL_REGISTER = 4998;
        const UInt16 MARK_FW_UPDATE_SUCCESSFUL_REGISTER_VALUE = 0x01;
        const UInt16 MARK_WEB_RES_UPDATE_SUCCESSFUL_REGISTER = 4596;
        const UInt16 MARK_WEB_RES_UPDATE_SUCCESSFUL_REGISTER_VALUE = 9999;

        const UInt16 PRODUCT_ID_REGISTER = 434;
        const UInt16 HARDWARE_REV_REGISTER = 435;

        const UInt16 MAN_MODE_STATUS_REGISTER = 357;

        const UInt16 START_AUTH_REGISTER = 4296;
        const UInt16 START_AUTH_VALUE = 9999;
        const UInt16 READ_SEED_REGISTER = 356;
        const UInt16 TRY_AUTH_REGISTER = 4297;

        public override bool TryConnectToApplication(string ip)
        {
            return TryConnect(ip, tcpPort);
        }

        /// <summary>
        /// Requests maintenance mode and waits one second. Succeeds only if the mode register then
        /// reads back the maintenance value.
        /// </summary>
        public override bool Authenticate()
        {
            WriteSingleHoldingReg(APP_MODE_SELECT_REGISTER, APP_MODE_SELECT_REGISTER_MAINTENANCE_MODE_VALUE, unitId);
            System.Threading.Thread.Sleep(1000);
            return ReadSingleHoldingReg(APP_MODE_SELECT_REGISTER, unitId) == APP_MODE_SELECT_REGISTER_MAINTENANCE_MODE_VALUE;
        }

        /// <summary>
        /// Returns at once when the status register already reads 1. Otherwise it writes the start
        /// value, reads the seed, writes its hash to the try register, and reads the status again;
        /// the result is true only if it then reads 1.
        /// </summary>
        public override bool UnlockDevice()
        {
            // Is device already unlocked?
            if (ReadSingleInputReg(MAN_MODE_STATUS_REGISTER, unitId) == 1)
            {
                // Device is already unlocked
                return true;
            }

            // Start authentication and read seed
            WriteSingleHoldingReg(START_AUTH_REGISTER, START_AUTH_VALUE, unitId);
            ushort seed = ReadSingleInputReg(READ_SEED_REGISTER, unitId);

            // Calculate hash
            ushort hash = Hash.CalculateHash(seed);

            // Send hash for auth
            WriteSingleHoldingReg(TRY_AUTH_REGISTER, hash, unitId);

            // Check whether the device is unlocked now
            return ReadSingleInputReg(MAN_MODE_STATUS_REGISTER, unitId) == 1;
        }

        /// <summary>
        /// Maintenance mode is written before bootloader mode. After the switch the connection is
        /// closed, and the base class waits about three seconds before a reconnect is attempted.
        /// </summary>
        public override void EnterBootloaderMode()
        {
            WriteSingleHoldingReg(APP_MODE_SELECT_REGISTER, APP_MODE_SELECT_REGISTER_MAINTENANCE_MODE_VALUE, unitId);
            WriteSingleHoldingReg(APP_MODE_SELECT_REGISTER, APP_MODE_SELECT_REGISTER_BOOTLOADER_MODE_VALUE, unitId);
            Disconnect();
            WaitToEnterBootloaderMode();
        }

        public override bool TryConnectToBootloader(string ip)
        {
            return TryConnect(ip, tcpPort);
        }

        public override void DownloadFirmware(string base64EncodedData)
        {
            DownloadBinaryImage(base64EncodedData, BOOTLOADER_WRITE_APP_FW_BASE_REGISTER, unitId, FFWUFirmwareLoader.BlobType.APP_FIRMWARE);
        }

        public override void DownloadWebResources(string base64EncodedData)
        {
            DownloadBinaryImage(base64EncodedData, BOOTLOADER_WRITE_WEBRESOURCES_BASE_REGISTER, unitId, FFWUFirmwareLoader.BlobType.WEB_RESOURCES);
        }

        public override bool VerifyFirmware(uint referenceChecksum)
        {
            return VerifyBinaryImage(referenceChecksum, BOOTLOADER_WRITE_APP_FW_BASE_REGISTER, unitId, FFWUFirmwareLoader.BlobType.APP_FIRMWARE);
        }

        public override bool VerifyWebResources(uint referenceChecksum)
        {
            return VerifyBinaryImage(referenceChecksum, BOOTLOADER_WRITE_WEBRESOURCES_BASE_REGISTER, unitId, FFWUFirmwareLoader.BlobType.WEB_RESOURCES);
        }

        public override void MarkFirmwareUpdateSuccessful()
        {
            MarkFirmwareUpdateSuccessful(MARK_FW_UPDATE_SUCCESSFUL_REGISTER, MARK_FW_UPDATE_SUCCESSFUL_REGISTER_VALUE, unitId);
        }

        /// <summary>
        /// Reuses the base class's single-register write, with the web-resources register and
        /// value.
        /// </summary>
        public override void MarkWebResourcesUpdateSuccessful()
        {
            MarkFirmwareUpdateSuccessful(MARK_WEB_RES_UPDATE_SUCCESSFUL_REGISTER, MARK_WEB_RES_UPDATE_SUCCESSFUL_REGISTER_VALUE, unitId);
        }

        /// <summary>
        /// Both identity values come from input registers, and FirmwareHandler matches them against
        /// the package's regex patterns.
        /// </summary>
        public override ushort GetProductId()
        {
            return ReadSingleInputReg(PRODUCT_ID_REGISTER, unitId);
        }

        public override ushort GetHardwareRev()
        {
            return ReadSingleInputReg(HARDWARE_REV_REGISTER, unitId);
        }
    }
}
