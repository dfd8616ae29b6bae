using Zallevia.Tool.CommonUIComponents.Helpers;

namespace Zallevia.Tool.Drives.UIBase.Interfaces
{
    /// <summary>Represents an Interface for the PasswordParameterExtension user.</summary>
    public interface IPasswordParameterViewerTemplateUser : IParameterViewerTemplateUser
    {
        /// <summary>Gets the command which gets triggered when the Password value is changed by the user.</summary>
        RelayCommand PasswordChangedCommand { get; }

        /// <summary>Gets a value determining whether the Password value was edited.</summary>
        bool PasswordWasEdited { get; }

        /// <summary>Gets the command for the ManipulationStarting event.</summary>
        RelayCommand ManipulationStartingCommand { get; }

        /// <summary>Gets the command for the Initialized event.</summary>
        RelayCommand InitializedCommand { get; }
    }    
}
