using Zallevia.Commissioning.Modules.Trace.Interfaces;

namespace Zallevia.Commissioning.Modules.Trace
{
    // The trace serializers and the trigger views use it.

    /// <summary>
    /// A trigger on a data channel: the address it watches and the threshold value.
    /// </summary>
    public class TraceRecordDataTrigger : TraceRecordTrigger
    {
        public TraceRecordDataTrigger(TriggerEvent triggerEvent, double preTriggerTime, int colorRgb, bool isVisible, string address,
            IDataValue threshold)
            : base(TriggerType.Data, triggerEvent, preTriggerTime, colorRgb, isVisible)
        {
            Address = address;
            Threshold = threshold;
        }

        public string Address { get; }

        public IDataValue Threshold { get; }
    }
}
