/*
 * Implements the device-independent part of the updater over one Modbus TCP master. Derived
 * classes supply the addresses and the mode and authentication steps. This class writes base64
 * blob files to holding registers in 192-byte chunks, reads them back into a CRC-32, and converts
 * 16-bit register values between byte orders. A download must come right before its verify,
 * because DownloadBinaryImage stores the decoded size that VerifyBinaryImage uses to count chunks.
 * Progress accumulates in currentProgress: each download, verify and bootloader wait adds 0.2.
 */
using System;
using System.IO;
using System.Threading;

namespace Zallevia.Scan.GenericMulticast.Firmware.PGVA
{
    abstract class LTUpdaterBase
    {
        public event EventHandler<UpdaterProgressEventArgs> UpdateProgress;

        // Can be tweaked to increase download speed
        protected const int downloadChunkSize = 192;

        /// <summary>
        /// Each step's share of the overall progress. In the handler's order (web download, web
        /// verify, bootloader wait, app download, app verify), currentProgress goes 0, 0.2, 0.4,
        /// 0.6, 0.8, 1.0 when it starts at 0.
        /// </summary>
        const double binaryUpdateProgressStep = 0.2;
        const double binaryVerifyProgressStep = 0.2;
        const double bootloaderEnterProgressStep = 0.2;

        private readonly ModbusTCP.Master modbusMaster = new ModbusTCP.Master();
        /// <summary>
        /// Decoded byte count of the last downloaded blob; set by DownloadBinaryImage and read by
        /// VerifyBinaryImage.
        /// </summary>
        private int firmwareTotalSize = 0;

        private double currentProgress = 0.0;

        public abstract bool TryConnectToApplication(string ip);

        public abstract bool Authenticate();

        public abstract void EnterBootloaderMode();

        public abstract bool TryConnectToBootloader(string ip);

        public abstract void DownloadFirmware(string base64EncodedDataFilename);

        public abstract void DownloadWebResources(string base64EncodedDataFilename);

        public abstract bool VerifyFirmware(uint referenceChecksum);

        public abstract bool VerifyWebResources(uint referenceChecksum);

        public abstract void MarkFirmwareUpdateSuccessful();

        public abstract void MarkWebResourcesUpdateSuccessful();

        public abstract ushort GetHardwareRev();

        public abstract ushort GetProductId();

        public abstract bool UnlockDevice();

