/*
 * Wraps a trace result in a subclass of the base wrapper that adds no members, so all its
 * behaviour comes from the base class.
 */
using Zallevia.SuiteUI.Contract.Dialog;
using Zallevia.Tool.Drives.Interfaces.Communication.Results;
using Zallevia.Tool.Drives.Localisation;

namespace Zallevia.Tool.Drives.UIBase.Helpers.Trace
{
    public class OverPlotTraceResultWrapper : TraceResultWrapper
    {
        /// <summary>
        /// Forwards all three arguments unchanged to the base constructor.
        /// </summary>
        public OverPlotTraceResultWrapper(ITraceResult traceResult, IHostDialogService hostDialogService, ITranslationContainer translationContainer)
            : base(traceResult, hostDialogService, translationContainer)
        {
        }
    }
}
