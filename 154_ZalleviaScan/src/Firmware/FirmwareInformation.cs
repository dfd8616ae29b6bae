using System;
using System.IO;
using System.Security.Cryptography;

namespace Zallevia.Scan.Firmware
{
    /// <summary>
    /// What a firmware handler found in a firmware file: version, release date and notes, size and MD5 of the file,
    /// the device type it is for and the load state. Made by FirmwareHandlerBase.IsValidFirmwareFile.
    /// </summary>
    public class FirmwareInformation : IFirmwareInformation
    {
        private string size;
        private string md5;

        public FirmwareInformation(string file, string version, DateTime releaseDate, string shortReleaseNotes, string longReleaseNotes,
            IDeviceType deviceType, FirmwareLoadState loadState, string lastError)
        {
            File = file;
            Version = version;
            ReleaseDate = releaseDate;
            ShortReleaseNotes = shortReleaseNotes ?? string.Empty;
            LongReleaseNotes = longReleaseNotes ?? string.Empty;
            DeviceType = deviceType;
            FirmwareFileLoadState = loadState;
            LastError = lastError;
            FileLocation = FileLocation.Local;
            Languages = new string[0];
        }

        public string File { get; set; }

        public DateTime ReleaseDate { get; private set; }

        public string Version { get; private set; }

        /// <summary>
        /// The file size in bytes (read on first use; empty when the file is missing).
        /// </summary>
        public string Size
        {
            get
            {
                if (size == null)
                    size = System.IO.File.Exists(File) ? new FileInfo(File).Length.ToString() : string.Empty;
                return size;
            }
        }

        /// <summary>
        /// The MD5 of the file as hex digits (read on first use; empty when the file is missing).
        /// </summary>
        public string MD5
        {
            get
            {
                if (md5 == null)
                {
                    md5 = string.Empty;
                    if (System.IO.File.Exists(File))
                    {
                        using (MD5 hash = System.Security.Cryptography.MD5.Create())
                        using (FileStream stream = System.IO.File.OpenRead(File))
                            md5 = BitConverter.ToString(hash.ComputeHash(stream)).Replace("-", string.Empty);
                    }
                }
                return md5;
            }
        }

        public string[] Languages { get; private set; }

        public FileLocation FileLocation { get; set; }

        public string LastError { get; private set; }

        public IDeviceType DeviceType { get; private set; }

        public FirmwareLoadState FirmwareFileLoadState { get; private set; }

        public string LongReleaseNotes { get; private set; }

        public string ShortReleaseNotes { get; private set; }

        public void SetReleaseDate(DateTime date)
        {
            ReleaseDate = date;
        }

        public string GetShortReleaseDescription(string language)
        {
            return ShortReleaseNotes;
        }

        public string GetLongReleaseDescription(string language)
        {
            return LongReleaseNotes;
        }

        public IFileInformationBase Clone()
        {
            return (IFileInformationBase)MemberwiseClone();
        }
    }
}
