/*
 * Exposes a bindable toolbar command that, when run, asks the runtime to launch a debugger and
 * attach it to the current process.
 */
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.ToolContextMenus.ViewModels;
using Zallevia.Commissioning.Common.UI.WPF.Helpers;

using System.Diagnostics;

namespace Zallevia.Plugin.IOLink.UI.ToolBarMenus
{
    public class DebugToolbarMenuViewModel : ToolbarMenuViewModelBase
    {
        protected override void Initialize()
        {
            base.Initialize();
            // The command is created in Initialize, not at construction, and the setter raises a
            // change notification so bindings made earlier pick it up.
            StartDebuggerCommand = new RelayCommand((_) => Debugger.Launch());
        }

        private RelayCommand _startDebuggerCommand;
        public RelayCommand StartDebuggerCommand
        {
            get => _startDebuggerCommand;
            private set
            {
                _startDebuggerCommand = value;
                OnPropertyChanged(nameof(StartDebuggerCommand));
            }
        }
    }
}
