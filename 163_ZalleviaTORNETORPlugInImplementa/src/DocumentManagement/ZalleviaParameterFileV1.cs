/*
 * Reads and writes a version-1 parameter file laid out as a fixed 256-byte header, a run of typed
 * object entries, and a trailing CRC-CCITT checksum. OpenDocument reads the header fields in a
 * fixed order, including the device identification block from the base class, then picks the
 * producer-specific header tail. It then hands the entries to ReadExportEntries and checks stream
 * positions against offset 256 and the header's data length before it verifies the checksum and
 * the end of file. Save builds the same layout in memory, writes the entries with
 * WriteExportEntries and then emits the content plus checksum, so both routines must keep field
 * order and widths in step.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.DocumentManagement
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using PlugInBase.Communication.FedpRules;
    using PlugInBase.Communication.MultiParameterFedpProtocol;
    using PlugInBase.Drives.DocumentManagement;
    using Enums;

    /// <summary>
    /// This is the Version 1 specific implementation of a Zallevia Parameter File. It inherits from <see cref="Zallevia.TORNETOR.PlugInImplementation.CmmoBase.DocumentManagement.ZalleviaParameterFile"/>
    /// and provides the ability to save content to and read content from a binary stream.
    /// </summary>
    public class ZalleviaParameterFileV1 : ZalleviaParameterFile
    {
        /// <summary>
        /// Polynomial (<c>0x1021</c>, x16+x12+x5+1) for CRC-CCITT calculation.
        /// </summary>
        private const UInt16 Polynomial = 0x1021;

        /// <summary>
        /// Initializes a new instance of the <see cref="Zallevia.TORNETOR.PlugInImplementation.CmmoBase.DocumentManagement.ZalleviaParameterFileV1"/> class.
        /// </summary>
        public ZalleviaParameterFileV1()
        {
            // Set the document version.
            this.SetVersion((UInt16)1);

            // Overwrite default values.
            this.Producer = Enums.FileProducer.Tornetor;
            // A new file starts as an TORNETOR export with firmware version 1.0 and an empty product
            // key. OpenDocument overwrites all of these from the header.
            this.Purpose = Enums.FilePurpose.Export;
            this.ProductKey = string.Empty;
            this.FirmwareMajorVersion = 1;
            this.FirmwareMinorVersion = 0;
        }

        /// <summary>
        /// Reads document attributes and object data from a specified target.
        /// </summary>
        /// <param name="stream">
        /// The stream object that contains the required data.
        /// </param>
        public override void OpenDocument(Stream stream)
        {
            // Disposing a BinaryReader made with this constructor also closes the caller's stream,
            // so the stream cannot be reused after OpenDocument returns or throws.
            using (BinaryReader reader = new BinaryReader(stream))
            {
                // AreaVersion
                this.SetVersion(reader.ReadUInt16());

                // The device identification block takes 18 bytes (a 4-byte type, nine single
                // bytes, a 2-byte flange and three more single bytes), which leaves the reader at
                // offset 20.
                this.ReadDeviceIdentification(reader);

                // DeviceCommandId
                // ServiceId
                // CommandInterfaceReserved
                // CommandInterfaceConfirmId
                // Reserved0
                reader.ReadBytes(14);

                // FirmwareMajorVersion
                this.FirmwareMajorVersion = reader.ReadUInt16();

                // FirmwareMinorVersion
                this.FirmwareMinorVersion = reader.ReadUInt16();

                // Sender
                this.Producer = (Enums.FileProducer)reader.ReadByte();

                // Purpose
                this.Purpose = (Enums.FilePurpose)reader.ReadByte();

                // ProducerMajorVersion
                this.ProducerMajorVersion = reader.ReadUInt16();

                // ProducerMinorVersion
                this.ProducerMinorVersion = reader.ReadUInt16();

                // ProducerPatchVersion
                this.ProducerPatchVersion = reader.ReadUInt16();

                // ProducerBuildVersion
                this.ProducerBuildVersion = reader.ReadUInt16();

                // MinimalPlugInMajorVersion
                this.MinimalPlugInMajorVersion = reader.ReadUInt16();

                // MinimalPlugInMinorVersion
                this.MinimalPlugInMinorVersion = reader.ReadUInt16();

                // ObjectCount
                UInt16 objectCount = reader.ReadUInt16();

                // DataLength
                UInt32 dataLength = reader.ReadUInt32();

                // Reserved1
                reader.ReadBytes(54);

                // ProductKey
                this.ProductKey = StringConverter.ConvertBytesToString(reader.ReadBytes(11));

                // Reserved2
                reader.ReadBytes(5);

                // The last 128 header bytes depend on the producer. A TORNETOR file holds one
                // 128-byte comment. A Firmware file holds a 32-byte device type, a 32-byte user
                // name and 64 reserved bytes, and its Comment is built from the two names joined
                // by a newline. Any other producer value throws, and the header properties read so
                // far keep their new values.
                switch (this.Producer)
                {
                    case FileProducer.Tornetor:
                        // Comment
                        this.Comment = StringConverter.ConvertBytesToString(reader.ReadBytes(128));

                        // Reset for the case of switching producers.
                        this.DeviceType = string.Empty;
                        this.UserDeviceName = string.Empty;
                        break;
                    case FileProducer.Firmware:
                        // DeviceType
                        this.DeviceType = StringConverter.ConvertBytesToString(reader.ReadBytes(32));

                        // UserDeviceName
                        this.UserDeviceName = StringConverter.ConvertBytesToString(reader.ReadBytes(32));

                        // Comment
                        this.Comment = this.DeviceType + Environment.NewLine + this.UserDeviceName;

                        // Reserved2
                        reader.ReadBytes(64);
                        break;
                    default:
                        throw new NotSupportedException();
                }

                // Worked total: 2 (version) + 18 (identification) + 14 + 4 (firmware) + 2 (sender,
                // purpose) + 8 (producer versions) + 4 (plug-in versions) + 2 (count) + 4 (length)
                // + 54 + 11 (product key) + 5 gives 128, and either producer tail adds 128 to
                // reach 256.
                if (stream.Position != 256)
                {
                    throw new DocumentException("Invalid stream position after header");
                }

                // ReadExportEntries measures its own offsets from 256, so it must be called
                // exactly here, with the reader at the end of the header.
                List<ExportEntry> exportValues = this.ReadExportEntries(stream, reader, objectCount);

                // The header's data length counts only entry bytes. For example, two UInt16
                // entries take (4 + 2) × 2 = 12 bytes, so the stream must stand at 268.
                if (stream.Position != 256 + dataLength)
                {
                    throw new DocumentException("Invalid data length");
                }

                // Entries are stored only after both the per-entry and the total length checks
                // pass, so a malformed body leaves the previous ExportEntries in place.
                this.ExportEntries = exportValues;

                // The CRC covers every byte before it, starting at offset 0.
                long contentLength = stream.Position;
                // The stream is rewound to read the content again for hashing, which requires a
                // seekable stream. After the read, the position is back at contentLength, where
                // the stored checksum begins.
                stream.Position = 0;
                Byte[] content = reader.ReadBytes((int)contentLength);
                Byte[] hash = new CrcCcitt().ComputeHash(content);

                // The stored checksum is read with the same byte count the computed hash has, and
                // the two must match byte for byte.
                Byte[] readCrc = reader.ReadBytes(hash.Length);
                if (!readCrc.SequenceEqual(hash))
                {
                    throw new DocumentException("Invalid CRC");
                }

                // Any bytes after the checksum make the file invalid.
                if (stream.Position != stream.Length)
                {
                    throw new DocumentException("End of file not reached");
                }
            }
        }

        /// <summary>
        /// Reads the export entries that follow the 256-byte header.
        /// </summary>
        protected virtual List<ExportEntry> ReadExportEntries(Stream stream, BinaryReader reader, ushort objectCount)
        {
            // Entries are read in file order and keep that order in the returned list. An
            // objectCount of zero returns an empty list.
            List<ExportEntry> exportValues = new List<ExportEntry>();
            // Running count of entry bytes, used to check the stream position after each entry. It
            // must match the header's data length for OpenDocument to accept the file.
            UInt32 lengthOfData = 0;
            for (int i = 0; i < objectCount; i++)
            {
                Parameter parameter = new Parameter();
                UInt16 objectIndex = reader.ReadUInt16();
                Byte objectSubindex = reader.ReadByte();
                DataType dataType = (DataType)reader.ReadByte();
                // Each entry starts with a 2-byte index, a 1-byte subindex and a 1-byte data type,
                // which makes 4 bytes before the value.
                lengthOfData = lengthOfData + (4 * sizeof(Byte));

                ExportEntry exportValue;
                // The data type sets the width of the value that follows. Only the matching field
                // of the Parameter is filled, and the other fields keep their defaults.
                switch (dataType)
                {
                    case DataType.UInt08:
                        parameter.UInt08 = reader.ReadByte();
                        lengthOfData++;
                        break;
                    case DataType.UInt16:
                        parameter.UInt16 = reader.ReadUInt16();
                        lengthOfData += sizeof(UInt16);
                        break;
                    case DataType.UInt32:
                        parameter.UInt32 = reader.ReadUInt32();
                        lengthOfData += sizeof(UInt32);
                        break;
                    case DataType.UInt64:
                        parameter.UInt64 = reader.ReadUInt64();
                        lengthOfData += sizeof(UInt64);
                        break;
                    case DataType.SInt08:
                        parameter.SInt08 = reader.ReadSByte();
                        lengthOfData++;
                        break;
                    case DataType.SInt16:
                        parameter.SInt16 = reader.ReadInt16();
                        lengthOfData += sizeof(Int16);
                        break;
                    case DataType.SInt32:
                        parameter.SInt32 = reader.ReadInt32();
                        lengthOfData += sizeof(Int32);
                        break;
                    case DataType.SInt64:
                        parameter.SInt64 = reader.ReadInt64();
                        lengthOfData += sizeof(Int64);
                        break;
                    // String values have a fixed width of 16, 32 or 64 bytes, whatever the text
                    // length, so the width comes from the type alone.
                    case DataType.String64:
                    case DataType.String32:
                    case DataType.String16:

                        int stringLength = 0;
                        switch (dataType)
                        {
                            case DataType.String16:
                                stringLength = 16;
                                break;
                            case DataType.String32:
                                stringLength = 32;
                                break;
                            case DataType.String64:
                                stringLength = 64;
                                break;
                        }

                        lengthOfData += (UInt32)stringLength;
                        parameter.String = StringConverter.ConvertBytesToString(reader.ReadBytes(stringLength));
                        break;
                    default:
                        // An unknown type byte stops reading, because the width of the value that
                        // follows cannot be known.
                        throw new DocumentException("Unkown datatype found.");
                }

                exportValue = new ExportEntry(objectIndex, objectSubindex, dataType, parameter);
                exportValues.Add(exportValue);

                // Checked after every entry so that a misread width is caught at the entry where
                // it happens. For example, if the first entry is UInt32, the stream must stand at
                // 256 + 4 + 4 = 264.
                if (stream.Position != 256 + lengthOfData)
                {
                    throw new DocumentException("Invalid stream position");
                }
            }

            return exportValues;
        }

        /// <summary>
        /// Writes the export entries after the header.
        /// </summary>
        protected virtual void WriteExportEntries(BinaryWriter writer)
        {
            // Writes each entry in the same layout ReadExportEntries expects: index, subindex,
            // type byte, then the value at its type's width.
            foreach (var exportValue in this.ExportEntries)
            {
                writer.Write((UInt16)exportValue.ObjectIndex);
                writer.Write((Byte)exportValue.ObjectSubindex);
                writer.Write((Byte)exportValue.DataType);

                switch (exportValue.DataType)
                {
                    case DataType.UInt64:
                        writer.Write(exportValue.ObjectData.UInt64);
                        break;
                    case DataType.UInt32:
                        writer.Write(exportValue.ObjectData.UInt32);
                        break;
                    case DataType.UInt16:
                        writer.Write(exportValue.ObjectData.UInt16);
                        break;
                    case DataType.UInt08:
                        writer.Write(exportValue.ObjectData.UInt08);
                        break;
                    case DataType.SInt64:
                        writer.Write(exportValue.ObjectData.SInt64);
                        break;
                    case DataType.SInt32:
                        writer.Write(exportValue.ObjectData.SInt32);
                        break;
                    case DataType.SInt16:
                        writer.Write(exportValue.ObjectData.SInt16);
                        break;
                    case DataType.SInt08:
                        writer.Write(exportValue.ObjectData.SInt08);
                        break;
                    // The string cases request fixed 64-, 32- and 16-byte buffers, matching the
                    // widths the reader consumes for each string type.
                    case DataType.String64:
                        Byte[] valueString64 = StringConverter.ConvertStringToBytes(64, exportValue.ObjectData.String);
                        writer.Write(valueString64);
                        break;
                    case DataType.String32:
                        Byte[] valueString32 = StringConverter.ConvertStringToBytes(32, exportValue.ObjectData.String);
                        writer.Write(valueString32);
                        break;
                    case DataType.String16:
                        Byte[] valueString16 = StringConverter.ConvertStringToBytes(16, exportValue.ObjectData.String);
                        writer.Write(valueString16);
                        break;
                    default:
                        // An unknown data type stops writing here, and this path throws
                        // ArgumentOutOfRangeException rather than the DocumentException used when
                        // reading.
                        throw new ArgumentOutOfRangeException();
                }
            }
        }

        /// <summary>
        /// Writes document attributes and object data to a specified target.
        /// </summary>
        /// <param name="stream">
        /// The destination stream.
        /// </param>
        public override void Save(Stream stream)
        {
            // The content is built in memory first so the checksum can be computed over all of it.
            // If a header check throws, nothing has been written to the destination stream.
            MemoryStream contentStream = new MemoryStream();

            // Disposing the writer closes contentStream, but ToArray is called inside the using
            // block while the stream is still open.
            using (BinaryWriter writer = new BinaryWriter(contentStream))
            {
                // AreaVersion
                writer.Write((UInt16)this.Version);

                this.WriteDeviceIdentification(writer);

                // DeviceCommandId
                // ServiceId
                // CommandInterfaceResponse
                // CommandInterfaceConfirm
                // Reserved0
                writer.Write(new byte[14]);

                // FirmwareMajorVersion
                writer.Write(this.FirmwareMajorVersion);

                // FirmwareMinorVersion
                writer.Write(this.FirmwareMinorVersion);

                // Sender
                writer.Write((byte)this.Producer);

                // Purpose
                writer.Write((byte)this.Purpose);

                // ProducerMajorVersion
                writer.Write(this.ProducerMajorVersion);

                // ProducerMinorVersion
                writer.Write(this.ProducerMinorVersion);

                // ProducerPatchVersion
                writer.Write(this.ProducerPatchVersion);

                // ProducerBuildVersion
                writer.Write(this.ProducerBuildVersion);

                // MinimalPlugInMajorVersion
                writer.Write(this.MinimalPlugInMajorVersion);

                // MinimalPlugInMinorVersion
                writer.Write(this.MinimalPlugInMinorVersion);

                // ObjectCount
                writer.Write(this.ObjectCount);

                // DataLength
                writer.Write(this.DataLength);

                // Reserved1
                writer.Write(new byte[54]);

                // ProductKey
                Byte[] productKey = StringConverter.ConvertStringToBytes(11, this.ProductKey);
                writer.Write(productKey);

                // Reserved2
                writer.Write(new byte[5]);

                // A Firmware producer writes its two 32-byte names plus 64 reserved bytes. Every
                // other producer value writes the 128-byte Comment, including values that
                // OpenDocument would reject.
                switch (this.Producer)
                {
                    case FileProducer.Firmware:
                        // DeviceType
                        writer.Write(StringConverter.ConvertStringToBytes(32, this.DeviceType));

                        // UserDeviceName
                        writer.Write(StringConverter.ConvertStringToBytes(32, this.UserDeviceName));

                        // Reserved2
                        writer.Write(new byte[64]);
                        break;
                    default:
                        // Comment
                        Byte[] comment = StringConverter.ConvertStringToBytes(128, this.Comment);
                        writer.Write(comment);
                        break;
                }

                // The same 256-byte header total as in OpenDocument, checked here so that a layout
                // change cannot produce a file the reader rejects.
                if (contentStream.Position != 256)
                {
                    throw new DocumentException("Invalid stream position after header");
                }

                // The ObjectCount and DataLength already written to the header come from base
                // properties, not from these entries. OpenDocument accepts the file only if they
                // match the entries written here.
                this.WriteExportEntries(writer);

                // ToArray copies the whole buffer, starting at offset 0, so the checksum covers
                // the header and all entries.
                Byte[] document = contentStream.ToArray();

                // Calculate CRC of content
                CrcCcitt checksum = new CrcCcitt();
                // The checksum is computed over exactly the bytes written to the destination,
                // which is what OpenDocument recomputes from offset 0.
                Byte[] hash = checksum.ComputeHash(document);

                // Write document and append CRC
                stream.Write(document, 0, document.Length);
                // The checksum follows the content directly with no padding, so the file ends
                // right after it, as OpenDocument's end-of-file check requires. The destination
                // stream is not closed here.
                stream.Write(hash, 0, hash.Length);
            }
        }
    }
}
