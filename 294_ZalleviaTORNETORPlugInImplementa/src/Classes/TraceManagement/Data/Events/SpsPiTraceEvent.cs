/*
 * Reads a block of type 2 that carries one 64-bit big-endian input word after the timestamp.
 */
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.IO;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.TraceManagement.Data.Events
{
    public class SpsPiTraceEvent : TraceEvent
    {
        public ulong SpsInputData
        {
            get;
            private set;
        }
 
        #region Overrides of BaseTraceEvent

        public override byte BlockType
        {
            get { return 2; }
        }
 
        public override byte BlockSize
        {
            // 2 header bytes, 4 timestamp bytes and 8 data bytes give 14.
            get { return 14; }
        }
 
        public override void ReadBlockData(BigEndianBinaryReader reader)
        {
            base.ReadBlockData(reader);
            SpsInputData = reader.ReadUInt64BE();
        }

        #endregion
    }
}
