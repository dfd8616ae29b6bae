/*
 * Downloads a byte stream to the device in 27-byte text blocks over a CommunicationWorkflow.
 * Execute reads the rest of the stream and builds the payload: CalculateCompressedData
 * Huffman-compresses and stuffs it, except for the substitution file, which is copied as is.
 * Execute then sends an FD header with the sizes and a CRC32 checksum. SendPackages sends each
 * block as a D command, checks the device's progress reply, and queries F to resume after a failed
 * block. A final S command completes the transfer. Execute fills compressed, P_ItemCount and
 * checksum before SendPackages reads them.
 */
using System;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using Zallevia.TORNETOR.PlugInBase.Communication;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.Helper;
using System.Text;
using System.Text.RegularExpressions;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.Comm
{
    public class FileDownloadCommunicationMethod : FileTransferCommunicationMethod
    {
        /// <summary>
        /// Bytes of payload per D block; the block count, the stream offsets in SendPackages and
        /// the padding in BuildSendBlock all rely on it.
        /// </summary>
        private const int PackageSize = 27;

        /// <summary>
        /// CRC32 sent in the FD header; computed in Execute unless fixChecksum was set by a
        /// constructor that supplied it.
        /// </summary>
        private ulong checksum;
        /// <summary>
        /// Bytes actually sent in blocks; its length is the compressed size in the FD header and
        /// the basis for P_ItemCount.
        /// </summary>
        private byte[] compressed;
        private Stream fileStream;
        private bool fixChecksum;
        private byte[] uncompressed;
        /// <summary>
        /// Set only by the resuming constructor, together with continueFileDownload; Execute then
        /// sends no FD header and starts SendPackages at this block.
        /// </summary>
        private int nextBlockNumber;
        private bool continueFileDownload;

        /// <summary>
        /// Native compressor; returns the number of bytes written to bufferOut, which the caller
        /// sizes beforehand.
        /// </summary>
        [DllImport("Compression.dll", EntryPoint = "Huffman_Compress", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        protected static extern int Huffman_Compress(byte[] bufferIn, [Out] byte[] bufferOut, uint inSize);

        /// <summary>
        /// Matches the tail of a D reply: '=0,', one or two digits, 'B', then either two hex digits
        /// or five hex digits captured as nextBlock. Only the five-digit form is checked against
        /// the expected block.
        /// </summary>
        private readonly Regex progressRegex = new Regex("=0,\\d{1,2},B([0-9a-fA-F]{2}|(?<nextBlock>[0-9a-fA-F]{5}))$", RegexOptions.ExplicitCapture | RegexOptions.Compiled | RegexOptions.Singleline);

        #region Constructors

        public FileDownloadCommunicationMethod(string prefix, SendReceiveInterfaceMode sendReceiveMode, int modulePosition, int axisIndex, FileNumber fileNumber, byte[] replacementTable, ProgressWorker worker, Stream fileStream) : base(prefix, sendReceiveMode, modulePosition, axisIndex, fileNumber, replacementTable, worker)
        {
            this.fileStream = fileStream;
        }

        /// <summary>
        /// Keeps the given checksum instead of computing one in Execute.
        /// </summary>
        public FileDownloadCommunicationMethod(string prefix, SendReceiveInterfaceMode sendReceiveMode, int modulePosition, int axisIndex, FileNumber fileNumber, byte[] replacementTable, ProgressWorker worker, Stream fileStream, ulong checksum)
            : this(prefix, sendReceiveMode, modulePosition, axisIndex, fileNumber, replacementTable, worker, fileStream)
        {
            this.checksum = checksum;
            fixChecksum = true;
        }

        /// <summary>
        /// Resumes a download already started on the device: no FD header is sent and sending
        /// continues with block nextBlockNumber, using the given checksum.
        /// </summary>
        public FileDownloadCommunicationMethod(string prefix, SendReceiveInterfaceMode sendReceiveMode, int modulePosition, int axisIndex, FileNumber fileNumber, byte[] replacementTable, ProgressWorker worker, Stream fileStream, ulong checksum, int nextBlockNumber)
            : this(prefix, sendReceiveMode, modulePosition, axisIndex, fileNumber, replacementTable, worker, fileStream, checksum)
        {
            this.nextBlockNumber = nextBlockNumber;
            continueFileDownload = true;
        }

        #endregion

        #region FileTransferCommunicationMethod implementation

        public override string MethodName
        {
            get { return "FileDownload"; }
        }

        public override string RuleName
        {
            get { return "FileDownload"; }
        }

        #endregion

        protected override int Execute() {
            CommunicationWorkflow workflow = CreateCommunicationWorkflow();

            OnLog(new MethodLogEventArgs("Start file download"));

            // Only the bytes from the current stream position to the end are sent; a stream
            // already at its end gives an empty payload.
            uncompressed = new byte[fileStream.Length - fileStream.Position];
            if (!fixChecksum) {
                checksum = 0;
            }
            fileStream.Read(uncompressed, 0, uncompressed.Length);

            // Every file but the substitution file is compressed and stuffed; the substitution
            // file is sent byte for byte and its checksum covers those raw bytes.
            if (this.FileNumber != FileNumber.SubstitutionFile) {
                P_ItemCount = CalculateCompressedData();
            }
            else {
                compressed = new byte[uncompressed.Length];
                for (int i = 0; i < uncompressed.Length; i++) {
                    compressed[i] = uncompressed[i];
                }
                P_ItemCount = GetPackageSize(compressed.Length);
                if (!fixChecksum) {                    
                    checksum = ChecksumGenerator.CRC32(0, (uint)compressed.Length, compressed);
                }
            }

            if (!continueFileDownload) {
                // FD header: file number as two decimal digits, uncompressed and compressed
                // lengths as five hex digits, checksum as eight hex digits. With file number 7,
                // 100 bytes compressed to 60 and checksum 0x1234ABCD this gives
                // FD07000640003C1234ABCD.
                workflow.SendCommand(
                CreateCIRuleSetArgs(true),
                CreateCommand(GetCmdType(),
                                string.Format(CultureInfo.InvariantCulture,
                                                "{0}{1:d2}{2:X5}{3:X5}{4:X8}",
                                                "FD",
                                                (int)FileNumber,
                                                 uncompressed.Length,
                                                 compressed.Length,
                                                 checksum)));

                SendPackages(workflow);
            }
            else {
                SendPackages(workflow, nextBlockNumber);
            }

            if (this.FileNumber == FileNumber.Firmware) {
                Worker.SetDialogTranslationKey(new CMAXTranslationTable().FileTransferDecompressingAndSavingFile.ID);
            }
            else {
                Worker.SetDialogTranslationKey(new CMAXTranslationTable().FileTransferDecompressingFile.ID);
            }
            // The open-ended progress display covers the decompression; it is stopped after the
            // loop and before the error is thrown inside it.
            Worker.SetUndefinedDuration(1000);

            bool retry;
            int retryCount = 0;
            // S finishes the transfer and can take long, for example while firmware is written. On
            // failure, F queries the status and S is retried up to RetryCount times, but only
            // while a firmware download is still reported. A firmware download no longer reported
            // has ended (FlashFirmware then checks that the new firmware runs); other failures end
            // the transfer with an error.
            do {
                retry = false;
                try {
                    workflow.SendCommand(CreateCIRuleSetArgs(false, false, true, true), CreateCommand("S"));
                }
                catch(Exception ex) {
                    logger.Error("Error during finish file transfer.", ex);
                    OnLog(new MethodLogEventArgs("Warning: Plug-in tries to resume finish of file transfer..."));
                    workflow.SendCommand(CreateCIRuleSetArgs(true, false, false, true), CreateCommand("F"));
                    // The CR LF and prompt are removed so the status regex sees only the payload;
                    // a reply it cannot parse throws ArgumentException out of Execute.
                    FileTransferStatusResponse statusResponse = new FileTransferStatusResponse(ReceivedData.Replace("\r\n>", string.Empty));
                    if (statusResponse.IsFirmewareDownloadRunning) {
                        if (retryCount < RetryCount) {
                            retry = true; 
                            retryCount++;
                        }
                    }
                    if (!retry && (this.FileNumber != FileNumber.Firmware || statusResponse.IsFileTransferRunning)) {
                        Worker.StopUndefinedDuration();
                        throw new OpenCommException("Error during finish file transfer.", DriverErrorClassification.Internal);
                    }
                }
            } while (retry);
            Worker.StopUndefinedDuration();
            // EOF is raised only after S succeeded or the firmware download was no longer
            // reported; Invoke raises no EOF on exceptions.
            OnEOF(new MethodProcessEventArgs());
            return 0;
        }

        private void SendPackages(CommunicationWorkflow workflow) {
            SendPackages(workflow, 0);
        }

        /// <summary>
        /// Sends blocks nextBlockNumber to P_ItemCount - 1 from the compressed buffer, reporting
        /// the index being sent through P_CurrentItem.
        /// </summary>
        private void SendPackages(CommunicationWorkflow workflow, int nextBlockNumber) {
            byte[] data = new byte[PackageSize];
            Stream memStream = new MemoryStream(compressed);
            // Block n starts at byte n * 27, so resuming at block 4 begins at offset 108.
            memStream.Position = nextBlockNumber * PackageSize;
            for (int i = nextBlockNumber; i < P_ItemCount; ++i) {
                P_CurrentItem = i;
                int readCount = memStream.Read(data, 0, PackageSize);
                // The last block may be short; readCount tells BuildSendBlock where padding
                // begins.
                string block = BuildSendBlock(data, readCount);
                             
                try {
                    workflow.SendCommand(
                        CreateCIRuleSetArgs(true, false, false, true),
                        CreateCommand("D" + block));
                }
                catch(Exception ex) {
                    logger.Error("Error during send packages.", ex);
                    OnLog(new MethodLogEventArgs("Warning: Plug-in tries to resume file transfer..."));
                    try {
                        workflow.SendCommand(CreateCIRuleSetArgs(true, false, false, true), CreateCommand("F"));
                        FileTransferStatusResponse statusResponse = new FileTransferStatusResponse(ReceivedData.Replace("\r\n>", string.Empty));
                        // Resumes where the device says it is: with NextBlockNumber 5, i becomes
                        // 4, the loop's ++i makes it 5 and the stream moves to offset 135. The
                        // progress check is skipped for the failed block.
                        i = statusResponse.NextBlockNumber - 1;
                        memStream.Position = (long)statusResponse.NextBlockNumber * PackageSize;
                        continue;
                    } catch (Exception ex1) {
                        // A failing status query, including an unparsable reply, ends the
                        // download; F is not retried.
                        logger.Error("Error during gettting file transfer status.", ex1);
                        OnLog(new MethodLogEventArgs("Error: Get File Transfer Status ..."));
                        throw new OpenCommException("Error during gettting file transfer status.", DriverErrorClassification.Internal);
                    }
                }

                string dataBlock = ReceivedData.Replace("\r\n>", string.Empty);
                Match match = progressRegex.Match(dataBlock);
                if (match.Success) {
                    if (match.Groups["nextBlock"].Success) {
                        int next = int.Parse(match.Groups["nextBlock"].Value, NumberStyles.HexNumber);
                        // The reply must name the next block, i + 1, which for the last block
                        // equals P_ItemCount. With 3 blocks, after block 2 the device must report
                        // 00003.
                        if (i == P_ItemCount - 1) {
                            if (P_ItemCount != next) {
                                throw new OpenCommException("Wrong block count detected!", DriverErrorClassification.Internal);
                            }
                        }
                        else {
                            if (i + 1 != next) {
                                throw new OpenCommException("Wrong block count detected!", DriverErrorClassification.Internal);
                            }
                        }
                    }
                }
                else {
                    // A reply without the progress tail ends the download.
                    throw new OpenCommException("Wrong progress format!", DriverErrorClassification.Internal);
                }                
            }
        }

        /// <summary>
        /// Builds a 29-character block: 27 payload characters, one char per byte and 0xFF past
        /// readCount, then two hex digits of the low byte of their sum. A sum of 0x1A3 ends the
        /// block with A3.
        /// </summary>
        private static string BuildSendBlock(byte[] data, int readCount) {
            int chk = 0;
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < PackageSize; ++i) {
                if (readCount > i) {
                    sb.Append((char)data[i]);
                }
                else {
                    sb.Append((char)0xff);
                }
                // Sums the character just appended, padding included; 27 chars of at most 255 each
                // cannot overflow the int.
                chk += sb[i];
            }

            // Each format yields one hex digit, taken as a char by [0]; the high nibble comes
            // first.
            sb.Append(String.Format(CultureInfo.InvariantCulture, "{0:X}", (chk & 0xF0) >> 4)[0]);
            sb.Append(String.Format(CultureInfo.InvariantCulture, "{0:X}", (chk & 0x0F))[0]);
            return sb.ToString();
        }

        /// <summary>
        /// Return we full text command number (AxisIndex + 1)
        /// </summary>
        /// <returns></returns>
        private int GetCmdType() {
            // The listed file numbers are sent with command type 0, which CreateCommand places
            // right after the module position; all others use the axis-based type.
            switch(this.FileNumber) {
                case FileNumber.ErrorStack:
                case FileNumber.FRAMData:
                case FileNumber.SubstitutionFile:
                case FileNumber.MemoryData:
                case FileNumber.Firmware:
                case FileNumber.ControlCharCBUS:
                    return 0;
                default:
                    return AxisIndex + 1;
            }
        }

        /// <summary>
        /// Computes the checksum over the uncompressed bytes unless it is fixed, Huffman-compresses
        /// into a scratch buffer, stuffs the result with the replacement table and copies stuffSize
        /// bytes into compressed. Returns the block count.
        /// </summary>
        private int CalculateCompressedData() {
            if (!fixChecksum) {
                checksum = ChecksumGenerator.CRC32(0, (uint)uncompressed.Length, uncompressed);
            }

            int size;
            byte[] compressedText;
            byte[] stuffedText;
            // Inputs of up to 1000 bytes get a buffer 200 bytes longer than the input; larger
            // inputs get one of equal length.
            if (uncompressed.Length > 1000) {
                compressedText = new byte[uncompressed.Length];
            }
            else {
                compressedText = new byte[uncompressed.Length + 200];
            }

            stuffedText = new byte[compressedText.Length];

            size = Huffman_Compress(uncompressed, stuffedText, (uint)uncompressed.Length);
            // StuffHandler reads the first size bytes of the Huffman output and assigns
            // compressedText through out; stuffSize is the used length.
            int stuffSize = StuffHandler.Stuff(stuffedText, out compressedText, size, ReplacementTable);
            
            compressed = new byte[stuffSize];
            for (int i = 0; i < stuffSize; i++) {
                compressed[i] = compressedText[i];
            }
            return GetPackageSize(compressed.Length);
        }

        private static int GetPackageSize(int compressedLength) {
            // Ceiling division: 54 bytes give 2 blocks, 55 give 3, and 0 give 0.
            int result = (compressedLength + PackageSize - 1) / PackageSize;
            return result;
        }
    }
}
