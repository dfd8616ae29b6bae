/*
 * Version 2 of the parameter file format, built on the V1 reader and writer. The constructor
 * stamps version 2 with a default producer, purpose and an empty product key, and the two
 * overrides define the layout of export entries. Each entry is a 16-bit object index, an 8-bit
 * subindex and an 8-bit data type code, followed by a value of fixed width: 1 to 8 bytes for
 * integers, and 16, 32 or 64 bytes for strings and raw blocks. Reading expects entries to start at
 * stream offset 256 and verifies the position after each entry. Writing emits the same layout in
 * ExportEntries order.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using Zallevia.TORNETOR.PlugInBase.Communication.FedpRules;
using Zallevia.TORNETOR.PlugInBase.Communication.MultiParameterFedpProtocol;
using Zallevia.TORNETOR.PlugInBase.Drives.DocumentManagement;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.DocumentManagement.Enums;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.DocumentManagement
{
    /// <summary>
    /// Version 2 of the ZalleviaParameterFile. 
    /// </summary>
    /// <remarks>
    /// <para>
    /// Version 2 requires the controller to respond to backup object 0x72 subindex 0xFF 
    /// with an additional byte that specifies the file producer and purpose. 
    /// </para>
    /// <para>
    /// Note furthermore, that v2 does not support PositionList deltas, 
    /// because these can only be applied after a reset of the device, 
    /// what would communicate the configuration state to the user. 
    /// </para>
    /// <para>
    /// If the TORNETOR ever requires delta positions, they can be saved to 
    /// the PositionLists to the CMMO controller's user backup area. 
    /// </para>
    /// </remarks>
    public abstract class ZalleviaParameterFileV2 : ZalleviaParameterFileV1
    {
        /// <summary>
        /// Constructor that initializes required data. 
        /// </summary>
        protected ZalleviaParameterFileV2()
        {
            // Subclasses inherit these defaults and may change Producer, Purpose or ProductKey
            // after this constructor runs.
            base.SetVersion((UInt16)2);
            this.Producer = FileProducer.Tornetor;
            this.Purpose = FilePurpose.Export;
            this.ProductKey = String.Empty;
        }

        /// <summary>
        /// Reads export entires from a stream. 
        /// </summary>
        /// <param name="stream">Stream to read from.</param>
        /// <param name="reader">Binatry reader to use. </param>
        /// <param name="objectCount">Number of export objects. </param>
        /// <returns>the read export entires.</returns>
        protected override List<ExportEntry> ReadExportEntries(Stream stream, BinaryReader reader, ushort objectCount)
        {
            List<ExportEntry> result = new List<ExportEntry>();

            // Counts the bytes consumed by entries so far. Since entries start at offset 256,
            // stream.Position must equal 256 + byteCounter after each entry.
            uint byteCounter = 0;
            for (int counter = 0; counter < objectCount; counter++)
            {
                // The header is 2 + 1 + 1 bytes, hence the += 4 below.
                ushort objectIndex = reader.ReadUInt16();
                byte objectSubindex = reader.ReadByte();
                // Casting an unknown byte to DataType does not fail; such values reach the default
                // case and throw DocumentException.
                DataType dataType = (DataType)reader.ReadByte();
                byteCounter += 4;
                Parameter entryObject = new Parameter();
                switch (dataType)
                {
                    case DataType.UInt08:
                        {
                            entryObject.UInt08 = reader.ReadByte();
                            byteCounter += 1;
                        }
                        break;
                    case DataType.UInt16:
                        {
                            entryObject.UInt16 = reader.ReadUInt16();
                            byteCounter += 2;
                        }
                        break;
                    case DataType.UInt32:
                        {
                            // For example, a UInt32 entry consumes 4 header bytes plus 4 value
                            // bytes, 8 in all.
                            entryObject.UInt32 = reader.ReadUInt32();
                            byteCounter += 4;
                        }
                        break;
                    case DataType.UInt64:
                        {
                            entryObject.UInt64 = reader.ReadUInt64();
                            byteCounter += 8;
                        }
                        break;
                    case DataType.SInt08:
                        {
                            entryObject.SInt08 = reader.ReadSByte();
                            byteCounter += 1;
                        }
                        break;
                    case DataType.SInt16:
                        {
                            entryObject.SInt16 = reader.ReadInt16();
                            byteCounter += 2;
                        }
                        break;
                    case DataType.SInt32:
                        {
                            entryObject.SInt32 = reader.ReadInt32();
                            byteCounter += 4;
                        }
                        break;
                    case DataType.SInt64:
                        {
                            entryObject.SInt64 = reader.ReadInt64();
                            byteCounter += 8;
                        }
                        break;
                    // Strings occupy a fixed 16, 32 or 64 bytes whatever their content;
                    // StringConverter turns that block into text.
                    case DataType.String64:
                    case DataType.String32:
                    case DataType.String16:
                        int bytesToRead = 0;
                        switch (dataType)
                        {
                            case DataType.String16:
                                bytesToRead = 16;
                                break;
                            case DataType.String32:
                                bytesToRead = 32;
                                break;
                            case DataType.String64:
                                bytesToRead = 64;
                                break;
                        }
                        byteCounter += (uint)bytesToRead;
                        // ReadBytes returns fewer bytes at the end of the stream instead of
                        // throwing, so a truncated file is caught by the position check below.
                        entryObject.String = StringConverter.ConvertBytesToString(reader.ReadBytes(bytesToRead));
                        break;
                    case DataType.Raw16:
                        // Raw blocks are kept as byte arrays of the fixed size the type names.
                        entryObject.Raw = reader.ReadBytes(16);
                        byteCounter += 16;
                        break;
                    case DataType.Raw32:
                        entryObject.Raw = reader.ReadBytes(32);
                        byteCounter += 32;
                        break;
                    case DataType.Raw64:
                        entryObject.Raw = reader.ReadBytes(64);
                        byteCounter += 64;
                        break;
                    default:
                        {
                            throw new DocumentException("Unkown datatype found.");
                        }
                }

                var exportEntry = new ExportEntry(objectIndex, objectSubindex, dataType, entryObject);
                result.Add(exportEntry);

                // Debug.Assert acts only in debug builds, so the same test is repeated to throw in
                // release builds too. For example, after two UInt16 entries byteCounter is 12 and
                // Position must be 268. Reading Position needs a seekable stream; otherwise it
                // throws NotSupportedException.
                Debug.Assert(stream.Position == 256 + byteCounter,
                    "Invalid stream position");
                if (stream.Position != 256 + byteCounter)
                {
                    throw new DocumentException("Invalid stream position");
                }
            }

            return result;
        }

        /// <summary>
        /// Write export entries to writer. 
        /// </summary>
        /// <param name="writer">Writer to use. </param>
        protected override void WriteExportEntries(BinaryWriter writer)
        {
            // No entry count is written here. Entries follow one another in ExportEntries order,
            // using the header layout that ReadExportEntries expects.
            foreach (ExportEntry entry in ExportEntries)
            {
                writer.Write((UInt16)entry.ObjectIndex);
                writer.Write((byte)entry.ObjectSubindex);
                writer.Write((byte)entry.DataType);

                switch (entry.DataType)
                {
                    case DataType.UInt64:
                        writer.Write(entry.ObjectData.UInt64);
                        break;
                    case DataType.UInt32:
                        writer.Write(entry.ObjectData.UInt32);
                        break;
                    case DataType.UInt16:
                        writer.Write(entry.ObjectData.UInt16);
                        break;
                    case DataType.UInt08:
                        writer.Write(entry.ObjectData.UInt08);
                        break;
                    case DataType.SInt64:
                        writer.Write(entry.ObjectData.SInt64);
                        break;
                    case DataType.SInt32:
                        writer.Write(entry.ObjectData.SInt32);
                        break;
                    case DataType.SInt16:
                        writer.Write(entry.ObjectData.SInt16);
                        break;
                    case DataType.SInt08:
                        writer.Write(entry.ObjectData.SInt08);
                        break;
                    case DataType.String64:
                        // Each string is converted to a block of the fixed width named by its
                        // type, so the reader's byte counts line up.
                        byte[] data = StringConverter.ConvertStringToBytes(64, entry.ObjectData.String);
                        writer.Write(data);
                        break;
                    case DataType.String32:
                        byte[] data2 = StringConverter.ConvertStringToBytes(32, entry.ObjectData.String);
                        writer.Write(data2);
                        break;
                    case DataType.String16:
                        byte[] data3 = StringConverter.ConvertStringToBytes(16, entry.ObjectData.String);
                        writer.Write(data3);
                        break;
                    case DataType.Raw64:
                    case DataType.Raw32:
                    case DataType.Raw16:
                        // Raw data is written as is, with no length prefix. An array shorter or
                        // longer than the 16, 32 or 64 bytes its type names would shift every
                        // later entry for the reader.
                        writer.Write(entry.ObjectData.Raw);
                        break;
                    default:
                        // An unknown type throws only after the earlier entries, and this entry's
                        // header, are already in the writer.
                        throw new ArgumentOutOfRangeException();
                }
            }
        }
    }
}