        /// <summary>
        /// Any exception from connect is reported as false instead of propagating.
        /// </summary>
        public bool TryConnect(string ip, ushort tcpPort)
        {
            try
            {
                modbusMaster.connect(ip, tcpPort, false);        // Connect to device with IP at the given port, do not reconnect when connection lost
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        public void Disconnect()
        {
            modbusMaster.disconnect();
        }

        /// <summary>
        /// Reads the base64 file in 256-character pieces (chunk size plus 64), each decoding to 192
        /// bytes. Each piece has its byte pairs swapped and is written at the start address plus
        /// the chunk index. The last, shorter piece is zero-padded to a multiple of 32 bytes and
        /// ends the loop.
        /// </summary>
        protected void DownloadBinaryImage(string base64EncodedDataFilename, ushort modbusStartAddress, byte unitId, FFWUFirmwareLoader.BlobType blobType)
        {
            FileStream fileToWrite = new FileStream(base64EncodedDataFilename, FileMode.Open);
            try
            {
            int readBytes = 0;
            byte[] scratch = new byte[32];

            bool isLast = false;
            ushort registerOffset = 0;

            string actionMessage;
            if (blobType == FFWUFirmwareLoader.BlobType.APP_FIRMWARE)
            {
                actionMessage = "Downloading application ...";
            }
            else
            {
                actionMessage = "Downloading web resources ...";
            }

            // FileSize also seeks the stream back to the start, so reading below begins at the
            // first character. For example, 1000 characters ending in "==" give 3*250-2 = 748
            // bytes, 3 full chunks and progressPerChunk = 1/3.
            firmwareTotalSize = FileSize(fileToWrite);
            var numberOfChunks = (uint)(firmwareTotalSize / downloadChunkSize);
            var progressPerChunk = 1.0 / (numberOfChunks);

            while (!isLast)
            {
                byte[] loadByteset = new byte[downloadChunkSize + 64];            // Base64 text of one chunk
                int actualBytesRead = fileToWrite.Read(loadByteset, 0, downloadChunkSize + 64);

                char[] temp = System.Text.Encoding.ASCII.GetChars(loadByteset);
                byte[] iwantthis = Convert.FromBase64CharArray(temp, 0, actualBytesRead);

                int arraySize = iwantthis.Length;
                if (arraySize < downloadChunkSize)
                {
                    // Rounds up to the next multiple of 32: 100 decoded bytes become 100 + 32 - 4
                    // = 128.
                    int newArraySize = arraySize + 32 - arraySize % 32;
                    Array.Resize(ref iwantthis, newArraySize);
                    isLast = true;
                }

                SwapBytesInHalfwords(ref iwantthis);
                // Each chunk goes to the start address plus its index; VerifyBinaryImage reads
                // back with the same indexing.
                modbusMaster.WriteMultipleRegister(1, unitId, (ushort)(modbusStartAddress + registerOffset), iwantthis, ref scratch);

                OnUpdateProgress(currentProgress, binaryUpdateProgressStep, registerOffset * progressPerChunk, actionMessage);

                readBytes += 256;
                registerOffset++;

            }
            }
            finally
            {
                fileToWrite.Close();
            }
            // Advanced only after the whole blob is written, so the events during writing stay
            // inside this step's 0.2 share.
            currentProgress += binaryUpdateProgressStep;
        }

        /// <summary>
        /// Reads each full chunk as 96 registers (192 bytes), swaps it back and feeds it to
        /// Crc32.CalculateCrc32, chained through finalCrc32. The remainder, rounded to whole
        /// registers, is read at the next index, and this closing call passes true as the last
        /// flag. For example, 1000 bytes give 5 chunks plus 40 bytes read as 20 registers at start
        /// + 5.
        /// </summary>
        protected bool VerifyBinaryImage(uint referenceChecksum, ushort modbusStartAddress, byte unitId, FFWUFirmwareLoader.BlobType blobType)
        {
            var bytesAvail = firmwareTotalSize / downloadChunkSize;
            var leftOvers = firmwareTotalSize % downloadChunkSize;

            uint finalCrc32 = 0;
            var verifyPacket = new byte[downloadChunkSize];

            string actionMessage;
            if (blobType == FFWUFirmwareLoader.BlobType.APP_FIRMWARE)
            {
                actionMessage = "Verifying application ...";
            }
            else
            {
                actionMessage = "Verifying web resources ...";
            }

            var progressPerChunk = 1.0 / (bytesAvail);

            for (int i = 0; i < bytesAvail; i++)
            {
                modbusMaster.ReadHoldingRegister(1, unitId, (ushort)(modbusStartAddress + i), 96, ref verifyPacket);
                SwapBytesInHalfwords(ref verifyPacket);
                finalCrc32 = Crc32.CalculateCrc32(verifyPacket, downloadChunkSize, finalCrc32, i == 0, false);
                Array.Clear(verifyPacket, 0, verifyPacket.Length);

                OnUpdateProgress(currentProgress, binaryVerifyProgressStep, i * progressPerChunk, actionMessage);
            }

            if (leftOvers > 0)
            {

                // An odd count rounds up to whole 16-bit registers; for example, 41 bytes are read
                // as 21 registers, while only 41 bytes enter the CRC.
                var leftOversEvenCount = (leftOvers % 2 == 0) ? leftOvers : (leftOvers + 1);

                modbusMaster.ReadHoldingRegister(1, unitId, (ushort)(modbusStartAddress + bytesAvail), (ushort)(leftOversEvenCount / 2), ref verifyPacket);
                SwapBytesInHalfwords(ref verifyPacket);
                finalCrc32 = Crc32.CalculateCrc32(verifyPacket, leftOvers, finalCrc32, false, true);
                OnUpdateProgress(currentProgress, binaryVerifyProgressStep, 1, actionMessage);
            }
            else
            {
                finalCrc32 = Crc32.CalculateCrc32(new byte[0], 0, finalCrc32, false, true);
            }

            currentProgress += binaryVerifyProgressStep;

            return finalCrc32 == referenceChecksum;
        }

        /// <summary>
        /// Writes one register value, high byte first on a little-endian host, to record a
        /// completed update.
        /// </summary>
        protected void MarkFirmwareUpdateSuccessful(ushort modbusReg, ushort regValue, byte unitId)
        {
            byte[] scratch = new byte[32];
            modbusMaster.WriteSingleRegister(1, unitId, modbusReg, UshortToByteArr(regValue), ref scratch);
        }

        /// <summary>
        /// 100 steps of 30 ms, about three seconds, while sub-progress runs from 0 to 0.99.
        /// </summary>
        protected void WaitToEnterBootloaderMode()
        {
            for (int i = 0; i < 100; i++)
            {
               OnUpdateProgress(currentProgress, bootloaderEnterProgressStep, i / 100.0, "Entering bootloader mode ...");
                Thread.Sleep(30);
            }
            currentProgress += bootloaderEnterProgressStep;
        }

        /// <summary>
        /// Reverses BitConverter's host-order bytes; on a little-endian host 0x1234 becomes [0x12,
        /// 0x34], the big-endian register order of Modbus.
        /// </summary>
        private byte[] UshortToByteArr(UInt16 data)
        {
            byte[] buff = BitConverter.GetBytes(data);
            byte[] invBuf = new byte[2];
            
            invBuf[0] = buff[1];
            invBuf[1] = buff[0];

            return invBuf;
        }

        /// <summary>
        /// Swaps the two bytes of every 16-bit pair in place; for example, [0x12, 0x34, 0x56, 0x78]
        /// becomes [0x34, 0x12, 0x78, 0x56]. It is applied both before writing and after reading,
        /// so the read-back bytes match the file's order again.
        /// </summary>
        private void SwapBytesInHalfwords(ref byte[] byteArr)
        {
            UInt16[] tmpBuff = new UInt16[byteArr.Length % 2 == 0 ? byteArr.Length / 2 : (byteArr.Length + 1) / 2];
            Buffer.BlockCopy(byteArr, 0, tmpBuff, 0, byteArr.Length);

            for (int i = 0; i < tmpBuff.Length; i++)
            {
                UInt16 change = 0;

                change |= (UInt16)((tmpBuff[i] >> 8) & 0xFF);
                change |= (UInt16)((tmpBuff[i] & 0xFF) << 8);

                tmpBuff[i] = change;
            }
            Buffer.BlockCopy(tmpBuff, 0, byteArr, 0, byteArr.Length);
        }
        

        /// <summary>
        /// Inverse of UshortToByteArr: on a little-endian host [0x12, 0x34] becomes 0x1234.
        /// </summary>
        private UInt16 ByteArrToUshort(byte[] data)
        {
            byte[] buff = new byte[2];

            buff[0] = data[1];
            buff[1] = data[0];

            return BitConverter.ToUInt16(buff, 0);
        }

        public Boolean IsConnected()
        {
            return modbusMaster.connected;
        }

        protected UInt16 ReadSingleInputReg(UInt16 modbusReg, byte unitId)
        {
            byte[] data = new byte[2];

            modbusMaster.ReadInputRegister(1, unitId, modbusReg, 1, ref data);

            return ByteArrToUshort(data);
        }

        protected void WriteSingleHoldingReg(UInt16 modbusReg, UInt16 valueToWrite, byte unitId)
        {
            byte[] scratch = new byte[32];

            modbusMaster.WriteSingleRegister(1, unitId, modbusReg, UshortToByteArr(valueToWrite), ref scratch);
        }

        protected UInt16 ReadSingleHoldingReg(UInt16 modbusReg, byte unitId)
        {
            byte[] data = new byte[2];

            modbusMaster.ReadHoldingRegister(1, unitId, modbusReg, 1, ref data);

            return ByteArrToUshort(data);
        }

        /// <summary>
        /// Places sub-progress inside the current step. With 0.4 already reached, a 0.2 step and
        /// subProgress 0.5 report 0.5 overall.
        /// </summary>
        protected virtual void OnUpdateProgress(double initialProgressPercent, double progressStep, double subProgress, string actionMessage)
        {
            double updateProgress = initialProgressPercent + subProgress * progressStep;
            var args = new UpdaterProgressEventArgs()
            {
                progress = updateProgress,
                subProgress = subProgress,
                actionMessage = actionMessage
            };
            UpdateProgress?.Invoke(this, args);
        }

        /// <summary>
        /// Computes the decoded length of a base64 file: three bytes per four characters, minus one
        /// for each '=' among the last two characters. For example, 1000 characters ending in "A="
        /// give 750 - 1 = 749. The stream is left at its start.
        /// </summary>
        internal static int FileSize(FileStream _fs) 
        {
            int dwFileBytes = (int)_fs.Length;
            byte[] iRead = new byte[2];
            _fs.Seek(-2, SeekOrigin.End);

            iRead[0] = 0x00;						  
            iRead[1] = 0x00;
            _fs.Read(iRead, 0, 2);
            _fs.Seek(0, SeekOrigin.Begin);

            int nSpecials = 0;
            foreach (byte item in iRead) 
            {
                if (item == '=')
                {
                    nSpecials++;
                }
            }
            return (3 * (dwFileBytes / 4)) - nSpecials;
        }
    }
}
