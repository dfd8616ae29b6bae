using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.Interfaces.Communication.Results;
using System.ComponentModel;
using System.Windows;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.UIBase.Helpers.Trace
{
    /// <summary>Represents an Interface to Wrap Trace Triggers.</summary>
    public interface ITraceTriggerResultWrapper
    {
        /// <summary>Gets or sets a value depicting the ITraceTriggerResult.</summary>
        ITraceTriggerResult TraceTriggerResult { get; set; }

        /// <summary>Gets a value depicting the DisplayName for the Trace Trigger.</summary>
        string DisplayName { get; }       

        /// <summary>Gets a value depicting the TriggerType.</summary>
        EnumEntry TriggerType { get; }
    }
}
