using Zallevia.Commissioning.Common.UI.WPF.Controls.ListGroupingBaseControl.Headers;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.Controls.ListGroupingBaseControl.Headers;

namespace Zallevia.Commissioning.Modules.Trace.UI.WPF.ViewModels
{
    // A trace record view model is the header of its channel rows; the multi-select behaviour finds the record of a
    // header row through it.

    /// <summary>
    /// The group header of a trace record's rows: the record's name, equal only for the same record view model.
    /// </summary>
    public sealed class TraceRecordViewModelHeader : ListGroupingControlHeaderBase
    {
        public TraceRecordViewModelHeader(TraceRecordViewModel traceRecordViewModel)
            : base(traceRecordViewModel?.TraceRecord?.Name)
        {
            TraceRecordViewModel = traceRecordViewModel;
        }

        public TraceRecordViewModel TraceRecordViewModel { get; }

        protected override int SpecificGetHashCode() => TraceRecordViewModel?.GetHashCode() ?? 0;

        protected override bool SpecificEquals(IListGroupingControlHeader other) =>
            other is TraceRecordViewModelHeader header && ReferenceEquals(header.TraceRecordViewModel, TraceRecordViewModel);

        protected override int SpecificCompareTo(IListGroupingControlHeader other) =>
            string.CompareOrdinal(Text, other?.Text);
    }
}
