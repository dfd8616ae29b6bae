/*
 * Trigger settings of a trace: the trigger type and event as EnumEntry values, and a pre-trigger
 * time as a double.
 */
namespace Zallevia.Tool.Drives.Interfaces.Communication.Results
{
    using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

    public interface ITraceTriggerResult
    {
        EnumEntry TriggerType { get; set; }

        EnumEntry TriggerEvent { get; set; }

        double PreTriggerTime { get; set; }
    }
}
