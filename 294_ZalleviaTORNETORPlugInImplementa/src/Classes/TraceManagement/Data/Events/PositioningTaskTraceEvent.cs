/*
 * Reads a block of type 5 that describes a positioning task: a function byte followed by nine
 * fields, each kept as a raw array of two or three bytes with no conversion to numbers.
 */
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.IO;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.TraceManagement.Data.Events
{
    public class PositioningTaskTraceEvent : TraceEvent
    {
        public byte Function
        {
            get;
            private set;
        }
        
        public byte[] TargetPosition
        {
            get;
            private set;
        }
        
        public byte[] NominalVelocity
        {
            get;
            private set;
        }
        
        public byte[] NominalAcceleration
        {
            get;
            private set;
        }
        
        public byte[] NominalDeceleration
        {
            get;
            private set;
        }
        
        public byte[] Tolerance
        {
            get;
            private set;
        }
        
        public byte[] Mass
        {
            get;
            private set;
        }
        
        public byte[] Gain
        {
            get;
            private set;
        }
        
        public byte[] Damping
        {
            get;
            private set;
        }
        
        public byte[] Filter
        {
            get;
            private set;
        }

        #region Overrides of BaseTraceEvent

        public override byte BlockType
        {
            get { return 5; }
        }
 
        public override byte BlockSize
        {
            get { return 29; }
        }
 
        public override void ReadBlockData(BigEndianBinaryReader reader)
        {
            // After the 6 bytes read by the base, these fields take 1+3+2+3+3+2+3+2+2+2 = 23
            // bytes, which gives the block size of 29. Changing any field width means changing
            // BlockSize as well.
            base.ReadBlockData(reader);
            Function = reader.ReadByte();
            TargetPosition = reader.ReadBytes(3);
            NominalVelocity = reader.ReadBytes(2);
            NominalAcceleration = reader.ReadBytes(3);
            NominalDeceleration = reader.ReadBytes(3);
            Tolerance = reader.ReadBytes(2);
            Mass = reader.ReadBytes(3);
            Gain = reader.ReadBytes(2);
            Damping = reader.ReadBytes(2);
            Filter = reader.ReadBytes(2);
        }

        #endregion
    }
}
