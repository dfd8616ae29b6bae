/*
 * Exposes a data trigger's threshold, channel name, unit and address for binding, with change
 * notifications when the threshold changes. Disposal stashes and clears the threshold, and
 * ReInitialize restores it, so the two run in that order.
 */
using Zallevia.Commissioning.Modules.Trace.Interfaces;

namespace Zallevia.Commissioning.Modules.Trace.UI.WPF.ViewModels
{
    public class TraceRecordDataTriggerViewModel : TraceRecordTriggerViewModel
    {
        private IDataValue _threshold;

        /// <summary>
        /// Keeps the threshold across a dispose and reinitialize cycle; it is set only in
        /// DisposeManaged.
        /// </summary>
        private IDataValue _thresholdBackup;

        public TraceRecordDataTriggerViewModel(TraceRecordDataTrigger traceRecordTrigger, TraceRecordViewModel parent)
            : base(traceRecordTrigger, parent)
        {
            Threshold = traceRecordTrigger.Threshold;
        }

        public override bool IsDataTrigger => true;

        /// <summary>
        /// Yields null when the trigger is not a TraceRecordDataTrigger, because the cast uses as.
        /// </summary>
        public string Address => TraceDataTriggerResult?.Address;
        public string ChannelName => Threshold?.ChannelName;
        public string ChannelUnit => Threshold?.Unit;
        public IDataValue Threshold
        {
            get => _threshold;
            private set
            {
                // Reference equality skips notifications when the same instance is assigned again.
                if (_threshold == value) return;
                _threshold = value;
                OnPropertyChanged(nameof(Threshold));
                OnPropertyChanged(nameof(ChannelName));
                OnPropertyChanged(nameof(ChannelUnit));
            }
        }

        private TraceRecordDataTrigger TraceDataTriggerResult => TraceRecordTrigger as TraceRecordDataTrigger;

        protected override void OnTraceRecordTriggerChanged()
        {
        }

        protected override void DisposeManaged()
        {
            base.DisposeManaged();
            _thresholdBackup = Threshold;
            Threshold = null;
            // An empty property name tells bindings that every property may have changed.
            OnPropertyChanged(string.Empty);
        }

        public override void ReInitialize()
        {
            base.ReInitialize();
            Threshold = _thresholdBackup;
        }
    }
}
