/*
 * Reads a block of type 4 that holds a control byte with a 7-byte parameter request, a status byte
 * with a 7-byte response, and 2 bytes of system information, all kept raw.
 */
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.IO;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.TraceManagement.Data.Events
{
    public class ParameterRequestTraceEvent : TraceEvent
    {
        public byte Ccon
        {
            get;
            private set;
        }
        
        public byte[] ParameterRequest
        {
            get;
            private set;
        }
        
        public byte Scon
        {
            get;
            private set;
        }
        
        public byte[] ParameterResponse
        {
            get;
            private set;
        }

        public byte[] SystemInformation
        {
            get; 
            private set;
        }
 
        #region Overrides of BaseTraceEvent

        public override byte BlockType
        {
            get { return 4; }
        }
 
        public override byte BlockSize
        {
            get { return 24; }
        }
 
        public override void ReadBlockData(BigEndianBinaryReader reader)
        {
            // The base call checks the type and size and reads the timestamp, 6 bytes in all. The
            // fields here add 1+7+1+7+2 = 18 bytes, for the block size of 24.
            base.ReadBlockData(reader);
            Ccon = reader.ReadByte();
            ParameterRequest = reader.ReadBytes(7);
            Scon = reader.ReadByte();
            ParameterResponse = reader.ReadBytes(7);
            SystemInformation = reader.ReadBytes(2);
        }

        #endregion
    }
}
