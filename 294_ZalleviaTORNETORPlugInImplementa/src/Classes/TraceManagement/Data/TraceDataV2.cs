/*
 * Parses a big-endian trace document into the state held by the base TraceData: a fixed header,
 * then one descriptor per trace variable, then fixed-length data blocks. OpenDocument reads the
 * header fields and builds one TraceRecord per descriptor, with a value slot for each block. It
 * then calls ReadTraceData twice to put the blocks in time order. Any failure while parsing is
 * rethrown as a DocumentException carrying the wrong-data-format message ID.
 */
using Zallevia.TORNETOR.PlugInBase.Drives.DocumentManagement;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.TraceManagement.Configuration;
using System;
using System.IO;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.IO;


namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.TraceManagement.Data
{
    public class TraceDataV2 : TraceData
    {
        /// <summary>
        /// Bytes per variable descriptor: a ushort id plus two floats for offset and scale. Used to
        /// skip the descriptor table when seeking to the data blocks.
        /// </summary>
        private const int traceVariableBlockSize = 10;

        public TraceDataV2(TraceVariableCollection traceVariableLibrary)
            : base(traceVariableLibrary)
        {
        }

        public override void OpenDocument(Stream stream, String path)
        {
            // The recording date comes from the file's creation time on disk, not from the stream
            // contents.
            this.SetRecordingDate(new FileInfo(path).CreationTime);

            this.OpenDocument(stream);
        }

        public override void OpenDocument(System.IO.Stream stream)
        {
            try
            {
                using (BigEndianBinaryReader reader = new BigEndianBinaryReader(stream))
                {
                    // Header fields are read strictly in this order and at these widths; changing
                    // any read shifts every field after it.
                    base.SetVersion(reader.ReadByte());

                    this.SetHeaderLength(reader.ReadByte());
                    this.SetType(reader.ReadByte());
                    this.SetTORNETORInfo(reader.ReadByte());
                    this.SetStartConditionValue(reader.ReadUInt16BE());
                    this.SetBlockNumberStartRecording(reader.ReadUInt16BE());
                    this.SetBlockNumberStopRecording(reader.ReadUInt16BE());
                    this.SetBlockNumberStartTrigger(reader.ReadUInt16BE());
                    this.SetBlockNumberStopTrigger(reader.ReadUInt16BE());
                    this.SetDownSampleMultiplier(reader.ReadByte());
                    this.SetSampleRate(reader.ReadByte());
                    this.SetTraceVariablesCount(reader.ReadByte());
                    this.SetTraceBlocksCount(reader.ReadUInt16BE());
                    this.SetTraceBlockLength(reader.ReadByte());

                    TraceRecordCollection traceRecords = new TraceRecordCollection();

                    // Seeking to the stated header length skips any header bytes beyond those read
                    // above.
                    stream.Position = this.HeaderLength;
                    for (int cpt = 0; cpt < this.TraceVariablesCount; cpt++)
                    {
                        ushort traceVariableId = reader.ReadUInt16BE();

                        TraceRecord traceRecord = new TraceRecord(this.TraceVariableLibrary.GetTraceVariableById(traceVariableId));
                        traceRecord.Offset = reader.ReadFloatBE();
                        traceRecord.Scale = reader.ReadFloatBE();
                        // Each record gets one slot per block, which ReadTraceData fills through
                        // the index it passes to ReadValue.
                        traceRecord.CreateValueArray(this.TraceBlocksCount);

                        traceRecords.Add(traceRecord);
                    }

                    this.SetTraceRecords(traceRecords);

                    //Read data 
                    this.ReadTraceData(reader, stream, this.BlockNumberStartRecording, this.BlockNumberStartRecording + this.TraceBlocksCount - this.BlockNumberStopRecording - 1, -this.BlockNumberStartRecording);
                    // Blocks form a ring. The call above copies blocks from
                    // BlockNumberStartRecording onward to indices starting at 0, and this call
                    // appends blocks 0 through BlockNumberStopRecording after them. For 100 blocks
                    // with start 40 and stop 39, blocks 40..99 land at indices 0..59 and blocks
                    // 0..39 land at 60..99.
                    this.ReadTraceData(reader, stream, 0, this.BlockNumberStopRecording + 1, this.TraceBlocksCount - this.BlockNumberStopRecording - 1);
                }
            }
            catch (Exception ex)
            {
                // The original exception is kept as the inner exception under the single message
                // ID.
                throw new DocumentException(new CMAXTranslationTable().TraceDataWrongDataFormat.ID, ex);
            }
        }

        private void ReadTraceData(BigEndianBinaryReader reader, Stream stream, UInt32 startBlock, UInt32 stopBlock, long offset)
        {
            // The second bound keeps the loop within the block count even if the computed stop
            // goes past it.
            for (UInt32 blockNumberCpt = startBlock; blockNumberCpt < stopBlock && blockNumberCpt < this.TraceBlocksCount; blockNumberCpt++)
            {
                // Each block is located by absolute position, so a block's start does not depend
                // on how many bytes ReadValue consumed for the previous block.
                stream.Position = this.HeaderLength + TraceDataV2.traceVariableBlockSize * this.TraceVariablesCount + blockNumberCpt * this.TraceBlockLength;
                for (int traceVariableCount = 0; traceVariableCount < this.TraceVariablesCount; traceVariableCount++)
                {
                    this.TraceRecords[traceVariableCount].ReadValue(blockNumberCpt + offset, reader);
                }
            }
        }
    }
}
