/*
 * Carries a module collection and a change mode, with a settable IsOperationAllowed flag that
 * holds the outcome of a check.
 */
using System.Collections.ObjectModel;
using Zallevia.Plugin.UI.Controls.Interfaces;
using System.Runtime.CompilerServices;

namespace Zallevia.Plugin.CPX_AP.Interfaces.Data.Validation
{
    public class TerminalConfigurationChangeValidationData
    {
        public TerminalConfigurationChangeValidationData(ObservableCollection<IModule> modules, TerminalConfigurationChangeMode changeMode = 0)
        {
            Modules = modules;
            ChangeMode = changeMode;
        }

        public ObservableCollection<IModule> Modules { get; }

        /// <summary>
        /// Starts as false, so the operation stays disallowed until some code sets this to true.
        /// </summary>
        public bool IsOperationAllowed { get; set; }

        public TerminalConfigurationChangeMode ChangeMode { get; set; }
    }
}
