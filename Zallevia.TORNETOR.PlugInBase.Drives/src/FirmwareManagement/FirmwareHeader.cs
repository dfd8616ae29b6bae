// Written for this build from their callers (the drive plug-ins' firmware headers derive from these; the firmware import
// and download dialogs list and check them): the first commit holds no declaration.
using System;
using System.Collections.Generic;
using System.IO;
using Zallevia.TORNETOR.PlugInBase.Drives.DocumentManagement;

namespace Zallevia.TORNETOR.PlugInBase.Drives.FirmwareManagement
{
    /// <summary>
    /// The header of a firmware file: it is read from the file's start and tells the device family, the firmware version
    /// and the compatible plug-in and hardware versions.
    /// </summary>
    public abstract class FirmwareHeader : Document
    {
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

        /// <summary>The header's fields from the header bytes.</summary>
        protected abstract void ReadHeaderData(Stream stream);

        /// <summary>The header's values as the columns of a firmware list.</summary>
        public abstract string[] ToStringArray();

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
        private readonly Dictionary<string, Type> documents = new Dictionary<string, Type>();

        /// <summary>Registers the header type (of the given instance) for a header version.</summary>
        protected void RegisterDocument(string version, Document document)
        {
            documents[version] = document.GetType();
        }

        /// <summary>A new header of the type registered for the version.</summary>
        protected Document GetDocument(object version)
        {
            Type type;
            if (version == null || !documents.TryGetValue(version.ToString(), out type))
            {
                throw new DocumentException("Unknown firmware header version " + version);
            }
            return (Document)Activator.CreateInstance(type);
        }

        public abstract Document OpenDocument(Stream stream);

        public virtual Document OpenDocument(Stream stream, string path)
        {
            return OpenDocument(stream);
        }
    }
}
