/*
 * Parses the version-4 binary trace format into the TraceData fields. All values are big-endian.
 * The fixed header is read first, then one 14-byte descriptor for each trace variable, then the
 * sample blocks, which are put back in chronological order when the buffer wrapped, and last the
 * event blocks. After each section the absolute stream position is checked against the offset
 * computed from the header. Any failure is rethrown as a DocumentException that carries the
 * wrong-data-format translation id.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Zallevia.TORNETOR.PlugInBase.Drives.DocumentManagement;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.IO;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.TraceManagement.Configuration;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.TraceManagement.Data.Events;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.TraceManagement.Data
{
    public class TraceDataV4 : TraceData
    {
        public TraceDataV4(TraceVariableCollection traceVariableLibrary)
            : base(traceVariableLibrary)
        {
        }

        #region Properties

        /// <summary>
        /// These two 64-bit masks are read from the header and kept as raw values.
        /// </summary>
        public UInt64 MaskSpsInputData { get; private set; }
        public UInt64 MaskSpsOutputData { get; private set; }

        /// <summary>
        /// This stays null until a complete parse succeeds.
        /// </summary>
        public List<TraceEvent> TraceEvents { get; private set; }

        #endregion

        #region IDocument members

        /// <summary>
        /// The file path is used only for its creation time, which becomes the recording date
        /// before the stream is parsed.
        /// </summary>
        public override void OpenDocument(Stream stream, string path)
        {
            SetRecordingDate(new FileInfo(path).CreationTime);
            OpenDocument(stream);
        }

        public override void OpenDocument(Stream stream)
        {
            try
            {
                // The offset checks below compare absolute stream positions, so the stream must
                // start at position 0.
                using (BigEndianBinaryReader reader = new BigEndianBinaryReader(stream))
                {
                    // Read version
                    SetVersion(reader.ReadByte());

                    // Read header
                    SetHeaderLength(reader.ReadByte());
                    SetType(reader.ReadByte());
                    SetTORNETORInfo(reader.ReadByte());
                    SetStartConditionValue(reader.ReadUInt32BE());
                    SetBlockNumberStartRecording(reader.ReadUInt32BE());
                    SetBlockNumberStopRecording(reader.ReadUInt32BE());
                    SetBlockNumberStartTrigger(reader.ReadUInt32BE());
                    SetBlockNumberStopTrigger(reader.ReadUInt32BE());
                    SetDownSampleMultiplier(reader.ReadByte());
                    SetSampleRate(reader.ReadByte());
                    SetTraceVariablesCount(reader.ReadByte());
                    // The block length is kept in a local variable and used only for the per-block
                    // offset checks.
                    Byte traceBlockLength = reader.ReadByte();
                    SetTraceBlocksCount(reader.ReadUInt32BE());
                    SetTraceEventsCount(reader.ReadUInt32BE());
                    SetStartTriggerDays(reader.ReadUInt32BE());
                    SetStartTriggerMilliSeconds(reader.ReadUInt32BE());
                    SetStartTriggerTimeStamp(reader.ReadUInt32BE());
                    MaskSpsInputData = reader.ReadUInt64BE();
                    MaskSpsOutputData = reader.ReadUInt64BE();
                    SetCylinderType(reader.ReadByte());
                    SetSensorType(reader.ReadByte());
                    SetValveType(reader.ReadByte());
                    SetMeasurementSystem(reader.ReadByte());
                    SetCylinderDiameter(reader.ReadUInt32BE());
                    SetCylinderLength(reader.ReadUInt32BE());
                    SetCylinderPistonRodDiameter(reader.ReadUInt32BE());
                    SetSensorLength(reader.ReadUInt32BE());
                    SetOptionThroughPistonRod(reader.ReadByte());
                    SetOptionInstalledClampingUnit(reader.ReadByte());
                    SetOptionDoubleAxis(reader.ReadByte());
                    // This byte is read and discarded, which keeps the firmware value and the
                    // header size checks aligned.
                    reader.ReadByte();
                    SetFirmwareVersionRaw(reader.ReadUInt32BE());
                    
                    TraceRecordCollection traceValues = new TraceRecordCollection();

                    // The fixed fields add up to 92 bytes (4 single bytes, 5 uint, 4 bytes, 5
                    // uint, 2 ulong, 4 bytes, 4 uint, 4 bytes, 1 uint), so any other header length
                    // fails here.
                    if (stream.Position != HeaderLength)
                    {
                        throw new DocumentException("Wrong header length");
                    }

                    //Read variable indices
                    for (int traceVariableCounter = 0; traceVariableCounter < TraceVariablesCount; traceVariableCounter++)
                    {
                        // Each descriptor is 2 + 4 + 4 + 4 = 14 bytes: id, offset, scale and info.
                        // The section checks below rely on that size.
                        UInt16 traceVariableIndex = reader.ReadUInt16BE();

                        // The descriptor's id is resolved against the library passed to the
                        // constructor.
                        TraceRecord record = new TraceRecord(TraceVariableLibrary.GetTraceVariableById(traceVariableIndex));
                        record.Offset = reader.ReadFloatBE();
                        record.Scale = reader.ReadFloatBE();
                        record.TORNETORInfo = reader.ReadUInt32BE();
                        // Each record gets one slot per block, so ReadValue can later store values
                        // by chronological block index.
                        record.CreateValueArray(TraceBlocksCount);
                        
                        traceValues.Add(record);
                    }
                    SetTraceRecords(traceValues);
                    
                    // With 3 variables the descriptors must end at HeaderLength + 42.
                    if (stream.Position != HeaderLength + TraceVariablesCount * 14)
                    {
                        throw new DocumentException("Wrong stream after trace variables");
                    }

                    // Read trace data
                    for (uint i = 0; i < TraceBlocksCount; i++)
                    {
                        // Each block must begin exactly traceBlockLength bytes after the previous
                        // one, so the ReadValue calls must together consume exactly one block.
                        if (stream.Position != HeaderLength + TraceVariablesCount * 14 + (i * traceBlockLength))
                        {
                            throw new DocumentException("Wrong stream position at trace block " + i);
                        }

                        // When the buffer did not wrap, the file order is already chronological.
                        long realBlockNumber = i;

                        // A start block number above the stop block number means the circular
                        // buffer wrapped, so the blocks are remapped.
                        if (BlockNumberStartRecording > BlockNumberStopRecording)
                        {
                            if (i <= BlockNumberStopRecording)
                            {
                                // Blocks up to the stop index come after the tail segment. With 10
                                // blocks and start 7, file block 0 goes to slot 3 and block 6 to
                                // slot 9.
                                realBlockNumber = (TraceBlocksCount - BlockNumberStartRecording) + i;
                            }
                            else
                            {
                                // Blocks from the start index onward are the oldest. With start 7,
                                // file block 7 goes to slot 0 and block 9 to slot 2.
                                realBlockNumber = i - BlockNumberStartRecording;
                            }
                        }

                        for (int traceVariableIndex = 0; traceVariableIndex < TraceVariablesCount; traceVariableIndex++)
                        {
                            // Every variable reads its value for this block in descriptor order,
                            // which is the byte order within the block.
                            TraceRecords[traceVariableIndex].ReadValue(realBlockNumber, reader);
                        }
                    }

                    // The total must equal header, descriptors and all blocks before the event
                    // section can begin.
                    if (stream.Position != HeaderLength + TraceVariablesCount * 14 + (TraceBlocksCount * traceBlockLength))
                    {
                        throw new DocumentException("Wrong stream position after trace data");
                    }

                    // Read trace event meta data
                    List<TraceEvent> events = new List<TraceEvent>((int)TraceEventsCount);

                    for (int traceEventIndex = 0; traceEventIndex < TraceEventsCount; traceEventIndex++)
                    {
                        // The type byte is peeked rather than consumed, so ReadBlockData reads the
                        // block from its first byte.
                        Byte blockType = (byte)reader.PeekChar();

                        TraceEvent traceEvent = TraceEvent.GetTraceVariableTypeByBlockType(blockType);

                        // An unrecognised type stops parsing, because the length of an unknown
                        // block cannot be skipped.
                        if (traceEvent == null)
                        {
                            throw new DocumentException(String.Format("Unkown block type {0} found.", blockType));
                        }

                        traceEvent.ReadBlockData(reader);
                        events.Add(traceEvent);
                    }

                    TraceEvents = events;
                }
            }
            catch (Exception ex)
            {
                // This also catches the DocumentExceptions thrown above, so callers always receive
                // the same translated format error, with the original exception as its inner
                // exception.
                throw new DocumentException(new CMAXTranslationTable().TraceDataWrongDataFormat.ID, ex);
            }
        }
        #endregion
    }
}
