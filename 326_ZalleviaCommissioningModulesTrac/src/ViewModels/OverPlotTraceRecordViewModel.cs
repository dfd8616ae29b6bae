/*
 * Wraps a trace record for over-plotting by handing the record, the needs resolver and the
 * serializer to the base view model, with false and null fixed for the base's last two arguments.
 */
using System;
using Zallevia.Commissioning.Modules.Trace.Interfaces;
using Zallevia.Commissioning.Modules.Trace.Interfaces.Serialization;

namespace Zallevia.Commissioning.Modules.Trace.UI.WPF.ViewModels
{
    /// <inheritdoc />
    public class OverPlotTraceRecordViewModel : TraceRecordViewModel
    {
        #region Constructor

        public OverPlotTraceRecordViewModel(ITraceRecord traceRecord,
            Action<object> resolveNeeds,
            ITraceRecordSerializer traceRecordSerializer) : base(traceRecord, resolveNeeds, traceRecordSerializer, false, null)
        {
        }

        #endregion
    }
}
