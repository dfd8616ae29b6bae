/*
 * Reads a block of type 3 that carries one 64-bit big-endian output word after the timestamp.
 */
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.IO;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.TraceManagement.Data.Events
{
    public class SpsPoTraceEvent : TraceEvent
    {
        public ulong SpsOutputData
        {
            get;
            private set;
        }
 
        #region Overrides of BaseTraceEvent

        public override byte BlockType
        {
            get { return 3; }
        }
 
        public override byte BlockSize
        {
            // 2 header bytes, 4 timestamp bytes and 8 data bytes give 14.
            get { return 14; }
        }
 
        public override void ReadBlockData(BigEndianBinaryReader reader)
        {
            base.ReadBlockData(reader);
            SpsOutputData = reader.ReadUInt64BE();
        }

        #endregion
    }
}
