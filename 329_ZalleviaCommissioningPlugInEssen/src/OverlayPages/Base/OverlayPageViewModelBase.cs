/*
 * Base view model for overlay pages. It holds a bindable title and a close command that suspends
 * the page and then raises Finished. Derived pages can override HideOverlayPageHeaderBar, and
 * disposal releases the close command.
 */
using Zallevia.Commissioning.Common.UI.WPF.Helpers;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.OverlayPages.Interfaces;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Base;
using System;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.OverlayPages.Base
{
    public class OverlayPageViewModelBase : PageViewModelBase, IOverlayPageViewModel
    {
        private RelayCommand _closeCommand;

        public OverlayPageViewModelBase()
        {
            CloseCommand = new RelayCommand(async o =>
            {
                // Finished is raised only after SuspendAsync completes. If SuspendAsync throws,
                // Finished is not raised.
                await SuspendAsync();
                Finished?.Invoke(this, EventArgs.Empty);
            });
        }

        public virtual bool HideOverlayPageHeaderBar => false;

        private string _title;
        public string Title
        {
            get => _title;
            set
            {
                // An unchanged value raises no PropertyChanged.
                if (_title == value)
                {
                    return;
                }

                _title = value;

                OnPropertyChanged(nameof(Title));
            }
        }

        public event EventHandler Finished;
        public RelayCommand CloseCommand
        {
            get => _closeCommand;
            // Unlike Title, this raises PropertyChanged on every assignment, including the null
            // set during disposal, so bindings drop the command.
            private set
            {
                _closeCommand = value;
                OnPropertyChanged(nameof(CloseCommand));
            }
        }

        protected override void DisposeManaged()
        {
            base.DisposeManaged();

            // The command is disposed before the reference is cleared. The setter then notifies
            // bindings of null.
            CloseCommand?.Dispose();
            CloseCommand = null;
        }
    }
}
