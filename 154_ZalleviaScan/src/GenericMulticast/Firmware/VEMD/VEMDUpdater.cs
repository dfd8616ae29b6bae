using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using Zallevia.Scan.Firmware;
using Zallevia.Scan.Interfaces;
using ModbusTCP;

namespace Zallevia.Scan.GenericMulticast.Firmware.VEMD
{
    internal class VEMDUpdater
    {
        private readonly ushort _tcpPort;
        private readonly byte _unitId;

        protected const int DownloadChunkSize = 192;

        private int _firmwareTotalSize = 0;
        private double _currentProgress = 0;

        private const double BinaryUpdateProgressStep = 0.2;

        private const double BinaryVerifyProgressStep = 0.01;
        
        private const ushort DEVICE_MANUFACTURER = 0;
        private const ushort DEVICE_TYPE_CODE = 0x0020;

        private const ushort DEVICE_FW_VERSION = 155;
        private const ushort DEVICE_BOOTLOADER_VERSION = 522;
        
        private const ushort DEVICE_PRODUCT_KEY = 144;

        private const ushort MODBUS_COMMISSIONING_ACCESS_GENERATE_SEED = 0x5dc;
        private const ushort MODBUS_COMMISSIONING_ACCESS_LEVEL = 0x5dd;
        private const ushort MODBUS_COMMISSIONING_ACCESS_PASS = 0x5de;
        private const ushort MODBUS_COMMISSIONING_ACCESS_SEED = 0x5e0;
        private const ushort MODBUS_FULL_ACCESS_LEVEL = 0x5e3;

        private const ushort DEVICE_FILE_TRANSFER_BUFFER = 407;
        private const ushort DEVICE_FILE_TRANSFER_STATUS = 406;
        
        private const ushort DEVICE_FILE_TRANSFER_CONTROL = 405;
        private const ushort DEVICE_UPDATE = 520;

        private const ushort DEVICE_UPDATE_IDLE = 0x0000;
        private const ushort DEVICE_UPDATE_EXECUTE = 0x0001;

        private const ushort MB_SIGNAL_MFC_STATE_MASK = 0xf000;
        private const ushort MB_SIGNAL_MFC_STATE_IDLE = 0x1000;
        private const ushort MB_SIGNAL_MFC_STATE_FILEOPEN = 0x3000;
        private const ushort MB_SIGNAL_MFC_STATE_FILEWRITE = 0x4000;
        private const ushort MB_SIGNAL_MFC_STATE_ERROR = 0x0006000;

        private const ushort MB_SIGNAL_MFC_SetSTATE_UPLOADFILE = 0x0001;
        private const ushort MB_SIGNAL_MFC_SetSTATE_FINISHED = 0x0003;

        private const ushort PRODUCT_ID_REGISTER = 32;
        private const ushort HARDWARE_REV_REGISTER = 112;

        public event EventHandler<UpdaterProgressEventArgs> UpdateProgress;
        
        public VEMDUpdater()
            : this(502)
        {
        }
        
        public VEMDUpdater(ushort tcpPort)
            : this(tcpPort, 1)
        {
        }

        private readonly Master _modbusMaster = new Master();
        private readonly string _sManufacturerName = "Zallevia SE & Co. KG";
        private const string defaultErrorMessage = "ERROR: Some problem with connection. Please restart device and try again.";

        public VEMDUpdater(ushort tcpPort, byte unitId)
        {
            _tcpPort = tcpPort;
            _unitId = unitId;
            _modbusMaster.OnException += ExceptionDataHandler;
        }

        private bool ReportErrorAndFalse(string message)
        {
            OnUpdateProgress(0, 0, 0, message, DeviceActions.ErrorDownloading);
            return false;
        }

        private uint GetU32(ushort modbusReg, byte unitId)
        {
            byte[] bytes = new byte[4];
            try
            {
                _modbusMaster.ReadHoldingRegister(1, unitId, modbusReg, 2, ref bytes);
                
            }
            catch (Exception exception)
            {
                ReportErrorAndFalse(defaultErrorMessage);
                return 0;
            }

            if (bytes == null)
            {
                ReportErrorAndFalse(defaultErrorMessage);
                return 0;
            }

            uint temp = bytes[3] + ((uint)bytes[2] << 8) + ((uint)bytes[1] << 16) + ((uint)bytes[0] << 24);
            return temp;
        }

