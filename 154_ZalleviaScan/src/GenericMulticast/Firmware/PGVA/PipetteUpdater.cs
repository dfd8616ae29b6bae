using System;

namespace Zallevia.Scan.GenericMulticast.Firmware.PGVA
{
    /// <summary>
    /// Drives a PGVA update over Modbus TCP through the base-class register helpers; application
    /// and bootloader both listen on the same port and unit ID.
    /// </summary>
    internal class PipetteUpdater : LTUpdaterBase
    {
        #region Constants

        /// <summary>
        /// PGVA application TCP Modbus port
        /// </summary>
        private const ushort tcpPort = 502;

        /// <summary>
        /// PGVA application Modbus unit ID (Slave ID)
        /// </summary>
        private const byte unitId = 17;

        // Application mode/state registers

        /// <summary>
        /// Modbus register for entering/exiting mode-specific applications (e.g. maintenance mode, bootloader mode)
        /// </summary>
        private const ushort APP_MODE_SELECT_REGISTER = 4114;

        /// <summary>
        /// Writing value 0x01 to <see cref="APP_MODE_SELECT_REGISTER"/>, switches the application to maintenance mode
        /// </summary>
        private const ushort APP_MODE_SELECT_REGISTER_MAINTENANCE_MODE_VALUE = 0x0001;

        /// <summary>
        /// Writing value 0x02 to <see cref="APP_MODE_SELECT_REGISTER"/>, switches the application to bootloader mode
        /// </summary>
        private const ushort APP_MODE_SELECT_REGISTER_BOOTLOADER_MODE_VALUE = 0x0002;

        // Bootloader functions/registers

        /// <summary>
        /// Modbus base (start address) of a write-multiple-binary-register request for updating the firmware in PGVA (bootloader only!)
        /// </summary>
        private const ushort BOOTLOADER_WRITE_APP_FW_BASE_REGISTER = 5096;

        /// <summary>
        /// Modbus base (start address) of a write-multiple-binary-register request for updating the web resources in PGVA (bootloader only!)
        /// </summary>
        private const ushort BOOTLOADER_WRITE_WEBRESOURCES_BASE_REGISTER = 6096;

        /// <summary>
        /// The Modbus HR register (w/o offset, i.e. for TCP always 1 higher than the MB PDU address) to mark a firmware update successfull
        /// Write value <see cref="MARK_FW_UPDATE_SUCCESSFUL_REGISTER_VALUE"/> to mark the firmware update as successfull (bootloader only!)
        /// </summary>
        private const ushort MARK_FW_UPDATE_SUCCESSFUL_REGISTER = 4998;

        /// <summary>
        /// The value to be written to HR register <see cref="MARK_FW_UPDATE_SUCCESSFUL_REGISTER"/> to mark the firmware update as successfull (bootloader only!)
        /// </summary>
        private const ushort MARK_FW_UPDATE_SUCCESSFUL_REGISTER_VALUE = 0x0001;

        /// <summary>
        /// The Modbus HR register (w/o offset, i.e. for TCP always 1 higher than the MB PDU address) to mark a web-resource update successfull
        /// Write value <see cref="MARK_WEB_RES_UPDATE_SUCCESSFUL_REGISTER_VALUE"/> to mark the web-resource update as successfull (bootloader only!)
        /// </summary>
        private const ushort MARK_WEB_RES_UPDATE_SUCCESSFUL_REGISTER = 4596;

        /// <summary>
        /// The value to be written to HR register <see cref="MARK_WEB_RES_UPDATE_SUCCESSFUL_REGISTER"/> to mark the web-resource update as successfull (bootloader only!)
        /// </summary>
        private const ushort MARK_WEB_RES_UPDATE_SUCCESSFUL_REGISTER_VALUE = 0x270F;


        /// <summary>
        /// Both are read as input registers, not holding registers.
        /// </summary>
        private const ushort PRODUCT_ID_REGISTER = 434;
        private const ushort HARDWARE_REV_REGISTER = 435;

        /// <summary>
        /// Manipulative user access mode status register.
        /// </summary>
        private const ushort MAN_MODE_STATUS_REGISTER = 433;

        /// <summary>
        /// Register to send the authentication code on.
        /// </summary>
        private const ushort START_AUTH_REGISTER = 4396;

