/*
 * Drives a dialog in which the user picks one installation from a list. Each record is wrapped
 * with the same unsupported-installation warning text, and the first supported entry is
 * preselected. Up, Down, Home and End commands move the selection through the array. OkCommand
 * sets OkPressed before asking the dialog to close, so a caller can tell a confirmed choice from a
 * dismissal. FireClosingRequired closes the dialog without setting OkPressed.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Zallevia.DialogService;
using Zallevia.ToolSuite.Core.Managers.CodeSys;
using Zallevia.Theme.Infrastructure;
using Zallevia.ToolSuite.Properties;

namespace Zallevia.ToolSuite.ViewModels
{
    public class InstallationSelectionViewModel : SDK.BindableBase
    {
        private readonly CustomDialogViewModel _dialog;
        private InstallInfoViewModel _selectedInstallation;
        private bool _dontShowAtStartup;

        public InstallationSelectionViewModel(CustomDialogViewModel dialog, CodesysInstallInfoSuite[] installInfos)
        {
            _dialog = dialog;

            this.InstallInfos = installInfos.Select(i => new InstallInfoViewModel(i) {UnsupportedWarning = Resources.Suite_UntestedCodesysInstallation}).ToArray();
            // Falls back to the first entry when none is supported. An empty array makes
            // InstallInfos[0] throw, so at least one installation must be passed in.
            this.SelectedInstallation = this.InstallInfos.FirstOrDefault(i => i.IsSupportedBySuite) ?? this.InstallInfos[0];

            this.OkCommand = new RelayCommand(o =>
            {
                this.OkPressed = true;
                _dialog.FireClosingRequired();
            });
            this.UpCommand = new RelayCommand(o =>
            {
                // IndexOf returns -1 when the selection is not in the array; the idx > 0 test then
                // fails and Up does nothing.
                var idx = Array.IndexOf(this.InstallInfos, this.SelectedInstallation);
                if (idx > 0)
                {
                    this.SelectedInstallation = this.InstallInfos[idx - 1];
                }
            });
            this.DownCommand = new RelayCommand(o =>
            {
                // With a selection outside the array, idx is -1, so Down selects entry 0. With
                // three entries, a selection at index 2 is already last and stays put.
                var idx = Array.IndexOf(this.InstallInfos, this.SelectedInstallation);
                if (idx < this.InstallInfos.Length - 1)
                {
                    this.SelectedInstallation = this.InstallInfos[idx + 1];
                }
            });
            this.HomeCommand = new RelayCommand(o =>
            {
                // The Length checks keep Home and End from indexing an empty array.
                if (this.InstallInfos.Length > 0)
                {
                    this.SelectedInstallation = this.InstallInfos[0];
                }
            });
            this.EndCommand = new RelayCommand(o =>
            {
                if (this.InstallInfos.Length > 0)
                {
                    this.SelectedInstallation = this.InstallInfos[this.InstallInfos.Length - 1];
                }
            });
        }

        public bool OkPressed { get; private set; }
        public InstallInfoViewModel[] InstallInfos { get; }
        public InstallInfoViewModel SelectedInstallation
        {
            get => _selectedInstallation;
            // SetProperty raises change notification, so the bound list follows selection changes
            // made by the commands.
            set => this.SetProperty(ref _selectedInstallation, value);
        }
        public ICommand OkCommand { get; }
        public ICommand UpCommand { get; }
        public ICommand DownCommand { get; }
        public ICommand HomeCommand { get; }
        public ICommand EndCommand { get; }

        public bool DontShowAtStartup
        {
            get => _dontShowAtStartup;
            set => this.SetProperty(ref _dontShowAtStartup, value);
        }
        /// <summary>
        /// Plain auto-properties that raise no change notification, so a value set after the view
        /// has bound is not shown.
        /// </summary>
        public Visibility DontShowAtStartupVisibility { get; set; }
        public string Description { get; set; }

        public void FireClosingRequired()
        {
            _dialog.FireClosingRequired();
        }

    }
}
