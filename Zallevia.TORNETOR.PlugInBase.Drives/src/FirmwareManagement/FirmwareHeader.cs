// The drive plug-ins' firmware headers derive from these; the firmware import and download dialogs list and check them.
// Headers that do not read their own file format (as the CMAX's) start with this container, whose layout is chosen
// because no file names it:
//   8 bytes header version (ASCII, zero padded, e.g. "1.09"), 1 byte device identifier, 4 bytes family ID,
//   4 bytes header length (from the file start, little-endian), then the device's header data up to the header length,
//   then the firmware data.
using System;
using System.Collections;
using System.IO;
using System.Text;
using Zallevia.TORNETOR.PlugInBase.Drives.DocumentManagement;

namespace Zallevia.TORNETOR.PlugInBase.Drives.FirmwareManagement
{
    /// <summary>
    /// The header of a firmware file: it is read from the file's start and tells the device family, the firmware version
    /// and the compatible plug-in and hardware versions.
    /// </summary>
    public abstract class FirmwareHeader : Document
    {
        /// <summary>Length of the container part of the header.</summary>
        public const int ContainerLength = 17;

        /// <summary>The device identifier of the container.</summary>
        public byte DeviceIdentifier { get; private set; }

        /// <summary>The device family of the container.</summary>
        public uint FamilyID { get; protected set; }

        /// <summary>The length of the whole header, from the file start.</summary>
        public uint HeaderLength { get; private set; }

        /// <summary>When the firmware was built, as the header gives it.</summary>
        public DateTime CreationDate { get; private set; }

        /// <summary>File name of the firmware file (without folder).</summary>
        public string FileName
        {
            get { return FilePath != null ? System.IO.Path.GetFileName(FilePath) : null; }
        }

        /// <summary>The version of the header format, as the file gives it.</summary>
        public uint HeaderVersion { get; private set; }

        /// <summary>The path of the file the header was read from (null for a stream).</summary>
        public string FilePath { get; private set; }

        /// <summary>The device family the firmware must belong to.</summary>
        protected abstract uint RequiredFamilyID { get; }

        /// <summary>Whether the device identifier of the file names a device this plug-in serves.</summary>
        protected virtual bool IsValidDeviceIdentifier
        {
            get { return true; }
        }

        protected void SetVersion(uint version)
        {
            HeaderVersion = version;
        }

        protected void SetCreationDate(DateTime value)
        {
            CreationDate = value;
        }

        /// <summary>The header's fields from the header bytes.</summary>
        protected abstract void ReadHeaderData(Stream stream);

        /// <summary>The header's values as the columns of a firmware list (the plug-ins with such a list give them).</summary>
        public virtual string[] ToStringArray()
        {
            return new string[0];
        }

        /// <summary>
        /// Reads the container part of the header, checks the device identifier, family and header length, and hands the
        /// rest of the header to ReadHeaderData.
        /// </summary>
        public override void OpenDocument(Stream stream)
        {
            var container = new byte[ContainerLength];
            if (ReadFully(stream, container) != ContainerLength) throw new DocumentException("Firmware file too short");
            SetVersion((object)ReadVersion(container));
            DeviceIdentifier = container[8];
            FamilyID = BitConverter.ToUInt32(container, 9);
            HeaderLength = BitConverter.ToUInt32(container, 13);
            if (!IsValidDeviceIdentifier) throw new DocumentException("Firmware file of another device (identifier " + DeviceIdentifier + ")");
            if (RequiredFamilyID != 0 && FamilyID != RequiredFamilyID) throw new DocumentException("Firmware file of another device family");
            if (HeaderLength < ContainerLength || HeaderLength > stream.Length) throw new DocumentException("Firmware header length invalid");
            var data = new byte[HeaderLength - ContainerLength];
            if (ReadFully(stream, data) != data.Length) throw new DocumentException("Firmware header too short");
            ReadHeaderData(new MemoryStream(data, false));
        }

        internal static string ReadVersion(byte[] container)
        {
            return Encoding.ASCII.GetString(container, 0, 8).TrimEnd('\0', ' ');
        }

        private static int ReadFully(Stream stream, byte[] buffer)
        {
            int done = 0;
            while (done < buffer.Length)
            {
                int n = stream.Read(buffer, done, buffer.Length - done);
                if (n <= 0) break;
                done += n;
            }
            return done;
        }

        public override void OpenDocument(Stream stream, string path)
        {
            FilePath = path;
            OpenDocument(stream);
        }

        /// <summary>A firmware file is only read.</summary>
        public override void Save(Stream stream)
        {
            throw new NotSupportedException("A firmware file is not written by the plug-in.");
        }
    }

    /// <summary>Opens firmware files: the header type registered for the header version found in the file.</summary>
    public abstract class FirmwareHeaderTemplate : DocumentTemplate
    {
        /// <summary>The header version of the container (the stream is set back to where it was).</summary>
        protected override object ExtractVersion(Stream stream)
        {
            var container = new byte[8];
            long start = stream.Position;
            if (stream.Read(container, 0, 8) != 8) throw new DocumentException("Firmware file too short");
            stream.Position = start;
            return FirmwareHeader.ReadVersion(container);
        }
    }

    /// <summary>Firmware headers read from a folder.</summary>
    public class FirmwareHeaderList : CollectionBase
    {
        public FirmwareHeader this[int index]
        {
            get { return (FirmwareHeader)List[index]; }
        }

        public void Add(FirmwareHeader header)
        {
            List.Add(header);
        }
    }

    /// <summary>Reads the firmware files of a folder with the template of a device.</summary>
    public class FirmwareHeaderManager : DocumentManager
    {
        public FirmwareHeaderManager(FirmwareHeaderTemplate template)
        {
            Template = template;
        }

        /// <summary>The headers of all files of the folder that are firmware files of the device (the others are skipped).</summary>
        public FirmwareHeaderList ReadFirmwareHeaders(string path)
        {
            var list = new FirmwareHeaderList();
            if (string.IsNullOrEmpty(path) || !Directory.Exists(path)) return list;
            string[] files = Directory.GetFiles(path);
            Array.Sort(files, StringComparer.OrdinalIgnoreCase);
            foreach (string file in files)
            {
                try
                {
                    list.Add((FirmwareHeader)OpenDocument(file));
                }
                catch (DocumentException ex)
                {
                    logger.InfoFormat("{0} is no firmware file of the device: {1}", file, ex.Message);
                }
                catch (IOException ex)
                {
                    logger.InfoFormat("{0} could not be read: {1}", file, ex.Message);
                }
            }
            return list;
        }

        /// <summary>Reads the header of a firmware file (and checks its data where the header class does).</summary>
        public Document OpenDocument(string fileName)
        {
            using (var stream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                return Template.OpenDocument(stream, fileName);
            }
        }
    }
}