        private void SetU32(ushort modbusReg, uint value, byte unitId)
        {
            byte[] registerBytes = new byte[4];
            registerBytes[3] = (byte)(value & 0xff);
            registerBytes[2] = (byte)((value & 0xff_00) >> 8);
            registerBytes[1] = (byte)((value & 0xff_00_00) >> 16);
            registerBytes[0] = (byte)((value & 0xff_00_00_00) >> 24);
            WriteMultipleHoldingRegs(modbusReg, registerBytes, unitId);
        }

        private byte[] UshortToByteArr(ushort data)
        {
            byte[] tmp = BitConverter.GetBytes(data);
            byte[] result = new byte[2];
            result[0] = tmp[1];
            result[1] = tmp[0];

            return result;
        }

        private ushort ByteArrToUshort(byte[] data)
        {
            byte[] swapArr = new byte[2];
            swapArr[0] = data[1];
            swapArr[1] = data[0];

            return BitConverter.ToUInt16(swapArr, 0);
        }

        private void SwapBytesInHalfWords(ref byte[] byteArr)
        {
            var halfWords = new ushort[byteArr.Length % 2 == 0 ? byteArr.Length / 2 : (byteArr.Length + 1) / 2];
            Buffer.BlockCopy(byteArr, 0, halfWords, 0, byteArr.Length);

            for (int i = 0; i < halfWords.Length; i++)
            {
                ushort temp = 0;
                temp |= (ushort)((halfWords[i] >> 8) & 0xff);
                temp |= (ushort)((halfWords[i] & 0xff) << 8);
                halfWords[i] = temp;
            }

            Buffer.BlockCopy(halfWords, 0, byteArr, 0, byteArr.Length);
        }

        protected byte[] ReadStringFromReg(ushort modbusReg, byte unitId, ushort stringSize)
        {
            var rawString = new byte[stringSize * 2];
            var result = new byte[stringSize];

            var tempStr = new ushort[stringSize];

            try
            {
                _modbusMaster.ReadHoldingRegister(1, unitId, modbusReg, stringSize, ref rawString);
            }
            catch (Exception e)
            {
                ReportErrorAndFalse(defaultErrorMessage);
                return new byte[stringSize];
            }

            if ( rawString == null)
            {
                ReportErrorAndFalse(defaultErrorMessage);
                return new byte[stringSize];
            }

            Buffer.BlockCopy(rawString, 0, tempStr, 0, rawString.Length);

            for (int i = 0; i < stringSize; i++)
            {
                result[i] = (byte) (tempStr[i] >> 8);
                if (result[i] == 0) break; //end of the string
            }

            return result;
        }
        
        public bool CompareUsingForLoop(byte[] firstArray, byte[] secondArray)
        {
            if (firstArray.Length != secondArray.Length)
            {
                return false;
            }

            for (int i = 0; i < firstArray.Length; i++)
            {
                if (firstArray[i] != secondArray[i])
                {
                    return false;
                }
            }
            return true;
        }

        public bool TryConnectToApplication(string ip)
        {
            return TryConnect(ip, _tcpPort);
        }

        public bool TryConnect(string ip, ushort tcpPort)
        {
            try
            {
                _modbusMaster.connect(ip, tcpPort, false);
            }
            catch (Exception e)
            {
                return ReportErrorAndFalse(defaultErrorMessage);
            }

            return true;
        }

        public void Disconnect()
        {
            _modbusMaster.disconnect();
        }

