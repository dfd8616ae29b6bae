using Zallevia.ToolSuite.Core.FlexDoc;

namespace Zallevia.ToolSuite.Core.RealTimeValuesDocument
{
    /// <summary>
    /// The document template for observed real time values documents, which is the successor of the observed variable documents 
    /// that were used by the tool suite, and the RealTimeValuesConfigurationTemplate uses the new flex doc architecture.
    /// </summary>
    internal class RealTimeValuesConfigurationTemplate : JsonDocumentTemplate<RealTimeValuesConfiguration>
    {
        /// <summary>
        /// Each supported format version is registered under its own FormatVersion string; a new
        /// version needs its own RegisterDocument call here.
        /// </summary>
        public RealTimeValuesConfigurationTemplate()
        {
            // A throwaway instance supplies the version key, keeping it in step with the value set
            // in the V100 constructor.
            var documentV100 = new RealTimeValuesConfigurationV100();
            RegisterDocument(documentV100.FormatVersion, documentV100);
        }
    }
}
