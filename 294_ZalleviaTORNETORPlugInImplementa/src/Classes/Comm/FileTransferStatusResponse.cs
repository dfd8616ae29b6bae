/*
 * Parses the payload of the device's F status reply. It must start with N for no transfer, or with
 * D or U followed by a two-digit file number, five-hex-digit uncompressed and compressed sizes, an
 * eight-hex-digit checksum and a five-hex-digit next block number. Input the regex cannot match
 * throws ArgumentException. The Is properties derive the transfer state from the status letter and
 * file number.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;
using Zallevia.TORNETOR.PlugInBase.Communication;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.Comm
{
    public class FileTransferStatusResponse 
    {        
        private readonly Regex _fileTransferStatusRegex = new Regex("^(?<fileTransferStatus>N)|(?<fileTransferStatus>(D|U))(?<fileNumber>[0-9a-fA-F]{2})(?<sizeUncompressed>[0-9a-fA-F]{5})(?<sizeCompressed>[0-9a-fA-F]{5})(?<fileChecksum>[0-9a-fA-F]{8})(?<nextBlockNumber>[0-9a-fA-F]{5})", RegexOptions.ExplicitCapture | RegexOptions.Compiled | RegexOptions.Singleline);

        public FileTransferStatusResponse(string payload) {

            Match match = _fileTransferStatusRegex.Match(payload);
            if (match.Success) {
                FileTransferStatus = match.Groups["fileTransferStatus"].Value;
                // For N only the status is set; the other properties keep their defaults, so
                // NextBlockNumber is 0.
                if (match.Groups["fileNumber"].Success) {
                    FileNumber = (FileNumber)int.Parse(match.Groups["fileNumber"].Value);
                    SizeUncompressed = uint.Parse(match.Groups["sizeUncompressed"].Value, NumberStyles.HexNumber);
                    SizeCompressed = uint.Parse(match.Groups["sizeCompressed"].Value, NumberStyles.HexNumber);
                    FileChecksum = ulong.Parse(match.Groups["fileChecksum"].Value, NumberStyles.HexNumber);
                    NextBlockNumber = int.Parse(match.Groups["nextBlockNumber"].Value, NumberStyles.HexNumber);
                }
            }
            else {
                throw new ArgumentException(string.Format("Invalid response: '{0}'", payload));
            }
        }

        public string FileTransferStatus { get; private set; }
        public FileNumber FileNumber { get; private set;  }
        public uint SizeUncompressed { get; private set; }
        public uint SizeCompressed { get; private set; }
        public ulong FileChecksum { get; private set; }
        public int NextBlockNumber { get; private set; }       
        public bool IsFileTransferRunning { 
            // Any status other than N counts as running, upload as well as download.
            get { return FileTransferStatus != "N"; }
        }
        public bool IsFileUploadRunning {
            get { return FileTransferStatus == "U"; }
        }
        public bool IsFileDownloadRunning {
            get { return FileTransferStatus == "D"; }
        }
        public bool IsFirmewareDownloadRunning {
            // True only for a D status whose file number is the firmware file.
            get { return IsFileDownloadRunning &&  FileNumber == FileNumber.Firmware;  }
        }
    }
}