        /// <summary>
        /// Read authentication request seed from here.
        /// </summary>
        private const ushort READ_SEED_REGISTER = 432;

        /// <summary>
        /// Write hashed key to here for authentication.
        /// </summary>
        private const ushort TRY_AUTH_REGISTER = 4397;

        #endregion

        /// <summary>Connect to the application.
        /// </summary>
        /// <param name="ip">The ip.</param>
        /// <returns></returns>
        public override bool TryConnectToApplication(string ip)
        {
            // The application uses the same port as the bootloader, so the port alone cannot tell
            // which one answered.
            const ushort tcpAppPort = tcpPort;
            return TryConnect(ip, tcpAppPort);
        }

        /// <summary>Enably maintenance mode.
        /// </summary>
        /// <returns></returns>
        public override bool Authenticate()
        {
            // Puts the device in maintenance mode; no unlock step is done here.
            WriteSingleHoldingReg(APP_MODE_SELECT_REGISTER, APP_MODE_SELECT_REGISTER_MAINTENANCE_MODE_VALUE, unitId);
            // Gives the device a second to switch before the mode register is read back; a shorter
            // wait can make the check see the old mode.
            System.Threading.Thread.Sleep(1000);

            // now check if maintenance mode was set successfully
            return ReadSingleHoldingReg(APP_MODE_SELECT_REGISTER, unitId) == APP_MODE_SELECT_REGISTER_MAINTENANCE_MODE_VALUE;
        }

        /// <summary>
        /// Switches the PGVA from application (e.g. maintenance) mode to bootloader mode.
        /// </summary>
        /// <remarks>
        /// NOTE: (PGVA) Do not forget to disconnect the application after the mode change
        /// before trying to connect to the bootloader.
        /// </remarks>
        public override void EnterBootloaderMode()
        {
            // The device drops to its bootloader after this write, so the application connection
            // is closed at once.
            WriteSingleHoldingReg(APP_MODE_SELECT_REGISTER, APP_MODE_SELECT_REGISTER_BOOTLOADER_MODE_VALUE, unitId);
            Disconnect();
            // Returns only after the wait; the caller must connect again through
            // TryConnectToBootloader.
            WaitToEnterBootloaderMode();
        }

        /// <summary>
        /// Tries to unlock the PGVA device so that flashing binaries can be performed.
        /// </summary>
        /// <returns><c>true</c> if the pipette was unlocked.</returns>
        public override bool UnlockDevice()
        {
            // access privileges already unlocked?
            if (ReadSingleInputReg(MAN_MODE_STATUS_REGISTER, unitId) == 1)
            {
                // Already unlocked, so the seed exchange is skipped and no new auth request is
                // started.
                return true;
            }

            //start auth
            const ushort startAuth = 0x270f; // authRequest 9999
            // Starts a new challenge; the seed read next belongs to this request, so the write
            // must come first.
            WriteSingleHoldingReg(START_AUTH_REGISTER, startAuth, unitId);

            //read seed
            var seed = ReadSingleInputReg(READ_SEED_REGISTER, unitId);

            //hash it
            var hashedKey = Hash.CalculateHash(seed);

            //set Hash
            WriteSingleHoldingReg(TRY_AUTH_REGISTER, hashedKey, unitId);

            //currently there is no response for the set method
            //so use getter to check if it worked
            var unlocked = ReadSingleInputReg(MAN_MODE_STATUS_REGISTER, unitId);

            // The hash write returns no result, so the status register is the only proof of a
            // successful unlock.
            return unlocked == 1;
        }

        /// <summary>Try to connect to the firmware updater.
        /// </summary>
        /// <param name="ip">The ip.</param>
        /// <returns></returns>
        public override bool TryConnectToBootloader(string ip)
        {
            // Same port as the application, so a connection alone does not prove the device is in
            // the bootloader.
            const ushort tcpBlPort = tcpPort;
            if (TryConnect(ip, tcpBlPort))
            {
                // Confirms the mode register reads bootloader mode; an open connection to the
                // application returns false here.
                return ReadSingleHoldingReg(APP_MODE_SELECT_REGISTER, unitId) == APP_MODE_SELECT_REGISTER_BOOTLOADER_MODE_VALUE;
            }
            return false;
        }

