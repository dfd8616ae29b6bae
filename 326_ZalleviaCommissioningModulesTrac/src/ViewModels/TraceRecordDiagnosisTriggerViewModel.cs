namespace Zallevia.Commissioning.Modules.Trace.UI.WPF.ViewModels
{
    /// <summary>
    /// View model for a diagnosis trace trigger.
    /// </summary>
    public class TraceRecordDiagnosisTriggerViewModel : TraceRecordTriggerViewModel
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="traceRecordTrigger">The diagnosis trigger to wrap.</param>
        /// <param name="parent">The parent trace record view model.</param>
        public TraceRecordDiagnosisTriggerViewModel(TraceRecordDiagnosisTrigger traceRecordTrigger, TraceRecordViewModel parent)
            : base(traceRecordTrigger, parent)
        {
        }

        #region PrivateMethods

        /// <inheritdoc />
        protected override void OnTraceRecordTriggerChanged()
        {
            OnPropertyChanged(nameof(Address));
            OnPropertyChanged(nameof(Name));
        }

        #endregion

        #region PublicProperties

        private TraceRecordDiagnosisTrigger TraceRecordDiagnosisTrigger => TraceRecordTrigger as TraceRecordDiagnosisTrigger;

        /// <summary>
        /// Address of the diagnosis trigger.
        /// </summary>
        public string Address => TraceRecordDiagnosisTrigger?.Address;

        /// <summary>
        /// Name of the diagnosis trigger.
        /// </summary>
        public string Name => TraceRecordDiagnosisTrigger?.Name;

        #endregion
    }
}
