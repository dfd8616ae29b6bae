using System.IO;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.IO;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.TraceManagement.Configuration
{
    /// <summary>
    /// Defines a configuration for traces in version 3
    /// </summary>
    public class TraceConfigurationV3 : TraceConfiguration
    {
        /// <summary>
        /// The header layout matches V2; only the variable entries differ.
        /// </summary>
        private const byte c_headerLength = 0x0B; // In byte
        private const byte c_version = 3;

        /// <summary>
        /// Initializes a new instance of the <see cref="TraceConfigurationV3"/> class. Used before reading the specified
        /// data from a stream.
        /// </summary>
        /// <param name="traceVariableLibrary">The trace variable library.</param>
        public TraceConfigurationV3(TraceVariableCollection traceVariableLibrary)
                : base(traceVariableLibrary)
        {
            SetVersion(c_version);
            SetHeaderLength(c_headerLength);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TraceConfigurationV3"/> class. Used to create a new configuration.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <param name="startConditionValue">The start condition value.</param>
        /// <param name="leadTime">The lead time.</param>
        /// <param name="delayTime">The delay time.</param>
        /// <param name="downSampleMultiplier">The down sample multiplier.</param>
        /// <param name="traceVariables">The trace variables.</param>
        public TraceConfigurationV3(byte type, ushort startConditionValue, ushort leadTime, ushort delayTime, 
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
        /// Reads the same 11-byte header as V2. Each variable entry then adds a 32-bit TORNETORInfo, 6
        /// bytes per entry.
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
                // An int loop counter is used so that i can exceed 255 and the loop ends
                // even when the count is 255.
                for (int i = 1; i <= numberOfTraceVariables; i++)
                {
                    var traceVariable = TraceVariableLibrary.GetTraceVariableById(reader.ReadUInt16BE());
                    // An id missing from the library yields null, and this line then throws.
                    traceVariable.TORNETORInfo = reader.ReadUInt32BE();
                    traceVariables.Add(traceVariable);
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
                writer.WriteBE((ushort)LeadTime);
                writer.WriteBE((ushort)FollowUpTime);
                writer.Write(DownSampleMultiplier);
                writer.Write(TraceVariables.Count);
 
                stream.Position = HeaderLength;
                foreach (TraceVariable traceVariable in TraceVariables)
                {
                    writer.WriteBE(traceVariable.Id);
                    writer.WriteBE(traceVariable.TORNETORInfo);
                }
            }
        }

        #endregion
    }
}
