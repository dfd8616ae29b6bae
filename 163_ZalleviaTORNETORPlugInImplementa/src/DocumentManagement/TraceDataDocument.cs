/*
 * Reads trace recordings from a binary stream. ExtractVersion reads the leading 16-bit version and
 * rewinds the stream, and the template maps version 1 to TraceDataDocumentV1 through
 * RegisterDocument. TraceDataDocumentV1 reads the header and the channel configuration, then the
 * interleaved sample values, into TraceChannel objects exposed through TraceDataDocument's
 * properties. Save and the path-taking OpenDocument throw NotSupportedException.
 */
using System;
using System.IO;
using Zallevia.TORNETOR.PlugInBase.Drives.DocumentManagement;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.DocumentManagement.Enums;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.DocumentManagement
{
    public class TraceDataDocumentTemplate : DocumentTemplate
    {
        public TraceDataDocumentTemplate()
        {
            //version 1
            RegisterDocument((ushort) 1, new TraceDataDocumentV1());
        }

        protected override object ExtractVersion(Stream stream)
        {
            //version is first 2 bytes
            try
            {
                // do not close underlying stream at the end
                var nonClosingStramWrapper = new NonClosingStreamWrapper(stream);
                // The wrapper keeps disposal of the BinaryReader from closing the caller's stream,
                // so the stream stays usable after the version is read.
                using (BinaryReader reader = new BinaryReader(nonClosingStramWrapper))
                {
                    var retval = reader.ReadUInt16();
                    // Rewinding lets the later parse start again at the version field. A stream
                    // that cannot seek fails here, and that failure is wrapped in a
                    // DocumentException.
                    stream.Position = 0;
                    return retval;
                }
            }
            catch (Exception e)
            {
                throw new DocumentException("Unable to extract version", e);
            }
        }
    }

    public class TraceDataDocumentV1 : TraceDataDocument
    {
        public TraceDataDocumentV1()
        {
            SetVersion((ushort)1);
        }

        public override void OpenDocument(Stream stream)
        {
            // Unlike in ExtractVersion, this reader is not wrapped, so disposing it also closes
            // the stream.
            using (BinaryReader reader = new BinaryReader(stream))
            {
                // Fields are read strictly in file order, so every skipped block must keep its
                // byte count or all later fields shift.
                SetVersion(reader.ReadUInt16());
                // device identification
                ReadDeviceIdentification(reader);
                // device information (unused)
                reader.ReadBytes(44);
                // time stamp
                uint tmptimestamp = reader.ReadUInt32(); 
                // file producer information
                Producer = (FileProducer)reader.ReadByte();
                var major = reader.ReadUInt16();
                var minor = reader.ReadUInt16();
                var build = reader.ReadUInt16();
                var revision = reader.ReadUInt16();
                FileProducerVersion = new Version(major,minor,build,revision);
                //unused
                reader.ReadBytes(35);

                // product key
                ProductKey = new string(reader.ReadChars(11));

                //unused
                reader.ReadBytes(5);
                // trace configuration
                byte LeftAlignment = reader.ReadByte();
                byte numberOfTracks = reader.ReadByte();
                // The file holds eight channel slots for each setting. Slots at or beyond
                // numberOfTracks are read only to advance the stream.
                var retvalTraceChannels = new TraceChannel[numberOfTracks];
                for (int i = 0; i < 8; i++)
                {
                    var channelAddress = reader.ReadUInt32();
                    if(i < numberOfTracks)
                    {
                        retvalTraceChannels[i] = new TraceChannel(channelAddress);
                    }
                }
                // After the eight 32-bit addresses come eight one-byte data types, then eight
                // 32-bit masks, all in the same slot order.
                for (int i = 0; i < 8; i++)
                {
                    var channelDatatype = reader.ReadByte();
                    if(i < numberOfTracks)
                    {
                        retvalTraceChannels[i].DataType = channelDatatype;
                    }
                }
                for (int i = 0; i < 8; i++)
                {
                    var channelMask = reader.ReadUInt32();
                    if(i < numberOfTracks)
                    {
                        retvalTraceChannels[i].Mask = channelMask;
                    }
                }

                SystemOfMeasurementIndex = reader.ReadByte();
                Accuracy = reader.ReadSByte();
                // These reads skip 20 bytes of fields that this document does not keep: 4, 12, 1
                // and 3 bytes.
                reader.ReadBytes(4);
                reader.ReadUInt32();
                reader.ReadUInt32();
                reader.ReadUInt32();
                reader.ReadByte();
                reader.ReadBytes(3);
                uint traceBlocks = reader.ReadUInt32();
                PreValueCount = reader.ReadUInt32();
                Resolution = reader.ReadUInt32();
                // reserved
                reader.ReadBytes(20);

                // trace data
                // depending of the number of tracks, the trace data is arranged differently
                // 8 tracks => channel_1_1_data..channel_8_1_data, channel_1_2_data..channel_8_traceBlocks_data
                // 1 track  => channel_1_1_data..channel_1_traceBlocks_data
                for (int j = 0; j < traceBlocks; j++)
                {
                    // Samples are interleaved, with each block holding one 32-bit value per track
                    // in channel order. With 2 tracks and 3 blocks, for example, the values go to
                    // channels 0, 1, 0, 1, 0, 1.
                    for (int i = 0; i < numberOfTracks; i++)
                    {
                        retvalTraceChannels[i].AddValue(reader.ReadUInt32());
                    }
                }
                // checksum
                reader.ReadUInt16();
                // TraceChannels is set only after the whole file, including the checksum, has been
                // read. A truncated stream throws before this property is replaced.
                TraceChannels = retvalTraceChannels;
            }
        }

        public override void Save(Stream stream)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// Holds the parsed trace configuration, and its protected setters leave the filling to a
    /// versioned subclass.
    /// </summary>
    public abstract class TraceDataDocument : DeviceIdentificationDocument
    {
        // trace config
        public FileProducer Producer { get; protected set; }
        public Version FileProducerVersion { get; protected set; }
        public string ProductKey { get; protected set; }
        public TraceChannel[] TraceChannels { get; protected set; }
        public uint PreValueCount { get; protected set; }
        public uint Resolution { get; protected set; }
        public byte SystemOfMeasurementIndex { get; protected set; }
        public sbyte Accuracy { get; protected set; }

        public override void OpenDocument(Stream stream, string path)
        {
            throw new NotSupportedException();
        }
    }
}