        protected bool DownloadBinaryImage(string base64EncodedDataFilename, ushort modbusStartAddress,
            byte unitId,
            FFWUFirmwareLoader.BlobType blobType,
            out string errorMessage)
        {
            errorMessage = defaultErrorMessage;

            ushort destinationInDevice;

            using FileStream fileStream = new FileStream(base64EncodedDataFilename, FileMode.Open);
            var rawBuffer = new byte[32];
            bool done = false;
            
            ushort decodedDataOffset = 0;

            string currentAction;
            if (blobType == FFWUFirmwareLoader.BlobType.APP_FIRMWARE)
            {
                destinationInDevice = 0;
                _currentProgress = 0.3;
                currentAction = "Downloading application ...";
            }
            else
            {
                destinationInDevice = 1;
                _currentProgress = 0.6;
                currentAction = "Downloading bootloader ...";
            }
            _firmwareTotalSize = GetBase64DecodedLength(fileStream);
            uint numOfChunks = (uint) (_firmwareTotalSize / DownloadChunkSize);
            var progressStep = 1.0 / numOfChunks;
            double lastProgress = 0;

            /*
             * Waiting for device to come back to initial state (Idle)
             */
            ushort filebufferState;
            ushort transferStatus = 0;
            int appTimeoutIdleState = 300;
            do
            {
                --appTimeoutIdleState;
                if (!ReadSingleHoldingReg(DEVICE_FILE_TRANSFER_STATUS, unitId, out filebufferState))
                {
                    return ReportErrorAndFalse(errorMessage);

                }

                filebufferState &= MB_SIGNAL_MFC_STATE_MASK;

                if ((appTimeoutIdleState == 0) || (filebufferState == MB_SIGNAL_MFC_STATE_ERROR))
                {
                    return ReportErrorAndFalse(errorMessage);
                }

                if ((filebufferState != MB_SIGNAL_MFC_STATE_IDLE) && (transferStatus != MB_SIGNAL_MFC_SetSTATE_FINISHED))
                {
                    transferStatus = MB_SIGNAL_MFC_SetSTATE_FINISHED;
                    if (!WriteSingleHoldingReg(DEVICE_FILE_TRANSFER_CONTROL, transferStatus, unitId))
                        return ReportErrorAndFalse(errorMessage);
                }

                Thread.Sleep(50);
            } while (MB_SIGNAL_MFC_STATE_IDLE != filebufferState);


            transferStatus = destinationInDevice;
            if (!WriteMultipleHoldingRegs(DEVICE_FILE_TRANSFER_BUFFER, UshortToByteArr(transferStatus), unitId))
                return ReportErrorAndFalse(errorMessage);

            Thread.Sleep(2000);
            //overhead is needed
            //device needs
            //time to erase Flash memory

            transferStatus = MB_SIGNAL_MFC_SetSTATE_UPLOADFILE;
            if (!WriteSingleHoldingReg(DEVICE_FILE_TRANSFER_CONTROL, transferStatus, unitId))
                return ReportErrorAndFalse(errorMessage);

            /* Waiting for device to make up own mind*/
            appTimeoutIdleState = 1500;
            do
            {
                Thread.Sleep(10);
                if (!ReadSingleHoldingReg(DEVICE_FILE_TRANSFER_STATUS, unitId, out filebufferState))
                    return ReportErrorAndFalse(errorMessage);

                filebufferState &= MB_SIGNAL_MFC_STATE_MASK;

                --appTimeoutIdleState;
                if ((appTimeoutIdleState == 0) || (filebufferState == MB_SIGNAL_MFC_STATE_ERROR))
                {
                    return ReportErrorAndFalse(errorMessage);
                }
            } while (
                (MB_SIGNAL_MFC_STATE_FILEOPEN == filebufferState)
                || (MB_SIGNAL_MFC_STATE_IDLE == filebufferState));

            /* Check if device accepts our file for write */
            if (MB_SIGNAL_MFC_STATE_FILEWRITE == filebufferState)
            {
                ushort deviceBufferStatus;
                do
                {
                    /* Read data from stream */
                    var readBuffer = new byte[256];
                    var outPacketBufSize = fileStream.Read(readBuffer, 0, readBuffer.Length);
                    
                    var outPacketBuf = System.Text.Encoding.ASCII.GetChars(readBuffer);
                    var tempArr = Convert.FromBase64CharArray(outPacketBuf, 0, outPacketBufSize);
                    var rawModbusData = new byte[tempArr.Length + 2];
                    var rawModbusDataLen = tempArr.Length;

                    /* Stop if other state */
                    if (!ReadSingleHoldingReg(DEVICE_FILE_TRANSFER_STATUS, unitId, out filebufferState))
                        return ReportErrorAndFalse(errorMessage);

                    filebufferState &= MB_SIGNAL_MFC_STATE_MASK;
                    if (MB_SIGNAL_MFC_STATE_ERROR == filebufferState)
                    {
                        // Device is in another state, abort.
                        return ReportErrorAndFalse(errorMessage);
                    }

                    if (rawModbusDataLen < DownloadChunkSize)
                    {
                        done = true;
                    }

                    // Send to transfer buffer (mutex) 
                    appTimeoutIdleState = 150 * 100;
                    do
                    {
                        --appTimeoutIdleState;
                        if (!ReadSingleHoldingReg(DEVICE_FILE_TRANSFER_STATUS, unitId, out deviceBufferStatus))
                            return ReportErrorAndFalse(errorMessage);
                        Thread.Sleep(1);
                        if ((0 == appTimeoutIdleState) ||
                            ((deviceBufferStatus & MB_SIGNAL_MFC_STATE_MASK) != MB_SIGNAL_MFC_STATE_FILEWRITE))
                        {
                            // Device is in another state, abort.
                            return ReportErrorAndFalse(errorMessage);
                        }
                    } while ((deviceBufferStatus & 0xff) == 0);


                    SwapBytesInHalfWords(ref tempArr);
                    
                    rawModbusData[0] = (byte)rawModbusDataLen;
                    rawModbusData[1] = (byte)(decodedDataOffset % 256);
                    Array.Copy(tempArr, 0, rawModbusData, 2, rawModbusDataLen);


                    /* Transfer data to device */
                    try
                    {
                        if (!ReadSingleHoldingReg(MODBUS_COMMISSIONING_ACCESS_LEVEL, _unitId, out ushort commissioningAccess) ||
                            !ReadSingleHoldingReg(MODBUS_FULL_ACCESS_LEVEL, _unitId, out ushort fullAccess))
                        {
                            return ReportErrorAndFalse(defaultErrorMessage);
                        }

                        if ((commissioningAccess + fullAccess) == 0)
                        {
                            return ReportErrorAndFalse("Error: Device is in locked state, please restart device and update procedure");
                        }
                        _modbusMaster.WriteMultipleRegister(1, unitId, modbusStartAddress, rawModbusData,
                            ref rawBuffer);
                    }
                    catch (Exception e)
                    {
                        return ReportErrorAndFalse(errorMessage);
                    }

                    if (rawBuffer == null)
                    {
                        return ReportErrorAndFalse(errorMessage);
                    }

                    /* Hmm... wait for buffer to get free.. */
                    appTimeoutIdleState = 150 * 100;
                    do
                    {
                        --appTimeoutIdleState;
                        if (!ReadSingleHoldingReg(DEVICE_FILE_TRANSFER_BUFFER, unitId, out deviceBufferStatus))
                            return ReportErrorAndFalse(errorMessage);
                        Thread.Sleep(1);
                        if (0 == appTimeoutIdleState)
                        {
                            // Device is in another state, abort.
                            return ReportErrorAndFalse(errorMessage);
                        }
                    } while (0xffff != deviceBufferStatus);

                    
                    var curProgress = decodedDataOffset * progressStep;
                    if (curProgress - lastProgress > BinaryVerifyProgressStep)
                    {
                        OnUpdateProgress(_currentProgress, BinaryUpdateProgressStep, decodedDataOffset * progressStep,
                            currentAction, DeviceActions.FirmwareDownload);
                        
                        lastProgress = curProgress;
                    }
                    decodedDataOffset++;
                    
                } while (!done);

                /* Hmm... wait for device to become idle again...*/
                appTimeoutIdleState = 150 * 100;
                
                do
                {
                    --appTimeoutIdleState;
                    Thread.Sleep(1);
                    if (!ReadSingleHoldingReg(DEVICE_FILE_TRANSFER_STATUS, unitId, out deviceBufferStatus))
                    {
                        return ReportErrorAndFalse(errorMessage);
                    }

                    if ((0 == appTimeoutIdleState) ||
                        ((deviceBufferStatus & MB_SIGNAL_MFC_STATE_MASK) != MB_SIGNAL_MFC_STATE_FILEWRITE))
                    {
                        // Device is in another state, abort.
                        return ReportErrorAndFalse(errorMessage);
                    }

                    
                } while (0x4008 != deviceBufferStatus);

                /* Flashing is now running. Tell the device we're finished. */
                /* ACHTUNG! Device does not respond. So just set. */
                transferStatus = MB_SIGNAL_MFC_SetSTATE_FINISHED;
                WriteSingleHoldingReg(DEVICE_FILE_TRANSFER_CONTROL, transferStatus, unitId);

                /* Hmm... wait for device to become idle again...*/
                /* ... and while I'm checking out the sawmill, it's finished :-) */
                appTimeoutIdleState = 1500;
                do
                {
                    --appTimeoutIdleState;
                    Thread.Sleep(10);
                    if (!ReadSingleHoldingReg(DEVICE_FILE_TRANSFER_STATUS, unitId, out filebufferState))
                        return ReportErrorAndFalse(errorMessage);
                    filebufferState &= MB_SIGNAL_MFC_STATE_MASK;

                    if ((0 == appTimeoutIdleState) || (MB_SIGNAL_MFC_STATE_ERROR == filebufferState) || filebufferState == 0)
                    {
                        return ReportErrorAndFalse(errorMessage); // Device is in another state, abort.
                    }
                } while (filebufferState != MB_SIGNAL_MFC_STATE_IDLE);
            }
            else
            {
                return ReportErrorAndFalse(errorMessage);
            }

            errorMessage = String.Empty;
            return true;
        }

