using Zallevia.Commissioning.Modules.Trace.Interfaces;

namespace Zallevia.Commissioning.Modules.Trace
{
    // The trace serializers and the trigger views use it.

    /// <summary>
    /// A trigger on a diagnosis message, named by the message's name and address.
    /// </summary>
    public class TraceRecordDiagnosisTrigger : TraceRecordTrigger
    {
        public TraceRecordDiagnosisTrigger(TriggerEvent triggerEvent, double preTriggerTime, int colorRgb, bool isVisible, string name,
            string address)
            : base(TriggerType.Diagnosis, triggerEvent, preTriggerTime, colorRgb, isVisible)
        {
            Name = name;
            Address = address;
        }

        public string Name { get; }

        public string Address { get; }
    }
}
