using System.IO;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.IO;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.TraceManagement.Configuration
{
    /// <summary>
    /// Defines a configuration for traces in version 2
    /// </summary>
    public class TraceConfigurationV2 : TraceConfiguration
    {
        /// <summary>
        /// The header fields take 10 bytes, so the variable ids start at offset 11.
        /// </summary>
        private const byte c_headerLength = 0x0B; // In byte
        private const byte c_version = 2;

        /// <summary>
        /// Initializes a new instance of the <see cref="TraceConfigurationV2"/> class. Used before reading the specified
        /// data from a stream.
        /// </summary>
        /// <param name="traceVariableLibrary">The trace variable library.</param>
        public TraceConfigurationV2(TraceVariableCollection traceVariableLibrary)
                : base(traceVariableLibrary)
        {
            SetVersion(c_version);
            SetHeaderLength(c_headerLength);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TraceConfigurationV2"/> class. Used to create a new configuration.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <param name="startConditionValue">The start condition value.</param>
        /// <param name="leadTime">The lead time.</param>
        /// <param name="delayTime">The delay time.</param>
        /// <param name="downSampleMultiplier">The down sample multiplier.</param>
        /// <param name="traceVariables">The trace variables.</param>
        public TraceConfigurationV2(byte type, ushort startConditionValue, ushort leadTime, ushort delayTime, 
                                    byte downSampleMultiplier, TraceVariableCollection traceVariables)
                : base(type, startConditionValue, leadTime, delayTime, downSampleMultiplier, 0, traceVariables)
        {
            SetVersion(c_version);
            SetHeaderLength(c_headerLength);
        }

        #region Overrides of Document

        public override void OpenDocument(Stream stream, string path)
        {
            OpenDocument(stream);
        }
 
        /// <summary>
        /// Fields are 16-bit here and are widened to uint. The read order must match Save byte for
        /// byte.
        /// </summary>
        public override void OpenDocument(Stream stream)
        {
            using (var reader = new BigEndianBinaryReader(stream))
            {
                SetVersion(reader.ReadByte());
                SetHeaderLength(reader.ReadByte());
                SetType(reader.ReadByte());
                SetStartConditionValue(reader.ReadUInt16BE());
                SetLeadTime(reader.ReadUInt16BE());
                SetFollowUpTime(reader.ReadUInt16BE());
                SetDownSampleMultiplier(reader.ReadByte());
                var numberOfTraceVariables = reader.ReadByte();
 
                stream.Position = HeaderLength;
                var traceVariables = new TraceVariableCollection();
                // Each entry is a 16-bit id only, without TORNETORInfo. Unknown ids are added as null
                // entries, which makes Add throw.
                for (int i = 1; i <= numberOfTraceVariables; i++)
                {
                    traceVariables.Add(TraceVariableLibrary.GetTraceVariableById(reader.ReadUInt16BE()));
                }
 
                SetTraceVariables(traceVariables);
            }
        }

        #endregion

        #region Overrides of Document

        /// <summary>
        /// Saves the specified stream.
        /// </summary>
        /// <param name="stream">The stream.</param>
        public override void Save(Stream stream)
        {
            using (var writer = new BigEndianBinaryWriter(stream))
            {
                writer.Write(Version);
                writer.Write(HeaderLength);
                writer.Write(Type);
                // Values above 65535 are truncated by the cast to ushort.
                writer.WriteBE((ushort)StartConditionValue);
                writer.WriteBE((ushort) LeadTime);
                writer.WriteBE((ushort)FollowUpTime);
                writer.Write(DownSampleMultiplier);
                // Writes the count as one byte.
                writer.Write(TraceVariables.Count);
 
                stream.Position = HeaderLength;
                foreach (TraceVariable traceVariable in TraceVariables)
                {
                    writer.WriteBE(traceVariable.Id);
                }
            }
        }

        #endregion
    }
}
