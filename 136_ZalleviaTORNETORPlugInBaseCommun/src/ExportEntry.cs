/*
 * Holds one exported object value (index, subindex, data type and data), built from a single- or
 * multi-parameter write message or from explicit values.
 */
using Zallevia.TORNETOR.PlugInBase.Communication.FedpRules;
using Zallevia.TORNETOR.PlugInBase.Communication.FedpRules.Messages;

namespace Zallevia.TORNETOR.PlugInBase.Communication.MultiParameterFedpProtocol
{
    /// <summary>
    /// A single exported object value (index, subindex, data type and data).
    /// </summary>
    public class ExportEntry
    {
        public ExportEntry(WriteMultiParameterMessage message)
        {
            // The export path creates this only after checking that ObjectCount is 1, so this one
            // fragment carries the whole value.
            WriteParameterFragment fragment = message.GetSingleWriteParameterFragment();

            ObjectIndex = fragment.ObjectIndex;
            ObjectSubindex = fragment.ObjectSubindex;
            DataType = fragment.DataType;
            ObjectData = fragment.ObjectData;
        }


        public ExportEntry(WriteSingleParameterMessage message)
        {
            ObjectIndex = message.ObjectIndex;
            ObjectSubindex = message.ObjectSubindex;
            DataType = message.DataType;
            ObjectData = message.ObjectData;
        }


        /// <summary>
        /// Import uses this with an empty Parameter when the parameter file lacks a requested
        /// object.
        /// </summary>
        public ExportEntry(int objectIndex, int objectSubindex, DataType dataType, Parameter objectData)
        {
            ObjectIndex = objectIndex;
            ObjectSubindex = objectSubindex;
            DataType = dataType;
            ObjectData = objectData;
        }


        /// <summary>
        /// GetExportEntry matches on index and subindex together; with duplicates, the first entry
        /// wins.
        /// </summary>
        public int ObjectIndex { get; private set; }
        public int ObjectSubindex { get; private set; }
        public DataType DataType { get; private set; }
        public Parameter ObjectData { get; private set; }
    }
}