        /// <summary>Download firmware to the device.
        /// </summary>
        /// <param name="base64EncodedDataFilename">The path and filename of the base64 encoded binary data.</param>
        public override void DownloadFirmware(string base64EncodedDataFilename)
        {
            // Firmware and web resources differ only in base register and blob type; the shared
            // helper does the transfer.
            DownloadBinaryImage(base64EncodedDataFilename,
                                BOOTLOADER_WRITE_APP_FW_BASE_REGISTER,
                                unitId,
                                FFWUFirmwareLoader.BlobType.APP_FIRMWARE);
        }

        /// <summary>Download web resources to the device.
        /// </summary>
        /// <param name="base64EncodedDataFilename">The path and filename of the base64 encoded binary data.</param>
        public override void DownloadWebResources(string base64EncodedDataFilename)
        {
            DownloadBinaryImage(base64EncodedDataFilename,
                                BOOTLOADER_WRITE_WEBRESOURCES_BASE_REGISTER,
                                unitId,
                                FFWUFirmwareLoader.BlobType.WEB_RESOURCES);
        }

        /// <summary>Check the device firmware hash to verify the download was successful.
        /// </summary>
        /// <param name="referenceChecksum">The firmware check sum.</param>
        /// <returns></returns>
        public override bool VerifyFirmware(UInt32 referenceChecksum)
        {
            // The checksum is checked against the same base register the image was written to.
            return VerifyBinaryImage(referenceChecksum,
                                     BOOTLOADER_WRITE_APP_FW_BASE_REGISTER,
                                     unitId,
                                     FFWUFirmwareLoader.BlobType.APP_FIRMWARE);
        }

        /// <summary>Check the device Web resources hash to verify the download was successful.
        /// </summary>
        /// <param name="referenceChecksum">The web resources check sum.</param>
        /// <returns></returns>
        public override bool VerifyWebResources(UInt32 referenceChecksum)
        {
            return VerifyBinaryImage(referenceChecksum,
                                     BOOTLOADER_WRITE_WEBRESOURCES_BASE_REGISTER,
                                     unitId,
                                     FFWUFirmwareLoader.BlobType.WEB_RESOURCES);
        }

        /// <summary>
        /// Switch back to the main application after a successful update of the device firmware.
        /// </summary>
        /// <remarks>
        /// NOTE: (PGVA) This function needs to be called on the updated device's bootloader for it to
        /// eventually switch back to the (updated) main application.
        /// NOTE: (PGVA) Do not forget to Disconnect() after completing this operation.
        /// </remarks>
        public override void MarkFirmwareUpdateSuccessful()
        {
            // Same helper as for web resources, with the firmware register and value.
            MarkFirmwareUpdateSuccessful(MARK_FW_UPDATE_SUCCESSFUL_REGISTER,
                                         MARK_FW_UPDATE_SUCCESSFUL_REGISTER_VALUE,
                                         unitId);
        }

        /// <summary>
        /// Switch back to the main application after a successful update of the device firmware.
        /// </summary>
        /// <remarks>
        /// NOTE: (PGVA) This function needs to be called on the updated device's bootloader for it to
        /// eventually switch back to the (updated) main application.
        /// NOTE: (PGVA) Do not forget to Disconnect() after completing this operation.
        /// </remarks>
        public override void MarkWebResourcesUpdateSuccessful()
        {
            // Web resources are marked with their own register and value 0x270F, not the firmware
            // value 0x0001.
            MarkFirmwareUpdateSuccessful(MARK_WEB_RES_UPDATE_SUCCESSFUL_REGISTER,
                                         MARK_WEB_RES_UPDATE_SUCCESSFUL_REGISTER_VALUE,
                                         unitId);
        }

        /// <summary>Get the product ID from the device.
        /// </summary>
        /// <returns></returns>
        public override ushort GetProductId()
        {
            // Read from an input register, unlike the mode register, which is a holding register.
            return ReadSingleInputReg(PRODUCT_ID_REGISTER, unitId);
        }

        /// <summary>Get the hardware revision from the device.
        /// </summary>
        /// <returns></returns>
        public override ushort GetHardwareRev()
        {
            return ReadSingleInputReg(HARDWARE_REV_REGISTER, unitId);
        }
    }
}
