/*
 * Drives a device firmware update over a raw SMI connection: it puts the device into bootloader
 * mode, streams the firmware through SmiBlobTransfer, sends an activation command, and then checks
 * that bootloader mode has ended. Each step is an SMI read or write of a device variable,
 * serialized by SmiFrameHandler and sent through the raw connection's byte-array SendReceiveAsync.
 * A caller-supplied IProgress receives percentages along the way: 15 once bootloader mode is
 * confirmed, 15 to 95 during the blob transfer, then 97 and 99. The three polling loops treat a
 * TaskCanceledException from the helpers as "device not ready yet" and retry after one second.
 */
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Smi.Data;
using Zallevia.Smi.Frame;
using Zallevia.Smi.Properties;
// ReSharper disable RedundantArgumentDefaultValue
#pragma warning disable 1591

namespace Zallevia.Smi.Net
{
    public class SmiFirmwareTransfer
    {

        #region Fields

        // ReSharper disable once InconsistentNaming
        private SmiRawConnection _connection;
        private DeviceAddress deviceAddress;
        private SmiBlobTransfer blobTransfer;
        /// <summary>
        /// Set on each TransferFirmwareAndActivation call, because POnProgressChanged reports
        /// through it while the blob is transferred.
        /// </summary>
        private IProgress<int> _progress;
        /// <summary>
        /// Command ids that SendSystemCommand writes as a single data byte to the system variable.
        /// </summary>
        private readonly byte _bmUnlockSCommand = 80;
        private readonly byte _bmUnlockFCommand = 81;
        private readonly byte _bmUnlockTCommand = 82;
        private readonly byte _bmActivateCommand = 83;
        #endregion


        #region Constructor

        public SmiFirmwareTransfer(SmiRawConnection connection, DeviceAddress deviceAddress)
        {
            _connection = connection;
            this.deviceAddress = deviceAddress;
            // The blob transfer shares this connection and device address, so it runs over the
            // same socket as the commands around it.
            blobTransfer = new SmiBlobTransfer(connection, deviceAddress, 10);           
        }

        #endregion


        #region Public Methods       

