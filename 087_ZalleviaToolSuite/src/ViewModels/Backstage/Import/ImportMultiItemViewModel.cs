/*
 * Builds the Import entry of the backstage as a group of import sub-items and forwards clicks to
 * the sub-item the user has selected. The list is fixed except for the positioning-drives import,
 * which is added at the front only when the settings manager enables it. The first sub-item
 * becomes the primary one, and navigating to the group records a telemetry event before the base
 * navigation runs.
 */
using System.Linq;
using Zallevia.CustomWindow.BackstageViewModels;
using Zallevia.Shortcuts.Contract;
using Zallevia.Theme.Infrastructure;
using Zallevia.ToolSuite.AutomationIds;
using Zallevia.ToolSuite.Core.Managers.Settings;
using Zallevia.ToolSuite.Core.Managers.Telemetry;
using Zallevia.ToolSuite.Properties;
using Zallevia.ToolSuite.ViewModels.Backstage.Open;
using Zallevia.Theme.Icons;

namespace Zallevia.ToolSuite.ViewModels.Backstage.Import
{
    public class ImportMultiItemViewModel : MultiItemViewModel
    {
        private readonly SystemInstances _systemInstances;

        public ImportMultiItemViewModel(SystemInstances systemInstances, ProjectBackstageViewModel backstageViewModel)
        {
            _systemInstances = systemInstances;
            BackstageViewModel = backstageViewModel;
            UseAnimations = false;

            Caption = Resources.Suite_Import;
            AutomationId = BackstageAutomationIds.ImportId;
            Icon = ControlIcons.GetIcon("download2");

            SubItems = new System.Collections.ObjectModel.ObservableCollection<BackstageItemViewModel>();

            // When this flag is off, the primary item further down is the handling-guide online
            // import instead of the positioning-drives import.
            if (_systemInstances.SettingsManager.PositioningDrivesImportEnable)
            {
                SubItems.Add(new PositioningDrivesImportViewModel(systemInstances, backstageViewModel));
            }

            SubItems.Add(new HandlingGuideOnlineImportViewModel(systemInstances, backstageViewModel));
            SubItems.Add(new ElectricMotionSizingImportViewModel(systemInstances, backstageViewModel));
            SubItems.Add(new SystemConfiguratorImportViewModel(systemInstances, backstageViewModel));
            SubItems.Add(new OrderCodeImportViewModel(systemInstances, backstageViewModel));
            SubItems.Add(new DearchiveViewModel(systemInstances, backstageViewModel));

            // First() needs a non-empty list; the five sub-items added unconditionally above
            // guarantee that.
            PrimaryItem = SubItems.First();
            ClickCommand = new RelayCommand(ClickCommandExecuted);
        }

        private void ClickCommandExecuted(object obj)
        {
            // Does nothing when no sub-item is selected or the selected one has no click command.
            SelectedItem?.ClickCommand?.Execute(obj);
        }

        public override void OnNavigateToItem()
        {
            // The event is tracked before the base navigation runs.
            _systemInstances.TelemetryManager.TrackEvent(TelemetryNames.BackstageItemImport);
            base.OnNavigateToItem();
        }
    }
}
