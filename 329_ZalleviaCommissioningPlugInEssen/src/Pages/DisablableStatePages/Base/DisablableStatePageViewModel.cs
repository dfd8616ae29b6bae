/*
 * Gives a page a single manual disable/enable switch over one disablable item, plus an export of
 * that item's disable history to a text file. The disable command creates a token and hands it to
 * the item, and the enable command returns that same token, so whether the page holds a token is
 * the page's whole disabled state. Initialize creates the embedded
 * DisablableStateControlViewModel, which Resume and Suspend then forward to, so Initialize must
 * run before either of them. Subclasses supply the item and the title used in the export dialog.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Zallevia.Commissioning.Common.Interfaces;
using Zallevia.Commissioning.Common.UI.WPF;
using Zallevia.Commissioning.Common.UI.WPF.Controls.DisablableStateControl;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.HostDialogService;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Base;
using Zallevia.SuiteUI.Contract.Dialog;
using Zallevia.SuiteUI.PlugInSide.Dialog;
using Helpers = Zallevia.Commissioning.Common.UI.WPF.Helpers;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.DisablableStatePages.Base
{
    public abstract class DisablableStatePageViewModel : PageViewModelBase, INeedHostDialogService, INeedResolveNeedsMethod
    {
        /// <summary>
        /// The two command predicates are exact opposites, so at any time only one of Disable and
        /// Enable can execute.
        /// </summary>
        protected DisablableStatePageViewModel(bool showManualDisableEnableButtons)
        {
            ShowManualDisableEnableButtons = showManualDisableEnableButtons;
            // The export runs on the thread pool, so it does not hold up the caller while the save
            // dialog is open and the file is written.
            ExportCommand = new Common.UI.WPF.Helpers.RelayCommand(o => Task.Run(ExportDataAsync));
            DisableCommand = new Common.UI.WPF.Helpers.RelayCommand(o => DisableCommandExecute(),
                                                      () => !IsManagerManuallyDisabledByPage);
            EnableCommand = new Common.UI.WPF.Helpers.RelayCommand(o => EnableCommandExecute(), () => IsManagerManuallyDisabledByPage);
        }

        public bool ShowManualDisableEnableButtons { get; }
        /// <summary>
        /// The token doubles as the state flag: null means the page has not disabled the item, and
        /// non-null means it has.
        /// </summary>
        private bool IsManagerManuallyDisabledByPage => _disableToken != null;

        private void EnableCommandExecute()
        {
            // A second enable without a preceding disable does nothing, which keeps the token
            // pairing one to one.
            if (_disableToken == null)
            {
                return;
            }

            // The item receives the same token instance that Disable gave it. The token is cleared
            // even when DisablableItem is null.
            DisablableItem?.Enable(_disableToken);
            _disableToken = null;
            OnPropertyChanged(nameof(IsManagerManuallyDisabledByPage));
            // Both commands are re-queried because a change to the token flips the CanExecute of
            // each one.
            DisableCommand?.InvalidateCanExecuteAsync();
            EnableCommand?.InvalidateCanExecuteAsync();
        }

        private void DisableCommandExecute()
        {
            if (_disableToken != null)
            {
                return;
            }

            // A new token is created on every disable, so each disable/enable pair uses its own
            // token. The page counts as disabled even if DisablableItem is null.
            _disableToken = new DisableToken();
            DisablableItem?.Disable(_disableToken);
            OnPropertyChanged(nameof(IsManagerManuallyDisabledByPage));
            DisableCommand?.InvalidateCanExecuteAsync();
            EnableCommand?.InvalidateCanExecuteAsync();
        }

        private async Task<bool> ExportDataAsync()
        {
            // If the service factory is unset or returns null, no dialog is shown and nothing is
            // written.
            if (HostDialogService?.Invoke() is {} hostDialogService)
            {
                var saveFileDialog = new FileDialog
                {
                                Title = "Export " + Title + " data",
                                CheckFileExists = false,
                                CheckPathExists = true,
                                DefaultExt = ".txt",
                                AddExtension = true,
                                FileName = Title + "_Export.txt",
                    Multiselect = false
                };

                var result = await hostDialogService.ShowSaveFileDialogAsync(saveFileDialog).ConfigureAwait(false);

                // The file is written only if the chosen folder exists and the dialog returned OK
                // or Yes.
                if (Directory.Exists(Path.GetDirectoryName(saveFileDialog.FileName)) &&
                    (result == DialogResult.OK || result == DialogResult.Yes))
                {
                    // Each history entry becomes five semicolon-separated fields matching the
                    // header. A Stopped entry has its added date wrapped as "---date---", and a
                    // Restarted entry has its removed date wrapped as "+++date+++".
                    var lines = DisablableItem?.DisableStateHoldersCacheHistory?.Select
                        (x => x.CallerName + ";" + $"{x.CreateDate};"
                                                   + $"{(x.Stopped ? "---" : string.Empty)}{x.AddedDate}{(x.Stopped ? "---" : string.Empty)};"

                                                   + $"{(x.Restarted ? "+++" : string.Empty)}{x.RemovedDate}{(x.Restarted ? "+++" : string.Empty)};"
                                                   + $"{x.AddRemoveDelta}");

                    var stringsToSave = new List<string> { "CallerName;CreationDate;AddedDate;RemovedDate;AddRemoveDelta" };
                    // With no item or no history, the file still gets the header line.
                    if (lines != null)
                    {
                        stringsToSave.AddRange(lines);
                    }

                    File.WriteAllLines(saveFileDialog.FileName, stringsToSave);
                }
            }

            // The method returns true on every path, including a cancelled dialog.
            return true;
        }

        public Action<object>                                              ResolveNeeds      { get; set; }
        public Func<IToolHostDialogService>                                HostDialogService { get; set; }
        public Common.UI.WPF.Helpers.RelayCommand                                        DisableCommand    { get; }
        public Common.UI.WPF.Helpers.RelayCommand                                        EnableCommand     { get; }
        public Common.UI.WPF.Helpers.RelayCommand                                        ExportCommand     { get; }
        public DisablableStateControlViewModel DisablableStateControlViewModel { get => _disablableStateControlViewModel; private set
                                           {
                                               // Assigning the same instance raises no
                                               // PropertyChanged.
                                               if (Equals(value, _disablableStateControlViewModel))
                                               {
                                                   return;
                                               }

                                               _disablableStateControlViewModel = value;
                                               OnPropertyChanged();
                                           } }

        protected override void Resume()
        {
            base.Resume();
            // The item is reassigned on every resume, so the control picks up the current value of
            // the abstract DisablableItem.
            DisablableStateControlViewModel.DisablableItem = DisablableItem;
            DisablableStateControlViewModel.ResumeAsync();
        }

        protected override void Suspend()
        {
            base.Suspend();
            DisablableStateControlViewModel.SuspendAsync();
        }

        protected override void Initialize()
        {
            base.Initialize();
            // The control view model is created here rather than in the constructor, because
            // DisablableItem is abstract and is read from the subclass.
            DisablableStateControlViewModel = new DisablableStateControlViewModel { DisablableItem = DisablableItem };
            // ResolveNeeds lets the host inject its dependencies into the new control view model.
            ResolveNeeds?.Invoke(DisablableStateControlViewModel);
        }

        protected abstract IDisablable DisablableItem { get; }
        protected abstract string      Title          { get; }

        private DisableToken _disableToken;
        private DisablableStateControlViewModel _disablableStateControlViewModel;
    }
}
