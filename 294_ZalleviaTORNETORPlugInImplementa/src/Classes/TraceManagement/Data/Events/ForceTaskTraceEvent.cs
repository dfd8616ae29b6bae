/*
 * Reads one force-task event block from a trace stream. After the base fields, it takes a one-byte
 * function code and then seven byte groups, which it keeps as raw arrays without converting them.
 */
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.IO;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.TraceManagement.Data.Events
{
    public class ForceTaskTraceEvent : TraceEvent
    {
        public byte Function { get; private set; }

        public byte[] TargetForce { get; private set; }

        public byte[] ForceRamp { get; private set; }

        public byte[] Tolerance { get; private set; }

        public byte[] Mass { get; private set; }

        public byte[] Gain { get; private set; }

        public byte[] Damping { get; private set; }

        public byte[] Filter { get; private set; }

        public override byte BlockType
        {
            get { return 0x06; }
        }

        public override byte BlockSize
        {
            get { return 0x18; }
        }

        /// <summary>
        /// After the base fields, the reads take 1+3+3+2+3+2+2+2 = 18 bytes. Each read advances the
        /// reader, so changing their order or widths shifts every later field.
        /// </summary>
        public override void ReadBlockData(BigEndianBinaryReader reader)
        {
            base.ReadBlockData(reader);

            Function = reader.ReadByte();
            TargetForce = reader.ReadBytes(3);
            ForceRamp = reader.ReadBytes(3);
            Tolerance = reader.ReadBytes(2);
            Mass = reader.ReadBytes(3);
            Gain = reader.ReadBytes(2);
            Damping = reader.ReadBytes(2);
            Filter = reader.ReadBytes(2);
        }
    }
}
