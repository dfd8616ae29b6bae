/*
 * Holds one traced variable's decoded samples, one per block. Each raw value is converted with the
 * record's scale and offset.
 */
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.TraceManagement.Configuration;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.IO;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.TraceManagement.Data
{
    public class TraceRecord : TraceVariable
    {
        private double[] m_recordValues = new double[0];
 
        /// <summary>
        /// Copies only Id and VariableType from the library variable. VariableType decides how many
        /// bytes each ReadValue consumes.
        /// </summary>
        public TraceRecord(TraceVariable traceVariable)
        {
            Id = traceVariable.Id;
            VariableType = traceVariable.VariableType;
        }

        public float Offset { get; set; }
        
        public float Scale { get; set; }

        public double[] GetRecordValues()
        {
            return m_recordValues;
        }

        /// <summary>
        /// Must be called before any ReadValue. The initial array is empty, so earlier reads fail
        /// on the index.
        /// </summary>
        public void CreateValueArray(uint blockCount)
        {
            m_recordValues = new double[blockCount];
        }

        public void ReadValue(long blockNumber, BigEndianBinaryReader reader)
        {
            double value = VariableType.ReadValue(reader);
            // For example, raw 200 with Scale 10 and Offset 5 gives 200/10 − 5 = 15.
            m_recordValues[blockNumber] = (value / Scale) - Offset;
        }
    }
}