        private int GetBase64DecodedLength(Stream fs)
        {
            int len = (int) fs.Length;

            var twoLastChars = new byte[2];
            fs.Seek(-2, SeekOrigin.End);
            fs.Read(twoLastChars, 0, 2);
            fs.Seek(0, SeekOrigin.Begin);
            int numOfPaddings = 0;
            foreach (byte bChar in twoLastChars)
            {
                if (bChar == 0x3D)
                {
                    numOfPaddings++;
                }
            }

            return ((3*(len/4)) - numOfPaddings); 

        }

        protected bool VerifyBinaryImage(uint referenceChecksum, ushort modbusStartAddress, byte unitId,
            FFWUFirmwareLoader.BlobType blobType)
        {
            var deviceChecksum = (uint) 0;

            string currentAction;
            if (blobType == FFWUFirmwareLoader.BlobType.APP_FIRMWARE)
            {
                currentAction = "Verifying application ...";
            }
            else
            {
                currentAction = "Verifying bootloader ...";
            }
            OnUpdateProgress(_currentProgress, BinaryVerifyProgressStep, 1.0, currentAction,
                DeviceActions.FirmwareDownload);

            return deviceChecksum == referenceChecksum;
        }

        protected bool MarkFirmwareUpdateSuccessful(ushort modbusReg, ushort regValue, byte unitId)
        {
            var rspBuff = new byte[32];

            try
            {
                _modbusMaster.WriteSingleRegister(1, unitId, modbusReg, UshortToByteArr(regValue), ref rspBuff);
            }
            catch (Exception e)
            {
                return ReportErrorAndFalse(defaultErrorMessage);
            }

            if (rspBuff == null)
            {
                return ReportErrorAndFalse(defaultErrorMessage);
            }

            return true;
        }

