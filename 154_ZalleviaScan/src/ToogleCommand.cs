using Zallevia.EditorSDK;

namespace Zallevia.Scan
{
    /// <summary>
    /// Command with an on/off state (e.g. the favourite switch); menus show it as a check mark.
    /// </summary>
    public class ToogleCommand : Command
    {
        public ToogleCommand(ServiceProviderCommands.CommandParameterScanInfoVariableList scanInformationVars, IEditorServiceProvider serviceProvider, string commandToExecute, bool enabled, string longText, string text)
            : base(scanInformationVars, serviceProvider, commandToExecute, enabled, longText, text)
        {
        }

        public bool Checked { get; set; }
    }
}
