using Zallevia.Interfaces.DeviceCommunication;
using Zallevia.Interfaces.DeviceCommunication.Enums;
using Zallevia.Interfaces.DeviceCommunication.Types;
using Zallevia.MtxClient.Can;
using Zallevia.MtxClient.Enums;
using Zallevia.MtxClient.Mtx;
using Zallevia.MtxClient.Udp;
using Zallevia.MtxClient.Usb;
using Zallevia.RawCommunication.Exceptions;
using Zallevia.RawCommunication.Interfaces;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace Zallevia.MtxClient
{
    /// <summary>
    /// MTX client for communication with network- and USB-devices with the MTx interface.
    /// </summary>
    public class ZalleviaMtxClient : IClient
    {
        #region Fields

        /// <summary>
        /// Communication object for the current connection.
        /// </summary>
        private IBaseCommunication _currentClientCommunication;

        /// <summary>
        /// Object for generation and check of MTx communication commands.
        /// </summary>
        private readonly MtxCommunicationRule _mtxCommunicationRule;

        /// <summary>
        /// Object for generation and check of CAN communication commands.
        /// </summary>
        private readonly CanCommunicationRule _canCommunicationRule;

        #endregion

        #region Properties

        /// <summary>
        /// The controller name of the currently connected device
        /// if <see cref="GetActualDeviceData"/> is not called, the property is null.
        /// </summary>
        public string DeviceControllerName { get; private set; }

        /// <summary>
        /// The firmware version of the currently connected device
        /// if <see cref="GetActualDeviceData"/> is not called, the property is null.
        /// </summary>
        public string DeviceFirmwareVersion { get; private set; }

        /// <summary>
        /// The family id of the currently connected device
        /// if <see cref="GetActualDeviceData"/> is not called, the property is null.
        /// </summary>
        public string DeviceFamilyId { get; private set; }

        /// <summary>
        /// The raw hardware version of the currently connected device
        /// if <see cref="GetActualDeviceData"/> is not called, the property is 0.
        /// </summary>
        public long DeviceHardwareVersionRaw { get; private set; }

        /// <summary>
        /// The hardware version of the currently connected device
        /// if <see cref="GetActualDeviceData"/> is not called, the property is null.
        /// </summary>
        public string DeviceHardwareVersion { get; private set; }

        /// <summary>
        /// The serial number of the currently connected device
        /// if <see cref="GetActualDeviceData"/> is not called, the property is null.
        /// </summary>
        public string DeviceSerialNumber { get; private set; }

        /// <summary>
        /// Indicates whether the currently connected device runs its application firmware,
        /// set by the boot state check.
        /// </summary>
        public bool DeviceFirmwareIsValid { get; private set; }

        /// <summary>
        /// The communication interface of the current client.
        /// </summary>
        public IBaseCommunication CurrentClientCommunication
        {
            get
            {
                if (_currentClientCommunication == null)
                {
                    throw new NotConnectedException();
                }

                return _currentClientCommunication;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ZalleviaMtxClient" /> class.
        /// </summary>
        public ZalleviaMtxClient()
        {
            _mtxCommunicationRule = new MtxCommunicationRule();
            _canCommunicationRule = new CanCommunicationRule();
        }

        #endregion

        #region Interface Implementation

        /// <summary>
        /// Connects the client to a device.
        /// </summary>
        /// <param name="connectionParameters">Connection parameters.</param>
        public void Connect(IConnectionParameters connectionParameters)
        {
            switch (connectionParameters.ConnectionType)
            {
                case ConnectionTypes.Udp:
                    _currentClientCommunication = new MtxUdpCommunication();
                    break;
                case ConnectionTypes.Usb:
                    _currentClientCommunication = new MtxUsbCommunication();
                    break;
                default:
                    throw new NotSupportedException(
                        string.Format("Die Schnittstelle \"{0}\" wird nicht unterstützt!",
                            connectionParameters.ConnectionType));
            }

            // Goes through the property, so Connect fails with NotConnectedException if no
            // communication object was created.
            CurrentClientCommunication.Connect(connectionParameters);
        }

        /// <summary>
        /// Disconnects the client from the device.
        /// </summary>
        public void Disconnect()
        {
            CurrentClientCommunication.Disconnect();
            // Cleared only after a successful Disconnect; if it throws, the field keeps the old
            // connection.
            _currentClientCommunication = null;
        }

        /// <summary>
        /// Reads a value, the minimum, the maximum or the actual value out of an MTx object with the MTx interface.
        /// </summary>
        /// <param name="mtxObject">Object to read from.</param>
        /// <param name="communicationType">Type of communication.</param>
        /// <param name="timeout">The client-side communication receive timeout in milliseconds.</param>
        /// <returns>The result of the operation.</returns>
        public MtxCommunicationResult ReadMtxObject(MtxObject mtxObject, CommunicationTypes communicationType,
            int timeout = -1)
        {
            Debug.Assert(mtxObject.KoObject != null,
                "ZalleviaMtxClient.ReadMtxObjectAsync: The index of the given MtxObject is not specified!");

            string sendString = _mtxCommunicationRule.GenerateReadCommand(mtxObject, communicationType);
            // Uses the field directly, so a missing connection shows up as a
            // NullReferenceException and not as NotConnectedException.
            string receiveString = _currentClientCommunication.SendAndReceiveStringData(sendString, timeout);

            MtxDeviceResponse deviceResponse = _mtxCommunicationRule.ParseDeviceResponse(receiveString);
            // A response that does not parse as a value is treated as an error-code reply; if it
            // does not parse as that either, the evaluation throws.
            if (deviceResponse == null)
            {
                return EvaluateMtxErrorCode(receiveString, communicationType);
            }
            if (!deviceResponse.IsValid)
            {
                throw new InvalidDataException("The checksum of the device response is invalid!");
            }
            // Rejects replies that belong to another index, so a stale answer to an earlier
            // request is not taken as this object's value.
            if (deviceResponse.Index != mtxObject.KoObject.Value)
            {
                throw new InvalidDataException("The device response contains an unexpected object index!");
            }

            switch (communicationType)
            {
                case CommunicationTypes.ReadValue:
                    mtxObject.Value = deviceResponse.Value;
                    break;
                case CommunicationTypes.ReadMinimum:
                    mtxObject.Minimum = deviceResponse.Value;
                    break;
                case CommunicationTypes.ReadMaximum:
                    mtxObject.Maximum = deviceResponse.Value;
                    break;
                case CommunicationTypes.ReadActualValue:
                    mtxObject.ActualValue = deviceResponse.Value;
                    break;
            }

            return new MtxCommunicationResult(true, 0);
        }

        /// <summary>
        /// Writes the value of an MTx object with the MTx interface.
        /// </summary>
        /// <param name="mtxObject">Object to write to.</param>
        /// <param name="timeout">The client-side communication receive timeout in milliseconds.</param>
        /// <returns>The result of the operation.</returns>
        public MtxCommunicationResult WriteMtxObject(MtxObject mtxObject, int timeout = -1)
        {
            Debug.Assert(mtxObject.KoObject != null,
                "ZalleviaMtxClient.WriteMtxObjectAsync: The index of the given MtxObject is not specified!");

            string sendString = _mtxCommunicationRule.GenerateWriteCommand(mtxObject);
            string receiveString = _currentClientCommunication.SendAndReceiveStringData(sendString, timeout);

            if (!_mtxCommunicationRule.IsOk(receiveString))
            {
                return EvaluateMtxErrorCode(receiveString, CommunicationTypes.WriteValue);
            }

            return new MtxCommunicationResult(true, 0);
        }

        /// <summary>
        /// Reads a value out of a CAN object.
        /// </summary>
        /// <param name="canObject">Object to read from.</param>
        /// <param name="timeout">The client-side communication receive timeout in milliseconds.</param>
        /// <returns>The result of the operation.</returns>
        public MtxCommunicationResult ReadCanObject(CanObject canObject, int timeout = -1)
        {
            if (_currentClientCommunication == null)
            {
                throw new InvalidOperationException("The current client is not connected!");
            }
            Debug.Assert(canObject.Index != null,
                "ZalleviaMtxClient.ReadCanObjectAsync: The index of the given CanObject is not specified!");
            Debug.Assert(canObject.SubIndex != null,
                "ZalleviaMtxClient.ReadCanObjectAsync: The subindex of the given CanObject is not specified!");

            string sendString = _canCommunicationRule.GenerateReadCommand(canObject);
            string receiveString = _currentClientCommunication.SendAndReceiveStringData(sendString, timeout);

            return EvaluateCanDeviceResponse(receiveString, canObject, false);
        }

        /// <summary>
        /// Writes the value of a CAN object.
        /// </summary>
        /// <param name="canObject">Object to write to.</param>
        /// <param name="timeout">The client-side communication receive timeout in milliseconds.</param>
        /// <returns>The result of the operation.</returns>
        public MtxCommunicationResult WriteCanObject(CanObject canObject, int timeout = -1)
        {
            if (_currentClientCommunication == null)
            {
                throw new InvalidOperationException("The current client is not connected!");
            }
            Debug.Assert(canObject.Index != null,
                "ZalleviaMtxClient.WriteCanObjectAsync: The index of the given CanObject is not specified!");
            Debug.Assert(canObject.SubIndex != null,
                "ZalleviaMtxClient.WriteCanObjectAsync: The subindex of the given CanObject is not specified!");

            string sendString = _canCommunicationRule.GenerateWriteCommand(canObject);
            string receiveString = _currentClientCommunication.SendAndReceiveStringData(sendString, timeout);

            return EvaluateCanDeviceResponse(receiveString, canObject, true);
        }

        /// <summary>
        /// Evaluates a device response which contains an MTx error code.
        /// </summary>
        /// <param name="receiveString">The received data.</param>
        /// <param name="communicationType">Expected type of communication.</param>
        /// <returns>The result of the operation.</returns>
        private MtxCommunicationResult EvaluateMtxErrorCode(
            string receiveString, CommunicationTypes communicationType)
        {
            MtxDeviceErrorCode deviceErrorCode = _mtxCommunicationRule.ParseErrorCode(receiveString);
            if (deviceErrorCode == null)
            {
                if (_mtxCommunicationRule.IsChecksumError(receiveString))
                {
                    throw new InvalidDataException("The checksum of the data sent to the device is invalid!");
                }

                throw new InvalidDataException("The device response is invalid!");
            }
            // An error code for another command type means the reply does not belong to this
            // request.
            if (deviceErrorCode.CommunicationType != communicationType)
            {
                throw new InvalidDataException("The device repsonse contains an unexpected communication type!");
            }

            return new MtxCommunicationResult(false, deviceErrorCode.Value);
        }

        /// <summary>
        /// Evaluates a device response which normally is a return value for a CAN read command.
        /// </summary>
        /// <param name="receiveString">The received data.</param>
        /// <param name="canObject">The object to modify.</param>
        /// <param name="isWriteCommand">Send device response or read device response</param>
        /// <returns>The result of the operation.</returns>
        private MtxCommunicationResult EvaluateCanDeviceResponse(
            string receiveString, CanObject canObject, bool isWriteCommand)
        {
            CanDeviceResponse deviceResponse = _canCommunicationRule.ParseDeviceResponse(
                receiveString, canObject.DataType);
            if (deviceResponse == null)
            {
                throw new InvalidDataException("The device response is invalid!");
            }
            if (!deviceResponse.IsValid)
            {
                throw new InvalidDataException("The checksum of the device response is invalid!");
            }
            if (deviceResponse.Index != canObject.Index.Value)
            {
                throw new InvalidDataException("The device response contains an unexpected object index!");
            }
            if (deviceResponse.SubIndex != canObject.SubIndex.Value)
            {
                throw new InvalidDataException("The device response contains an unexpected object subindex!");
            }
            // For writes the device echoes the value back; a mismatch means the written value was
            // not applied as sent.
            if (isWriteCommand && deviceResponse.Value != canObject.Value)
            {
                throw new InvalidDataException("The device response contains an unexpected object value!");
            }

            // Only reads copy the device value into the object; writes leave it unchanged.
            if (!isWriteCommand)
            {
                canObject.Value = deviceResponse.Value;
                canObject.StringValue = deviceResponse.StringValue;
            }

            return new MtxCommunicationResult(true, 0);
        }

        /// <summary>
        /// Checks if the device is currently responding or not.
        /// The function verifies whether the device is serving (Service / Application).
        /// </summary>
        /// <param name="timeOut">Timeout in milliseconds after which the procedure is aborted.</param>
        /// <exception cref="System.TimeoutException">Thrown if the device does not respond in time.</exception>
        public void IsDeviceResponding(int timeOut)
        {
            var cancellationTokenSource = new CancellationTokenSource(timeOut);
            var isDeviceResponding = Task.Run(() => IsDeviceRespondingAsync(cancellationTokenSource.Token),
                cancellationTokenSource.Token);

            try
            {
                // Waiting on the same token ends the wait when the timeout elapses even if a query
                // is still blocked; any failure, including cancellation, surfaces as
                // TimeoutException.
                isDeviceResponding.Wait(cancellationTokenSource.Token);
            }
            catch (Exception ex)
            {
                throw new TimeoutException($"The device is not responding! {ex.Message}");
            }
        }

        /// <summary>
        /// Asynchronous operation that check repeatedly if the device is currently responding or not.
        /// The function verifies whether the device is serving (Service / Application).
        /// </summary>
        /// <param name="cancellationToken">Token that stops the repeated checks.</param>
        /// <returns>The task object representing the asynchronous operation.</returns>
        public Task<bool> IsDeviceRespondingAsync(CancellationToken cancellationToken)
        {
            return Task.Run(() =>
            {
                // Polls until APPLICATION is answered or the token is cancelled; other replies and
                // timeouts simply lead to another query.
                while (!cancellationToken.IsCancellationRequested)
                {
                    try
                    {
                        string resultMessage = CurrentClientCommunication.SendAndReceiveStringData("BOOT?", 500);
                        if (resultMessage == "APPLICATION")
                        {
                            return true;
                        }
                    }
                    catch (AggregateException ex)
                    {
                        // Rethrows unless every inner exception is a timeout, so only timeouts
                        // keep the polling going.
                        ex.Handle(e => e is TimeoutException);
                    }
                    catch (TimeoutException)
                    {
                    }
                }

                return false;
            }, cancellationToken);
        }

        /// <summary>
        /// Checks repeatedly if the device is currently responding or not.
        /// The function verifies whether the device is serving (Service / Application).
        /// The function checks the boot state until it expires the double given timeOut. 
        /// </summary>
        /// <param name="timeOut">Timeout in seconds (used/restarts/reboot) for the operation.</param>
        /// <param name="progress">Used device progress report.</param>
        /// <param name="overallProgressBegin">Begin progress in percent.</param>
        /// <param name="overallProgressEnd">End progress in percent.</param>
        /// <returns>True if the device responds, otherwise false.</returns>
        public bool IsDeviceResponding(
            int timeOut, IToolProgress progress, double overallProgressBegin, double overallProgressEnd)
        {
            int iteration = 0;
            int maxIterations = timeOut * 2;
            DeviceFirmwareIsValid = false;

            if (progress != null)
            {
                progress.UpdateProgress(overallProgressBegin, 0, ProgressState.WaitForConnection);
            }

            // Each attempt waits up to 500 ms for a reply, so timeOut * 2 attempts can take
            // roughly timeOut seconds when every attempt times out; a zero or negative timeOut
            // makes no attempt and returns false.
            while (iteration++ < maxIterations)
            {
                try
                {
                    string resultMessage = _currentClientCommunication.SendAndReceiveStringData("BOOT?", 500);
                    // SERVICE also counts as responding here, unlike the async check, which waits
                    // for APPLICATION only.
                    if (resultMessage == "APPLICATION" || resultMessage == "SERVICE")
                    {
                        DeviceFirmwareIsValid = resultMessage == "APPLICATION";
                        // Pushes the counter to the end so the finally block reports 100 percent
                        // before returning.
                        iteration = maxIterations;
                        return true;
                    }
                }
                catch (AggregateException ex)
                {
                    ex.Handle(e => e is TimeoutException);
                }
                catch (TimeoutException)
                {
                }
                finally
                {
                    if (progress != null)
                    {
                        // Maps the attempt count to 0..100 percent, then scales it into the
                        // caller's begin..end range, e.g. begin 20, end 60 at half the attempts
                        // gives 40.
                        double wrappedProgress = (double)iteration / (double)maxIterations * 100;
                        progress.UpdateProgress(overallProgressBegin +
                                                (overallProgressEnd - overallProgressBegin) * wrappedProgress / 100,
                            wrappedProgress, ProgressState.WaitForConnection);
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Restarts the device.
        /// </summary>
        public void Restart()
        {
            var restart = Task.Run(() => RestartAsync());
            restart.Wait();
        }

        /// <summary>
        /// Asynchronous operation that restarts the device.
        /// </summary>
        /// <returns>The task object representing the asynchronous operation.</returns>
        private async Task RestartAsync()
        {
            // Waits only for the send, then polls for up to 30 seconds until the device answers
            // APPLICATION again.
            await CurrentClientCommunication.SendStringDataAsync("RESET!");

            var cancellationTokenSource = new CancellationTokenSource(30000);
            if (!await IsDeviceRespondingAsync(cancellationTokenSource.Token))
            {
                throw new TimeoutException("The device is not responding!");
            }
        }

        /// <summary>
        /// Saves the device configuration in the persistent memory of the device.
        /// </summary>
        public void Save()
        {
            var save = Task.Run(() => SaveAsync());
            save.Wait();
        }

        /// <summary>
        /// Asynchronous operation that saves the device configuration in the persistent memory of the device.
        /// </summary>
        /// <returns>The task object representing the asynchronous operation.</returns>
        private async Task SaveAsync()
        {
            string resultMessage = CurrentClientCommunication.SendAndReceiveStringData("SAVE!", 5000);
            // The responsiveness wait happens only when the device confirms with DONE; any other
            // reply returns without error.
            if (resultMessage.StartsWith("DONE"))
            {
                var cancellationTokenSource = new CancellationTokenSource(30000);
                if (!await IsDeviceRespondingAsync(cancellationTokenSource.Token))
                {
                    throw new TimeoutException("The device is not responding!");
                }
            }
        }

        #endregion

        /// <summary>
        /// Gets the actual DeviceController and FirmwareVersion via RPC.
        /// </summary>
        public void GetActualDeviceData()
        {
            var controllerNameRpc = new CanObject(4104, 0, DataTypes.StringType);
            MtxCommunicationResult operationResult = ReadCanObject(controllerNameRpc, 500);
            if (operationResult.Success != true)
            {
                throw new TimeoutException("Device not responding!");
            }
            DeviceControllerName = controllerNameRpc.StringValue;

            var readObjectList = new List<MtxObject>();
            var serialNumber = new MtxObject(781, DataTypes.UInt32);
            readObjectList.Add(serialNumber);
            var orderno = new MtxObject(728, DataTypes.UInt32);
            readObjectList.Add(orderno);
            var hwVersion = new MtxObject(730, DataTypes.UInt32);
            readObjectList.Add(hwVersion);
            var fwRelease = new MtxObject(732, DataTypes.UInt32);
            readObjectList.Add(fwRelease);
            var fwCustom = new MtxObject(733, DataTypes.UInt32);
            readObjectList.Add(fwCustom);
            var fwVersion = new MtxObject(734, DataTypes.UInt32);
            readObjectList.Add(fwVersion);

            foreach (var mtxObject in readObjectList)
            {
                operationResult = ReadMtxObject(mtxObject, CommunicationTypes.ReadValue, 500);

                // If reading the object at index 781 fails, the same value is read through CAN
                // object 0x1018 subindex 2 instead; if that also fails, the check below throws.
                if (operationResult.Success != true && mtxObject.KoObject == 781)
                {
                    // Overwrites operationResult, so the fallback outcome decides whether the loop
                    // throws.
                    var canObject = new CanObject(0x1018, 0x02, DataTypes.UInt32);
                    operationResult = ReadCanObject(canObject, 500);
                    if (operationResult.Success == true)
                    {
                        serialNumber.Value = canObject.Value;
                    }
                }

                if (operationResult.Success != true)
                {
                    throw new TimeoutException("Device not responding!");
                }
            }

            // The serial number property comes from the object at index 728, while the value at
            // index 781 is used to find the family id.
            DeviceSerialNumber = orderno.Value.ToString();
            DeviceHardwareVersionRaw = hwVersion.Value;
            // High 16 bits are the major part and low 16 bits the minor part, e.g. 0x00030002
            // gives "3.2".
            DeviceHardwareVersion = ((hwVersion.Value & 0xFFFF0000) >> 16) + "." + (hwVersion.Value & 0xFFFF);
            DeviceFirmwareVersion = GetFirmwareVersion(fwVersion.Value, fwCustom.Value, fwRelease.Value);
            // Device types not listed map to "0x00000000".
            DeviceFamilyId = GetDeviceFamilyId(serialNumber.Value);
        }

        public string GetFirmwareVersion(long fwVersion, long fwCustom, long fwRelease)
        {
            // Formats major.minor.custom.releaseHigh.releaseLow, e.g. fwVersion 0x00010002,
            // fwCustom 5, fwRelease 0x00030004 gives "1.2.5.3.4".
            return string.Format(CultureInfo.InvariantCulture, "{0}.{1}.{2}.{3}.{4}", fwVersion >> 16,
                fwVersion & 0xFFFF, fwCustom, fwRelease >> 16, fwRelease & 0xFFFF);
        }

        public string GetDeviceFamily(long familyId)
        {
            switch (familyId)
            {
                case 0x10:
                    return "CMMP-AS";
                case 0x14:
                    return "CMMP-AS-_-M3";
                case 0x15:
                    return "CMMP-AS-_-M0";
                default:
                    return "-";
            }
        }

        public string GetDeviceFamilyId(long deviceType)
        {
            switch (deviceType)
            {
                case 0x2005:
                case 0x2006:
                case 0x200A:
                case 0x200B:
                case 0x200C:
                    // Formats the family id as eight hex digits, e.g. 0x10 becomes "0x00000010",
                    // which GetDeviceFamily decodes after parsing.
                    return string.Format("0x{0:X8}", 0x10);
                case 0x2045:
                case 0x2046:
                case 0x204A:
                case 0x204B:
                case 0x204C:
                case 0x2051:
                    return string.Format("0x{0:X8}", 0x14);
                case 0x2085:
                case 0x2086:
                case 0x208A:
                case 0x208B:
                    return string.Format("0x{0:X8}", 0x15);
                default:
                    return string.Format("0x{0:X8}", 0);
            }
        }
    }
}