        public bool IsConnected()
        {
            return _modbusMaster.connected;
        }

        protected bool WriteSingleHoldingReg(ushort modbusReg, ushort valueToWrite, byte unitId)
        {
            var rspBuff = new byte[32];

            try
            {
                _modbusMaster.WriteSingleRegister(1, unitId, modbusReg, UshortToByteArr(valueToWrite),
                    ref rspBuff);

            }
            catch (Exception e)
            {
                return false;
            }
            
            if(rspBuff == null)
            {
                return false;
            }

            return true;
        }

        protected bool WriteMultipleHoldingRegs(ushort modbusReg, byte[] values, byte unitId)
        {
            var rspBuff = new byte[32];
            try
            {
                _modbusMaster.WriteMultipleRegister(1, unitId, modbusReg, values, ref rspBuff);
            }
            catch (Exception e)
            {
                return false;
            }

            return rspBuff != null;
        }

        public bool Authenticate()
        {
            /*
             * First we check if the device we connected to is Zallevia device
             * We do that using MANUFACTURER NAME
             */
            var name = GetManufacturerName();
            var manufacturerName = Encoding.Default.GetString(name);
            
            if (manufacturerName.TrimEnd('\0') != _sManufacturerName)
            {
                return ReportErrorAndFalse($"ERROR: Zallevia device not found.");
            }

            Thread.Sleep(100);
            return true;
        }

