/*
 * Settable trigger setup of a trace: trigger type and trigger event as enum entries, plus a
 * pre-trigger time.
 */
namespace Zallevia.Tool.Drives.Interfaces.Communication
{
    using XMLHandler.XMLInterpreterBase.Data;

    public interface ITraceTriggerResult
    {
        #region Public Properties

        EnumEntry TriggerType { get; set; }

        EnumEntry TriggerEvent { get; set; }

        double PreTriggerTime { get; set; }

        #endregion Public Properties
    }
}
