/*
 * Holds the result of validating a terminal configuration with a new module at one position,
 * together with that position, and exposes shortcuts for whether the change is allowed and which
 * change information was reported.
 */
using Zallevia.Plugin.CPX_AP.Interfaces.Data.Validation;

namespace Zallevia.Plugin.CPX_AP.UI.Workspaces.ParamWorkspace.Terminal
{
    public class TerminalModulePlacement
    {
        public TerminalModulePlacement(TerminalConfigurationChangeValidationResult validationResult, int? index)
        {
            ValidationResult = validationResult;
            Index = index;
        }
        public TerminalConfigurationChangeValidationResult ValidationResult { get; }
        /// <summary>
        /// Null means the module was appended at the end, or the validator passes null when the
        /// placement was not allowed.
        /// </summary>
        public int? Index { get; }
        public bool IsOperationAllowed => this.ValidationResult.IsOperationAllowed;
        public TerminalConfigurationChangeInformation? Information => this.ValidationResult.TerminalConfigurationChangeInformation;
        public bool DevicePlacementIncompatible => Information == TerminalConfigurationChangeInformation.DevicePlacementIncompatible;
        public bool NoDeviceInTerminal => Information == TerminalConfigurationChangeInformation.NoDeviceInTerminal;
    }
}
