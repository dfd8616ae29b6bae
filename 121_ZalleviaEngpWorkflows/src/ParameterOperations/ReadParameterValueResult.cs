using Zallevia.Plugin.Contract.Annotations;
using System;

namespace Zallevia.Engp.Workflows.ParameterOperations
{
    /// <summary>
    /// Class which holds the result data of a parameter read operation
    /// </summary>
    [IgnoreType]
    [Serializable]
    public class ReadParameterValueResult
    {
        /// <summary>
        /// Null until a return code is set; ReturnCode then reads as 0xFFFF, which keeps an unset
        /// code apart from a real code of 0.
        /// </summary>
        internal ushort? _returnCode;
        /// <summary>
        /// Constructor
        /// </summary>
        public ReadParameterValueResult() { }

        /// <summary>
        /// The parameter Id
        /// </summary>
        public uint ParameterId { get; internal set; }

        /// <summary>
        /// The parameter Instance
        /// </summary>
        public ushort ParameterInstanceNo { get; internal set; }

        /// <summary>
        /// The value of the parameter. May also be a list.
        /// </summary>
        public byte[] Value { get; internal set; }

        /// <summary>
        /// Return code of the operation
        /// </summary>
        internal ushort ReturnCode { get => _returnCode??0xFFFF; set => _returnCode = value; }
    }
}
