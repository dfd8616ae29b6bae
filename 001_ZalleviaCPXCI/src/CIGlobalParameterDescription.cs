using System;

namespace Zallevia.CPX.CI {
    /// <summary>
    /// All parameter share a common description
    /// </summary>
    public struct CIGlobalParameterDescription {
        /// <summary>
        /// Parameter number
        /// </summary>
        public int ParameterNumber;
        /// <summary>
        /// Text number
        /// </summary>
        public int TextNumber;
        /// <summary>
        /// Byte number
        /// </summary>
        public int ByteNumber;
        /// <summary>
        /// Bit number
        /// </summary>
        public int BitNumber;
        /// <summary>
        /// Bit length
        /// </summary>
        public int BitLength;
    }
}
