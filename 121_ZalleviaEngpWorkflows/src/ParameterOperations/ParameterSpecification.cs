using System;

namespace Zallevia.Engp.Workflows.ParameterOperations
{
    /// <summary>
    /// Structure that has the specification to read one parameter
    /// </summary>
    [Serializable]
    public struct ParameterSpecification
    {
        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="parameterId"></param>
        /// <param name="parameterInstanceNo"></param>
        /// <param name="expectedParameterValueSizeInBytes">parameter size, used in partial parameter reading</param>
        public ParameterSpecification(uint parameterId, ushort parameterInstanceNo, uint? expectedParameterValueSizeInBytes = null)
        {
            ParameterId = parameterId;
            ParameterInstanceNo = parameterInstanceNo;
            // A null size is stored as 0, so 0 means no expected size was given.
            ExpectedParameterValueSizeInBytes = expectedParameterValueSizeInBytes ?? 0;
        }

        /// <summary>
        /// parameter Id
        /// </summary>
        public uint ParameterId { get; }

        /// <summary>
        /// parameter instance n°
        /// </summary>
        public ushort ParameterInstanceNo { get; }

        /// <summary>
        /// parameter size, used in partial parameter reading
        /// </summary>
        public uint ExpectedParameterValueSizeInBytes { get; }
    }
}
