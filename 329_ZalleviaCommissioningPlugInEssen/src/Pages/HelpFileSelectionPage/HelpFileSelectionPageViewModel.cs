/*
 * Lets the user pick a help file and hands its path to the rest of the plug-in through the
 * messenger. A path picked in the host's open-file dialog, or received in a HelpFileNameChanged
 * message, is held as the transient name. The load command is enabled only while that path exists
 * on disk, and running it sends the name as a HelpFileNameChanged message. On resume, the
 * transient name is reset from the HelpFileName delegate when that delegate yields a value.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Common.UI.WPF.Helpers;
using Zallevia.Commissioning.PlugInEssentials.Interfaces.Messenger;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.HostDialogService;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Base;
using Zallevia.SuiteUI.Contract.Dialog;
using Zallevia.SuiteUI.PlugInSide.Dialog;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.HelpFileSelectionPage
{
    public class HelpFileSelectionPageViewModel : PageViewModelBase, INeedHostDialogService
    {
        private RelayCommand _selectHelpFileRelayCommand;
        private string _transientHelpFileName;
        private RelayCommand _loadHelpFileRelayCommand;

        public HelpFileSelectionPageViewModel()
        {
            SelectHelpFileRelayCommand = new RelayCommand(HandleSelectHelpFile);
            // The can-execute check queries the file system each time it is evaluated.
            LoadHelpFileRelayCommand = new RelayCommand(LoadHelpFile, () => TransientHelpFileExists);
        }

        public Func<IToolHostDialogService> HostDialogService { get; set; }

        public RelayCommand SelectHelpFileRelayCommand
        {
            get => _selectHelpFileRelayCommand;
            set
            {
                if (Equals(value, _selectHelpFileRelayCommand))
                {
                    return;
                }

                _selectHelpFileRelayCommand = value;
                OnPropertyChanged(nameof(SelectHelpFileRelayCommand));
            }
        }

        public RelayCommand LoadHelpFileRelayCommand
        {
            get => _loadHelpFileRelayCommand;
            set
            {
                if (Equals(value, _loadHelpFileRelayCommand))
                {
                    return;
                }

                _loadHelpFileRelayCommand = value;
                OnPropertyChanged(nameof(LoadHelpFileRelayCommand));
            }
        }

        /// <summary>
        /// A new name also re-raises both derived flags and asks the load command to re-query
        /// can-execute. This relies on the command created in the constructor still being set.
        /// </summary>
        public string TransientHelpFileName
        {
            get => _transientHelpFileName;
            set
            {
                if (value == _transientHelpFileName)
                {
                    return;
                }

                _transientHelpFileName = value;
                OnPropertyChanged(nameof(TransientHelpFileName));
                OnPropertyChanged(nameof(IsTransientHelpFileLoaded));
                OnPropertyChanged(nameof(TransientHelpFileExists));
                LoadHelpFileRelayCommand.InvalidateCanExecuteAsync();
            }
        }

        /// <summary>
        /// Compares the current help file name with the trimmed transient name. A transient "a.chm
        /// " matches a current "a.chm", but a current "a.chm " does not match a transient "a.chm".
        /// </summary>
        public bool IsTransientHelpFileLoaded => !string.IsNullOrEmpty(TransientHelpFileName) && HelpFileName?.Invoke() == TransientHelpFileName.Trim();

        /// <summary>
        /// File.Exists returns false for null, empty or invalid paths instead of throwing.
        /// </summary>
        public bool TransientHelpFileExists => File.Exists(TransientHelpFileName);

        protected override void RegisterMessenger(IMessenger messenger)
        {
            base.RegisterMessenger(messenger);
            Messenger.Register<DataMessageArgs<string>>(PlugInEssentialsMessageTypeDefines.HelpFileNameChanged,
                HandleHelpFileNameChanged);
        }

        protected override void DeregisterMessenger(IMessenger messenger)
        {
            base.DeregisterMessenger(messenger);
            Messenger.Deregister<DataMessageArgs<string>>(PlugInEssentialsMessageTypeDefines.HelpFileNameChanged,
                HandleHelpFileNameChanged);
        }

        /// <summary>
        /// Adopts the announced name as the transient one and refreshes the bindings that depend on
        /// the current help file name.
        /// </summary>
        private void HandleHelpFileNameChanged(object sender, DataMessageArgs<string> args)
        {
            TransientHelpFileName = args.Data;
            OnPropertyChanged(nameof(HelpFileName));
            OnPropertyChanged(nameof(IsTransientHelpFileLoaded));
            OnPropertyChanged(nameof(TransientHelpFileExists));
            LoadHelpFileRelayCommand?.InvalidateCanExecuteAsync();
        }

        private void LoadHelpFile(object obj)
        {
            // Existence is checked again here because the file can disappear after the command was
            // enabled.
            if (!TransientHelpFileExists)
            {
                return;
            }

            var helpFileArgs =
                new DataMessageArgs<string>(TransientHelpFileName, LoggingLevel.Verbose, string.Empty);
            Messenger.Send(PlugInEssentialsMessageTypeDefines.HelpFileNameChanged, this, helpFileArgs);
        }

        private void HandleSelectHelpFile(object obj)
        {
            // Without a dialog service, the command returns without doing anything.
            var hostDialogService = HostDialogService?.Invoke();
            if (hostDialogService == null)
            {
                return;
            }

            // The dialog is awaited on a pool thread, so the command returns before the user
            // chooses. The name is also assigned on that thread, so its change notifications are
            // raised there.
            Task.Run(async () =>
            {
                var fileDialog = new FileDialog
                {
                    Multiselect = false,
                    CheckFileExists = true,
                    CheckPathExists = true,
                    Filter = "Help files (*.chm)|*.chm|All files (*.*)|*.*"
                };

                var dialogResult = await hostDialogService.ShowOpenFileDialogAsync(fileDialog);
                // Both Ok and Yes count as acceptance; any other result leaves the transient name
                // unchanged.
                if (dialogResult == DialogResult.Ok || dialogResult == DialogResult.Yes)
                {
                    TransientHelpFileName = fileDialog.FileName;
                }
            });
        }

        protected override void Resume()
        {
            base.Resume();
            // If the delegate is unset or returns null, the name the user last picked is kept.
            TransientHelpFileName = HelpFileName?.Invoke() ?? TransientHelpFileName;
        }
    }
}
