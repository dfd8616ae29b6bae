using Zallevia.Engp.Parser.Interface;

namespace Zallevia.Engp.Workflows.Sys
{
    /// <summary>
    /// Result of a <see cref="GetBufferSizeWorkflow"/> execution.
    /// </summary>
    public struct GetBufferSizeResult
    {
        /// <summary>
        /// ENGP return code.
        /// </summary>
        public ushort ReturnCode { get; set; }

        /// <summary>
        /// Rx/Tx buffer size
        /// </summary>
        public uint BufferSize { get; set; }

        /// <summary>
        /// engGetParam Version value, which indicates version of the ENGP driver
        /// </summary>
        public EngpVersion EngpVersion { get; set; }
    }
}
