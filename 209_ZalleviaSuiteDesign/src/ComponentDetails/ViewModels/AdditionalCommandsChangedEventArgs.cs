/*
 * Carries the new list of additional command buttons that a function view model announces;
 * FunctionHostBase copies it into its AdditionalCommands.
 */
using System.Collections.Generic;

namespace Zallevia.Suite.Design.ComponentDetails.ViewModels
{
    public class AdditionalCommandsChangedEventArgs : System.EventArgs
    {
        public IList<CommandButtonSettingsBase> AdditionalCommands { get; set; }

        public AdditionalCommandsChangedEventArgs(IList<CommandButtonSettingsBase> newAdditionalCommands)
        {
            AdditionalCommands = newAdditionalCommands;
        }
    }
}
