using Zallevia.ToolSuite.Core.FlexDoc;

namespace Zallevia.ToolSuite.Core.RealTimeValuesDocument
{
    /// <summary>
    /// The document manager for observed real time values documents, which is the successor of the observed variable documents 
    /// that were used by the tool suite, and the RealTimeValuesConfigurationManager uses the new flex doc architecture.
    /// </summary>
    public class RealTimeValuesConfigurationManager : DocumentManager<RealTimeValuesConfiguration>
    {
        /// <summary>
        /// Template is set here so that the manager has a template for reading and writing its
        /// documents.
        /// </summary>
        public RealTimeValuesConfigurationManager()
        {
            Template = new RealTimeValuesConfigurationTemplate();
        }
    }
}