        /// <summary>
        /// Returns true or throws. The retries value sets how many attempts each polling loop
        /// makes. If retries is zero or less, the three loops are skipped and their conditions are
        /// never confirmed.
        /// </summary>
        public async Task<bool> TransferFirmwareAndActivation(Stream firmware, string password, int retries, IProgress<int> progress, CancellationToken ct)
        {
            int retryCount = retries;

            _progress = progress;

            //Step 1: Check Bootloader active
            var isBootmodeActive = await CheckBootmodeStatus(ct);
            // If the device already reports bootloader mode, the password and unlock steps are
            // skipped and the transfer starts at once.
            if (isBootmodeActive == false)
            {
                //Step 2: Send Firmware Unlock Password
                if (password != null)
                {
                    // A null password skips the password write entirely.
                    await SendFirmwarePassword(password, ct);
                }

                //Step 3: Unlock Bootloader Mode                
                await UnlockBootloaderMode(ct);

                //Wait until bootmode is activated
                while (retryCount > 0)
                {
                    // Example with retries = 3: each failed check waits one second and counts down
                    // 3→2→1→0, so the exception comes after the third failed check and its delay.
                    try
                    {
                        bool isActive = await CheckBootmodeStatus(ct);
                        if (isActive == true)
                        {
                            break;
                        }
                    }
                    catch(TaskCanceledException)
                    {
                        // No device offline exception here. We do retries anyways
                    }
                    
                    // try again
                    await Task.Delay(1000, ct);
                    // The count drops only after the delay, so the last attempt also waits one
                    // second before the failure is thrown.
                    if (--retryCount == 0)
                    {
                        throw new SmiRequestException(new SmiResult(ResultType.Host, 0x1000));
                    }
                }
            }

            _progress.Report(15);

            //Step 4: Transfer Blob
            var curProgress = new Progress<int>();
            curProgress.ProgressChanged += POnProgressChanged;
            // Channel 0x01 is passed through to the blob transfer as it stands.
            var blobTransferred = await blobTransfer.TransferBlob(firmware, 0x01, curProgress, ct);
            // Detaching the handler stops a later report from this Progress instance from reaching
            // _progress.
            curProgress.ProgressChanged -= POnProgressChanged;

            if (blobTransferred == false)
            {
                throw new SmiRequestException(new SmiResult(ResultType.Host, 0x1000), Resources.FirmwareTransferFailed);
            }

            //Step 5: Firmware Activation (Send System Command 83)
            retryCount = retries;

            while (retryCount > 0)
            {                
                try
                {
                    // SendSystemCommand returns only true. An unsuccessful write response comes
                    // back as TaskCanceledException, which triggers a retry. A missing or
                    // unexpected response comes back as SmiRequestException, which is not caught
                    // here and ends the transfer.
                    var activateSuccess = await SendSystemCommand(_bmActivateCommand, ct);
                    if (activateSuccess == true)
                    {
                        break;
                    }
                }
                catch(TaskCanceledException)
                {
                    // No device offline exception here. We do retries anyways
                }
                // try again
                await Task.Delay(1000, ct);
                if (--retryCount == 0)
                {
                    throw new SmiRequestException(new SmiResult(ResultType.Host, 0x1000));
                }
            }
            // A fixed pause after activation, before the polling in step 6 begins.
            await Task.Delay(1500, ct);
            _progress.Report(97);

            //Step 6: After restart bootloader mode shall be deactivated (check)
            retryCount = retries;
            while (retryCount > 0)
            {
                
                try
                {
                    var isActive = await CheckBootmodeStatus(ct);
                    // This loop succeeds on the opposite condition to the first one: it waits for
                    // the bootloader flag to be cleared.
                    if (isActive == false)
                    {
                        break;
                    }
                }
                catch(TaskCanceledException)
                {
                    // No device offline exception here. We do retries anyways
                }
                // try again
                await Task.Delay(1000, ct);
                if (--retryCount == 0)
                {
                    throw new SmiRequestException(new SmiResult(ResultType.Host, 0x1000));
                }
            }

            _progress.Report(99);

            // Success
            return true;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Maps the blob transfer's 0 to 100 onto the overall range. For example, e = 50 gives 15 +
        /// 40 = 55, and e = 100 gives 95. The cast truncates, so e = 1 gives 15.
        /// </summary>
        private void POnProgressChanged(object sender, int e)
        {
            _progress.Report((int) (15 + e * 0.8));
        }

        /// <summary>
        /// Reads the variable at 0x43BF, 0x00 and decodes it through DataObjectFactory into a
        /// BootmodeStatus. The caller must treat a thrown TaskCanceledException as "status not
        /// available" rather than as cancellation.
        /// </summary>
        private async Task<bool> CheckBootmodeStatus(CancellationToken ct)
        {
            var bootmodeStatusAddress = new VarAddress(0x43BF, 0x00);
            var requestBootmodeStatus = new SmiFrame
            {
                DeviceAddress = deviceAddress,
                Payload = new SmiReadReqPayload
                {
                    Address = bootmodeStatusAddress
                }
            };

            var response = await SendReceiveAsync(requestBootmodeStatus, ct);
            if (response == null)
            {
                throw new SmiRequestException(new SmiResult(ResultType.Host, 0x1000), Resources.FirmwareBootmodeStatusFailed);
            }
            
            // The cast assumes the reply is a read response; any other payload type throws
            // InvalidCastException, which the retry loops do not catch.
            var bootmodePayload = (SmiReadResPayload)response.Payload;
            if(bootmodePayload.Successful)
            {
                var bootmodeObject = (BootmodeStatus)DataObjectFactory.Default.CreateDataObject(bootmodeStatusAddress, bootmodePayload.Data);
                return bootmodeObject.BootloaderActive;
            }
            else
            {
                // If status frame could not be received assume that device is in init state
                throw new TaskCanceledException();
            }
        }

        private async Task UnlockBootloaderMode(CancellationToken ct)
        {
            // The nine commands are sent strictly in this order, one request at a time.
            var unlockBootmodeCommands = new[]
            {
                _bmUnlockSCommand,
                _bmUnlockFCommand,
                _bmUnlockTCommand,
                _bmUnlockFCommand,
                _bmUnlockFCommand,
                _bmUnlockFCommand,
                _bmUnlockFCommand,
                _bmUnlockTCommand,
                _bmUnlockFCommand
            };

            foreach (var command in unlockBootmodeCommands)
            {
                try
                {                    
                    await SendSystemCommand(command, ct);
                }
                catch(TaskCanceledException)
                {
                    // The first unsuccessful step aborts the sequence, so later commands are not
                    // sent.
                    throw new SmiRequestException(new SmiResult(ResultType.Host, 0x1000), Resources.FirmwareSysCommandFailed);
                }
            }
        }

        private async Task<bool> SendSystemCommand(byte commandId, CancellationToken ct)
        {            
            // All system commands share this one variable address. Only the written byte differs.
            var systemVarAddress = new VarAddress(0x002, 0x00);

            var requestBootmodeUnlockStep = new SmiFrame
            {
                DeviceAddress = deviceAddress,
                Payload = new SmiWriteReqPayload
                {
                    Address = systemVarAddress,
                    Data = new byte[] { commandId },
                }
            };
            var response = await SendReceiveAsync(requestBootmodeUnlockStep, ct);
            if (response != null)
            {
                if (response.Payload is SmiWriteResPayload unlockPayload)
                {
                    if (unlockPayload.Successful)
                    {
                        return true;
                    }
                    else
                    {
                        throw new TaskCanceledException();
                    }
                }                
            }

            // Reached when there is no response or the reply is not a write response.
            throw new SmiRequestException(new SmiResult(ResultType.Host, 0x1000), Resources.FirmwareSysCommandFailed);
        }

        private async Task SendFirmwarePassword(string password, CancellationToken ct)
        {
            var fwPasswordAddress = new VarAddress(0x43BD, 0x00);
            var requestFwPassword = new SmiFrame
            {
                DeviceAddress = deviceAddress,
                Payload = new SmiWriteReqPayload
                {
                    Address = fwPasswordAddress,
                    Data = System.Text.Encoding.GetEncoding("UTF-8").GetBytes(password)
                }
            };
            var result = await SendReceiveAsync(requestFwPassword, ct);
            // Only an explicit unsuccessful write response raises an error. A null response or a
            // payload of another type passes silently.
            if (result != null)
            {
                if (result.Payload is SmiWriteResPayload writeResPayload)
                {
                    if (writeResPayload.Successful == false)
                    {
                        // Unlike the other failures, this one carries the device's own result
                        // rather than the fixed host code.
                        throw new SmiRequestException(writeResPayload.Result, Resources.FirmwarePasswordFailed);
                    }
                }
            }
        }

        /// <summary>
        /// Serializes the frame with its two-byte size prefix, exchanges the bytes over the raw
        /// connection, and parses the reply. This mirrors SmiRawConnection.SendReceiveAsync, so the
        /// closed-connection check in SmiConnection still applies.
        /// </summary>
        private async Task<SmiFrame> SendReceiveAsync(SmiFrame frame, CancellationToken ct)
        {
            var requestFrameData = SmiFrameHandler.Default.ToFrameData(frame);

            var responseFrameData = await _connection.SendReceiveAsync(requestFrameData, ct);

            var response = SmiFrameHandler.Default.ToFrame(responseFrameData);

            return response;
        }
        #endregion
        
    }
}
