/*
 * Parses version 3 trace files. A fixed big-endian header comes first, then one 14-byte entry per
 * variable, then fixed-length sample blocks. The blocks form a ring buffer, which is read in two
 * passes so the samples come out in time order.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using Zallevia.Common.Translation;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.TraceManagement.Configuration;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.IO;
using Zallevia.TORNETOR.PlugInBase.Drives.DocumentManagement;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager;
using Zallevia.EditorSDK;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.TraceManagement.Data
{
    /// <summary>
    /// Represents a trace data file and offers methods to open and save the files.
    /// </summary>
    public class TraceDataV3 : TraceData
    {
        /// <summary>
        /// Per-variable header entry: 2-byte id, 4-byte offset, 4-byte scale and 4-byte TORNETORInfo.
        /// </summary>
        const int traceVariableBlockSize = 14;

        public TraceDataV3(TraceVariableCollection traceVariableLibrary)
            : base(traceVariableLibrary)
        {
        }

        /// <summary>
        /// The recording date comes from the file's creation time, not from the stream. The
        /// stream-only overload therefore leaves it unset.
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
                using (BigEndianBinaryReader reader = new BigEndianBinaryReader(stream))
                {
                    // The header fields take 1+1+1+1+2*5+1+1+1+2+1 = 20 bytes, which the check
                    // below compares against the stored header length.
                    SetVersion(reader.ReadByte());
                    SetHeaderLength(reader.ReadByte());
                    SetType(reader.ReadByte());
                    SetTORNETORInfo(reader.ReadByte());
                    SetStartConditionValue(reader.ReadUInt16BE());
                    SetBlockNumberStartRecording(reader.ReadUInt16BE());
                    SetBlockNumberStopRecording(reader.ReadUInt16BE());
                    SetBlockNumberStartTrigger(reader.ReadUInt16BE());
                    SetBlockNumberStopTrigger(reader.ReadUInt16BE());
                    SetDownSampleMultiplier(reader.ReadByte());
                    SetSampleRate(reader.ReadByte());
                    SetTraceVariablesCount(reader.ReadByte());
                    SetTraceBlocksCount(reader.ReadUInt16BE());
                    SetTraceBlockLength(reader.ReadByte());

                    TraceRecordCollection records = new TraceRecordCollection();
                    // A header length byte other than 20 is rejected here, which ends up as the
                    // wrong-format DocumentException below.
                    if (stream.Position != HeaderLength)
                    {
                        throw new DocumentException("Wrong header length");
                    }

                    for (int variableNumber = 0; variableNumber < TraceVariablesCount; variableNumber++)
                    {
                        ushort id = reader.ReadUInt16BE();
                        // Each variable id is looked up in the library, and its value array is
                        // sized to hold one sample per block.
                        TraceRecord record = new TraceRecord(TraceVariableLibrary.GetTraceVariableById(id));
                        record.Offset = reader.ReadFloatBE();
                        record.Scale = reader.ReadFloatBE();
                        record.TORNETORInfo = reader.ReadUInt32BE();
                        
                        record.CreateValueArray(TraceBlocksCount);
                        records.Add(record);
                    }

                    SetTraceRecords(records);

                    // With N blocks and stop block S, the first pass moves blocks from the start
                    // block onward to the front of the arrays. The second pass places blocks 0..S
                    // after them. For example, with N=10, S=3 and start 4, blocks 4–9 go to
                    // indices 0–5 and blocks 0–3 go to indices 6–9. Reversing the passes would put
                    // the samples out of time order.
                    ReadTraceData(reader, stream, BlockNumberStartRecording, BlockNumberStartRecording + (TraceBlocksCount - BlockNumberStopRecording - 1), -1*BlockNumberStartRecording);
                    ReadTraceData(reader, stream, 0, BlockNumberStopRecording + 1, TraceBlocksCount - BlockNumberStopRecording - 1);
                }
            }
            catch (Exception ex)
            {
                // Every failure inside, including the header check, is rethrown with the
                // translated wrong-format ID and keeps the cause as its inner exception.
                throw new DocumentException(new CMAXTranslationTable().TraceDataWrongDataFormat.ID, ex);
            }
        }

        private void ReadTraceData(BigEndianBinaryReader reader, Stream stream, uint startBlock, uint stopBlock, long offset)
        {
            for (uint currentBlock = startBlock; currentBlock < stopBlock && currentBlock < TraceBlocksCount; currentBlock++)
            {
                // Seeks to each block directly. For example, a 20-byte header, 3 variables and
                // 12-byte blocks put block 2 at 20 + 42 + 24 = 86. Inside a block, one value per
                // variable follows in record order.
                stream.Position = HeaderLength + traceVariableBlockSize * TraceVariablesCount + currentBlock * TraceBlockLength;
                for (int recordNumber = 0; recordNumber < TraceVariablesCount; recordNumber++)
                {
                    // The value reads run one after another from the block start, so the record
                    // order must match the file's variable order.
                    TraceRecords[recordNumber].ReadValue(currentBlock + offset, reader);
                }
            }
        }
    }
}
