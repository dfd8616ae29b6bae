using System.Collections.Generic;
using Zallevia.ToolSuite.Core.FlexDoc;

namespace Zallevia.ToolSuite.Core.RealTimeValuesDocument
{
    /// <summary>
    /// The base document model for real time values document, which is the successor of the observed variable documents 
    /// that were used by the tool suite, and the RealTimeValuesConfiguration uses the new flex doc architecture.
    /// </summary>
    public abstract class RealTimeValuesConfiguration : JsonDocument
    {
        /// <summary>
        /// The list of real time values in this documents.
        /// </summary>
        public ICollection<string> ObservedRealTimeValues { get; set; }
    }
}
