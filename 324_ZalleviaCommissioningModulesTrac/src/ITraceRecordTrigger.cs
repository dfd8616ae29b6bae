/*
 * Describes a record's trigger: a data or diagnosis type, an edge or value event, a pre-trigger
 * time as a double, and a settable color and visibility. It notifies property changes.
 */
using System.ComponentModel;

namespace Zallevia.Commissioning.Modules.Trace.Interfaces
{
    public enum TriggerType
    {
        Data,
        Diagnosis
    }

    public enum TriggerEvent
    {
        FallingEdge,
        RisingEdge,
        BothEdges,
        ValueChange,
        ValueEqual,
        AbsGreater
    }

    public interface ITraceRecordTrigger : INotifyPropertyChanged
    {
        TriggerType TriggerType { get; }

        TriggerEvent TriggerEvent { get; }

        double PreTriggerTime { get; }

        int ColorRgb { get; set; }

        bool IsVisible { get; set; }
    }
}
