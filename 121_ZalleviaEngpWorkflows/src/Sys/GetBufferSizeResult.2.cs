/*
 * Holds the device's answer to a buffer-size read; GetBufferSizeWorkflow fills it only after the
 * GetBufferSizeMethod1000 call succeeds.
 */
using Zallevia.Plugin.Contract.Annotations;
using Newtonsoft.Json;
using System;
using Zallevia.Engp.Parser.Interface;

namespace Zallevia.Engp.Workflows.Sys
{
    /// <summary>
    /// Structure to hold get buffer size result
    /// </summary>
    [IgnoreType]
    [Serializable]
    public class GetBufferSizeResult
    {
        /// <summary>
        /// This is the version the device reported, which may differ from the version the workflow
        /// first sent the request with.
        /// </summary>
        public virtual EngpVersion EngpVersion { get; set; }

        public virtual ushort BufferSize { get; set; }

        public virtual ushort ReturnCode { get; set; }
    }
}
