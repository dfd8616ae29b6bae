using System.IO;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.IO;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.TraceManagement.Configuration
{
    /// <summary>
    /// Defines a configuration for traces in version 4
    /// </summary>
    public class TraceConfigurationV4 : TraceConfiguration
    {
        /// <summary>
        /// Offset where the variable list starts. The header fields written below take 35 bytes, so
        /// 36 leaves one byte of padding.
        /// </summary>
        private const byte c_headerLength = 0x24; // In byte
        private const byte c_version = 4;
 
        /// <summary>
        /// Initializes a new instance of the <see cref="TraceConfigurationV4"/> class. Used before reading the specified
        /// data from a stream.
        /// </summary>
        /// <param name="traceVariableLibrary">The trace variable library.</param>
        public TraceConfigurationV4(TraceVariableCollection traceVariableLibrary)
                : base(traceVariableLibrary)
        {
            SetVersion(c_version);
            SetHeaderLength(c_headerLength);
        }
 
        /// <summary>
        /// Initializes a new instance of the <see cref="TraceConfigurationV4"/> class. Used to create a new configuration.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <param name="startConditionValue">The start condition value.</param>
        /// <param name="leadTime">The lead time.</param>
        /// <param name="delayTime">The delay time.</param>
        /// <param name="downSampleMultiplier">The down sample multiplier.</param>
        /// <param name="autostart">The auto start.</param>
        /// <param name="parameterRecordingOptions">The parameter recording options.</param>
        /// <param name="maskSpsInputData">The mask for the SPS input data.</param>
        /// <param name="maskSpsOutputData">The mask for the SPS output data.</param>
        /// <param name="traceVariables">The trace variables.</param>
        public TraceConfigurationV4(byte type, uint startConditionValue, uint leadTime, uint delayTime, 
                                    byte downSampleMultiplier, byte autostart, byte parameterRecordingOptions, ulong maskSpsInputData, ulong maskSpsOutputData,
                                    TraceVariableCollection traceVariables)
                : base(type, startConditionValue, leadTime, delayTime, downSampleMultiplier, autostart, traceVariables)
        {
            SetVersion(c_version);
            SetHeaderLength(c_headerLength);
 
            ParameterRecordingOptions = parameterRecordingOptions;
            MaskSpsInputData = maskSpsInputData;
            MaskSpsOutputData = maskSpsOutputData;
        }
 
        /// <summary>
        /// Gets the parameter recording options.
        /// </summary>
        public byte ParameterRecordingOptions
        {
            get;
            private set;
        }
 
        /// <summary>
        /// Gets the masks for the SPS Input.
        /// </summary>
        public ulong MaskSpsInputData
        {
            get;
            private set;
        }
 
        /// <summary>
        /// Gets the mask for the SPS Output.
        /// </summary>
        public ulong MaskSpsOutputData
        {
            get;
            private set;
        }

        #region Overrides of Document

        /// <summary>
        /// The path is ignored; reading depends only on the stream.
        /// </summary>
        public override void OpenDocument(Stream stream, string path)
        {
            OpenDocument(stream);
        }
 
        /// <summary>
        /// Opens the document.
        /// </summary>
        /// <param name="stream">The stream.</param>
        public override void OpenDocument(Stream stream)
        {
            using (var reader = new BigEndianBinaryReader(stream))
            {
                // The header fields are read in a fixed order that must match Save exactly. The
                // version and header length stored in the file replace the constructor defaults.
                SetVersion(reader.ReadByte());
                SetHeaderLength(reader.ReadByte());
                SetType(reader.ReadByte());
                reader.ReadByte(); // Spare
                SetStartConditionValue(reader.ReadUInt32BE());
                SetLeadTime(reader.ReadUInt32BE());
                SetFollowUpTime(reader.ReadUInt32BE());
                SetDownSampleMultiplier(reader.ReadByte());
                // This count byte is read right after DownSampleMultiplier, where Save writes it;
                // both methods must be changed together.
                var numberOfTraceVariables = reader.ReadByte();
                SetAutostart(reader.ReadByte());
                ParameterRecordingOptions = reader.ReadByte();
                MaskSpsInputData = reader.ReadUInt64BE();
                MaskSpsOutputData = reader.ReadUInt64BE();
 
                // Jumps to the stored header length so that any padding or extra header bytes are
                // skipped before the variable list.
                stream.Position = HeaderLength;
                var traceVariables = new TraceVariableCollection();
                // Each entry is a 16-bit id plus 32-bit TORNETORInfo, 6 bytes. An id missing from the
                // library gives null, and setting TORNETORInfo on it then throws.
                for (int i = 1; i <= numberOfTraceVariables; i++)
                {
                    var traceVariable = TraceVariableLibrary.GetTraceVariableById(reader.ReadUInt16BE());
                    // The returned library object itself is changed here, so TORNETORInfo is shared
                    // with the library.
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
            // Disposing the writer also closes the caller's stream.
            using (var writer = new BigEndianBinaryWriter(stream))
            {
                writer.Write(Version);
                writer.Write(HeaderLength);
                writer.Write(Type);
                writer.Write(default(byte)); // Spare
                writer.WriteBE(StartConditionValue);
                writer.WriteBE(LeadTime);
                writer.WriteBE(FollowUpTime);
                writer.Write(DownSampleMultiplier);
                // Count is a byte, so this writes one byte. Collections with more than 255
                // variables wrap around.
                writer.Write(TraceVariables.Count);
                writer.Write(Autostart);
                writer.Write(ParameterRecordingOptions);
                writer.WriteBE(MaskSpsInputData);
                writer.WriteBE(MaskSpsOutputData);
 
                // Seeking past the header end leaves the gap up to byte 36 unwritten, and on a new
                // file stream that gap is zero-filled.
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
