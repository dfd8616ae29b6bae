using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

namespace Zallevia.Tool.Drives.UIBase.Interfaces
{
    /// <summary>
    /// Represents an interface for Trace Configuration viewmodel.
    /// </summary>
    public interface IConfigureTracePageViewModel
    {
        /// <summary>
        /// Property for Trigger ToolParameter.
        /// </summary>
        IToolParameter SelectedTriggerToolParameter { get; set; }

        /// <summary>
        /// Property for Diagnosis Trigger.
        /// </summary>
        IDiagnosisDefinition SelectedTriggerDiagnosisDefinition { get; set; }
    }
}
