/*
 * Supplies the trace data file handler for this logic module by handing the CSV handler, the JSON
 * handler and the architecture-specific request delegate straight to the base
 * TraceDataFileHandler, adding no behaviour of its own.
 */
using Zallevia.Tool.Drives.Interfaces.ArchitectureSpecific;
using Zallevia.Tool.Drives.LogicBase.Attributes;
using Zallevia.Tool.Drives.LogicBase.FileHandlers.Trace;
using System.Composition;
using Zallevia.Tool.Drives.Interfaces.Logic.Trace;

namespace Zallevia.Tool.CmmtAs.Logic.FileHandlers
{
    [EssentialForLogicModuleAddressStrings()]
    public class CmmtAsTraceDataFileHandler : TraceDataFileHandler
    {
        /// <summary>
        /// The JSON handler is passed to the base as ITraceDataJsonFileHandler through an explicit
        /// cast.
        /// </summary>
        public CmmtAsTraceDataFileHandler(
            TraceDataCsvFileHandler csvHandler,
            TraceDataJsonFileHandler jsonHandler,
            ArchitectureSpecificRequestDelegate architectureSpecificRequestDelegate
            ) : base(csvHandler, (ITraceDataJsonFileHandler)jsonHandler, architectureSpecificRequestDelegate)
        {
        }
    }
}
