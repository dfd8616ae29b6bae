/*
 * Backs a backstage page that offers four CoDeSys commands, each identified by a fixed GUID, and a
 * picker for the CoDeSys installation. The constructor builds every command as a RelayCommand. It
 * reads the selected installation once into a version string and subscribes to the project manager
 * so that OptionsEnabled follows its CodesysIsDisabled flag. Each execute handler passes its GUID
 * and a localized progress message to the inherited ExecuteCoDeSysCommand. The four CoDeSys
 * commands share the inherited CanExecuteCoDeSysCommands predicate.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using Zallevia.CustomWindow.BackstageViewModels;
using Zallevia.ToolSuite.Core.Managers.CodeSys;
using Zallevia.ToolSuite.Core.Managers.Telemetry;
using Zallevia.ToolSuite.Properties;
using Zallevia.Theme.Infrastructure;
using Zallevia.ToolSuite.Core;

namespace Zallevia.ToolSuite.ViewModels.Backstage
{
    /// <summary>
    /// The base class receives the system instances and backstage view model, and supplies
    /// _systemInstances, ExecuteCoDeSysCommand and CanExecuteCoDeSysCommands.
    /// </summary>
    public class CoDeSysOptionsViewModel : CoDeSysBackstageViewModel
    {
        /// <summary>
        /// Each GUID is passed unchanged to the inherited ExecuteCoDeSysCommand by exactly one
        /// execute handler below.
        /// </summary>
        private static readonly Guid ProjectSettingsCommandGuid = new Guid("{F97DFCB1-28A0-4AF5-AC78-D20E8F17249A}");
        private static readonly Guid ProjectEnvironmentCommandGuid = new Guid("{A19FDA3A-9040-47BA-A191-9F80A46388A6}");
        private static readonly Guid DocumentCommandGuid = new Guid("{06AF8574-32BA-4EF2-A9FA-DA024E0A9311}");
        private static readonly Guid OptionsCommandGuid = new Guid("{3E80809E-1BBE-4F49-8667-74991E16FE82}");

        private bool _optionsEnabled;

        public CoDeSysOptionsViewModel(SystemInstances systemInstances, BackstageViewModel backstageViewModel)
            : base(systemInstances, backstageViewModel)
        {
            // Kept in a local so the SelectVersionCommand lambdas capture the manager instance
            // that exists at construction.
            var codesysManager = systemInstances.CodesysManager;

            ProjectSettingsCaption = Resources.Suite_CoDeSysProjectSettings;
            ProjectSettingsCommand = new RelayCommand(ExecuteProjectSettingsCommand, CanExecuteCoDeSysCommands);

            ProjectEnvironmentCaption = Resources.Suite_CoDeSysProjectEnvironment;
            ProjectEnvironmentCommand = new RelayCommand(ExecuteProjectEnvironmentCommand, CanExecuteCoDeSysCommands);

            DocumentCaption = Resources.Suite_CoDeSysDocument;
            DocumentCommand = new RelayCommand(ExecuteDocumentCommand, CanExecuteCoDeSysCommands);

            OptionsCaption = Resources.Suite_Options;
            // Seeds the initial state before any change notification can arrive.
            OptionsEnabled = !_systemInstances.ProjectManager.CodesysIsDisabled;
            OptionsCommand = new RelayCommand(ExecuteOptionsCommand, CanExecuteCoDeSysCommands);

            SelectVersionCaption = Resources.Suite_CODESYSVersion;
            // Each run searches the installations again and starts SelectInstallationAsync without
            // awaiting it. The command can run only while the options report that the selected
            // product code exists.
            SelectVersionCommand = new RelayCommand(obj => codesysManager.InstallationSelector.SelectInstallationAsync(codesysManager.SearchInstallations(), false), 
                o => codesysManager.Options.SelectedProductCodeExists);

            // Read once, so CurrentVersion and its get-only property do not change after another
            // installation is selected.
            var codesysInstallInfo = codesysManager.SelectedInstallInfo;

            //do not localize as this is product info
            var archstring = codesysInstallInfo.Is64Bit ? "x64" : "x86";

            // For example, DisplayVersion "3.5" on a 64-bit installation yields "3.5 (x64)".
            CurrentVersion = $"{codesysInstallInfo.DisplayVersion} ({archstring})";
            // Fixed at construction, because the property is get-only.
            SelectVersionVisibility = codesysManager.InstallationSelectorEnabled ? Visibility.Visible : Visibility.Collapsed;

            // If the project manager does not implement INotifyPropertyChanged, OptionsEnabled
            // keeps its constructor value for the life of this object.
            if (_systemInstances.ProjectManager is INotifyPropertyChanged notifyingProjectManager)
            {
                notifyingProjectManager.PropertyChanged += OnProjectManagerPropertyChanged;
            }
        }

        private void OnProjectManagerPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Matched by string literal, so renaming the project manager's property would silently
            // stop the updates.
            if (e.PropertyName == "CodesysIsDisabled")
            {
                // Options enabled is the inverse of the project manager's disabled flag and
                // changes only when that property is announced; its starting value is read at construction.
                OptionsEnabled = !_systemInstances.ProjectManager.CodesysIsDisabled;
            }
        }

        public ICommand ProjectSettingsCommand { get; }
        public ICommand ProjectEnvironmentCommand { get; }
        public ICommand DocumentCommand { get; }
        public ICommand OptionsCommand { get; }
        public ICommand SelectVersionCommand { get; }
        public Visibility SelectVersionVisibility { get; }

        public bool OptionsEnabled
        {
            get { return _optionsEnabled; }
            set
            {
                // The guard avoids raising PropertyChanged when the value has not changed.
                if (value == _optionsEnabled) return;
                _optionsEnabled = value;
                OnPropertyChanged(nameof(OptionsEnabled));
            }
        }

        public string ProjectSettingsCaption { get; }
        public string ProjectEnvironmentCaption { get; }
        public string DocumentCaption { get; }
        public string OptionsCaption { get; }

        public string SelectVersionCaption { get; }
        public string CurrentVersion { get; }

        private void ExecuteProjectSettingsCommand(object obj)
        {
            ExecuteCoDeSysCommand(ProjectSettingsCommandGuid, Resources.Suite_CoDeSysOpeningProjectSettings);
        }

        private void ExecuteProjectEnvironmentCommand(object obj)
        {
            ExecuteCoDeSysCommand(ProjectEnvironmentCommandGuid, Resources.Suite_CoDeSysOpeningProjectEnvironment);
        }

        private void ExecuteDocumentCommand(object obj)
        {
            ExecuteCoDeSysCommand(DocumentCommandGuid, Resources.Suite_CoDeSysOpeningDocument);
        }

        private void ExecuteOptionsCommand(object obj)
        {
            ExecuteCoDeSysCommand(OptionsCommandGuid, Resources.Suite_CoDeSysOpeningOptions);
        }
    }
}
