using System;

namespace Zallevia.CPX.CI {
    /// <summary>
    /// Description of a module parameter
    /// </summary>
    public struct CIModuleParameterDescription {
        /// <summary>
        /// Module Number
        /// </summary>
        public int ModuleNumber;
        /// <summary>
        /// Parameter Number
        /// </summary>
        public int ParameterNumber;
        /// <summary>
        /// Text Number
        /// </summary>
        public int TextNumber;
        /// <summary>
        /// Parameter Type
        /// </summary>
        public int ParameterType;
        /// <summary>
        /// Byte Number
        /// </summary>
        public int ByteNumber;
        /// <summary>
        /// Bit Number
        /// </summary>
        public int BitNumber;
        /// <summary>
        /// Bit Length
        /// </summary>
        public int BitLength;
    }
}