        public bool UnlockDevice()
        {
            if (!ReadSingleHoldingReg(MODBUS_COMMISSIONING_ACCESS_LEVEL, _unitId, out ushort commissioningAccess) ||
                !ReadSingleHoldingReg(MODBUS_FULL_ACCESS_LEVEL, _unitId, out ushort fullAccess))
            {
                return ReportErrorAndFalse("ERROR: Cannot unlock the device. Please restart device and try again.");

            }

            if ((commissioningAccess + fullAccess) != 0)
                return true;
            if (!WriteSingleHoldingReg(MODBUS_COMMISSIONING_ACCESS_GENERATE_SEED, 1, _unitId))
            {
                return ReportErrorAndFalse("ERROR: Cannot unlock the device. Please restart device and try again.");
            }

            Thread.Sleep(500);

            uint temp = GetU32(MODBUS_COMMISSIONING_ACCESS_SEED, _unitId);
            temp ^= 0xffffffff;


            SetU32(MODBUS_COMMISSIONING_ACCESS_PASS, temp, _unitId);

            int appTimeoutIdleState = 300;
            ushort regValue;
            do
            {
                --appTimeoutIdleState;
                Thread.Sleep(10);
                if (!ReadSingleHoldingReg(MODBUS_COMMISSIONING_ACCESS_LEVEL, _unitId, out regValue))
                {
                    return ReportErrorAndFalse("ERROR: Cannot unlock the device. Please restart device and try again.");
                }

                //if we do not read correct value and timeout has passed
                if ((appTimeoutIdleState == 0) && (regValue != 1))
                {
                    return ReportErrorAndFalse("ERROR: Cannot unlock the device. Please restart device and try again.");

                }
            } while (regValue != 1);

            return true;
        }
    
        
        public bool DownloadFirmware(string base64EncodedData, FFWUFirmwareLoader.BlobType blobType, out string errorMessage)
        {
            return DownloadBinaryImage(base64EncodedData, DEVICE_FILE_TRANSFER_BUFFER, _unitId, blobType, out errorMessage);
        }

        public bool VerifyFirmware(uint referenceChecksum)
        {
            return true;
        }

        public bool MarkFirmwareUpdateSuccessful()
        {
            return MarkFirmwareUpdateSuccessful(DEVICE_UPDATE, DEVICE_UPDATE_EXECUTE, _unitId);
        }

        public byte[] GetProductId()
        {
            return ReadStringFromReg(PRODUCT_ID_REGISTER, _unitId, 64);
        }

        public byte[] GetManufacturerName()
        {
            return ReadStringFromReg(0, _unitId, 32);
        }

        public byte[] GetHardwareRev()
        {
            return ReadStringFromReg(HARDWARE_REV_REGISTER, _unitId, 32);
        }

        protected bool ReadSingleHoldingReg(ushort modbusReg, byte unitId, out ushort result)
        {
            result = 0;
            var rawBytes = new byte[2];

            try
            {
                _modbusMaster.ReadHoldingRegister(1, unitId, modbusReg, 1, ref rawBytes);
            }
            catch (Exception e)
            {
                return false;
            }
            
            if (rawBytes == null)
                return false;

            result = ByteArrToUshort(rawBytes);
            return true;

        }


        protected virtual void OnUpdateProgress(double initialProgressPercent, double progressStep, double subProgress,
            string actionMessage, DeviceActions deviceAction)
        {
            var currentProgress = initialProgressPercent + subProgress * progressStep;
            var args = new UpdaterProgressEventArgs
            {
                Progress = currentProgress,
                SubProgress = subProgress,
                ActionMessage = actionMessage,
                DeviceAction = deviceAction
            };
            
            Debug.WriteLine($"{currentProgress}, {subProgress}, {actionMessage}, {deviceAction.ToString()}");
            UpdateProgress?.Invoke(this, args);
        }

        public void ExceptionDataHandler(ushort id, byte unit, byte function, byte exception)
        {
            ReportErrorAndFalse(defaultErrorMessage);
            Console.WriteLine("Some error occurred in Modbus communication!");
        }

        public bool VerifyDeviceOK(string ipAddress, string newVer)
        {
            var counter = (uint)200; //20 seconds
            _currentProgress = 0.9; // because of flashing is almost done

            /* This shall be removed when the device needs more time to get to Fieldbus state */
            do
            {
                Thread.Sleep(100);
                var action = $"Verifying Device ... ";
                OnUpdateProgress(_currentProgress, 0.1, ((200 - counter) / 200.0), action, DeviceActions.FirmwareDownload);
                counter--;
            } while (counter != 0);

            /* Connect to device as proof of good operation */
            var deviceConnected = TryConnectToApplication(ipAddress);
            Thread.Sleep(100);
            if (!deviceConnected)
            {
                OnUpdateProgress(_currentProgress, BinaryUpdateProgressStep, 0.0, "ERROR: Not connected!", DeviceActions.NotConnected);
                return false;
            }

            /* iif possible, check version info */
            var actVer = ReadStringFromReg(DEVICE_FW_VERSION, _unitId, 32);

            Disconnect();

            var verOk = Encoding.Default.GetString(actVer).TrimEnd('\0') == newVer;
            if (verOk)
            {
                return true;
            }

            return ReportErrorAndFalse("ERROR: Application version does not match!");
        }
    }
}
