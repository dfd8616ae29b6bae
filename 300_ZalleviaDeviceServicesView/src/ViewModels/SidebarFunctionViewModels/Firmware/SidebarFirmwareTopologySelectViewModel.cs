/*
 * Sidebar entry for the firmware topology update of one device row. The constructor rejects a
 * missing dialog service or row, stores the shared services and sets up a secondary button whose
 * command only shows an information dialog. On the first activation, IsActiveChanged calls
 * Initialize, which replaces the items with a single SidebarFirmwareTopologyListViewModel.
 * Activating shows this view model in the host and gives it focus.
 */
using Zallevia.DialogService;
using Zallevia.Suite.Design.ComponentDetails.ViewModels;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Core.Properties;
using Zallevia.DeviceServices.Model;
using Zallevia.DeviceServices.View.ViewModels.DataGridScan;
using Zallevia.DeviceServices.View.Views.DataGridScan;
using Zallevia.Suite.Design.ComponentDetails.ViewModels.Functions;
using System;
using ToolSuiteResources = Zallevia.DeviceServices.View.Properties.Resources;
using Zallevia.Theme.Infrastructure;
using Zallevia.ToolSuite.AutomationIds;

namespace Zallevia.DeviceServices.View.ViewModels.SidebarFunctionViewModels.Firmware
{
    public class SidebarFirmwareTopologySelectViewModel : ListFunctionViewModel
    {
        private static readonly Log Log = new Log("SidebarFirmwareListViewModel");
        private readonly IDialogService _dialogService;
        private readonly SystemInstancesBase _systemInstances;
        private readonly RescanDeviceHandler _rescanHandler;
        private readonly ListItemDeviceViewModel _itemViewModel;

        public SidebarFirmwareTopologySelectViewModel(IFunctionHost host, IFunctionViewModel previousFunctionViewModel, SystemInstancesBase systemInstances,
            IDialogService dialogService, RescanDeviceHandler rescanHandler, ListItemDeviceViewModel itemViewModel)
            : base(host, previousFunctionViewModel, Zallevia.ToolSuite.Core.Properties.Resources.SuiteCore_FirmwareTopologyUpdate, DeviceServiceAutomationIds.DeviceActionsFirmwareTopologyId)
        {
            // Each missing required argument is logged as fatal before the throw; systemInstances
            // and rescanHandler are stored without a check.
            if (dialogService == null)
            {
                Log.Fatal(() => "DocumentListViewModel- Parameter missing: dialogService.");
                throw new ArgumentNullException(nameof(dialogService));
            }

            if (itemViewModel == null)
            {
                Log.Fatal(() => "DocumentListViewModel- Parameter missing: itemViewModel.");
                throw new ArgumentNullException(nameof(itemViewModel));
            }

            InitialSelection = true;
            _systemInstances = systemInstances;
            _dialogService = dialogService;
            _rescanHandler = rescanHandler;
            _itemViewModel = itemViewModel;

            CommandButtonSettings = new CommandButtonSettings
            {
                Title = ToolSuiteResources.Suite_DeviceServicesView_LocalFiles,
                IsEnabled = true,
                IsVisible = true,
                IsHeroStyle = false,
                ActivateCommand = new RelayCommand(ExecuteLocalFiles),
                AutomationId = DeviceServiceAutomationIds.DeviceActionsFirmwareLocalFilesButtonId
            };
            // Set here and not changed anywhere else in this class.
            Enabled = true;
        }

        private void ExecuteLocalFiles(object obj)
        {
            // Shows an information dialog with an empty message, the literal title and an OK
            // button; the task is not awaited.
            _dialogService.ShowMessageDialogAsync(string.Empty, "Coming soon", DialogIcon.Information, DialogButtons.Ok);
        }

        public bool Enabled { get; private set; }

        #region Initialize
        public void Initialize()
        {
            // Clearing first keeps a repeated call from adding a second child list.
            ClearItems();
            // The child gets this view model's previous function as its own previous function, not
            // this view model.
            Items.Add(new SidebarFirmwareTopologyListViewModel(_functionHost, PreviousFunctionViewModel, _systemInstances, _dialogService, _rescanHandler, _itemViewModel));
        }
        #endregion

        #region Overrides

        protected override void ActivateAction(object o)
        {
            base.ActivateAction(o);
            // Places this view model in the host's content area before moving focus to it.
            _functionHost.SetContent(this, true);
            SetFocus();
        }
        #endregion
        #region PropertyChanged

        protected override void IsActiveChanged()
        {
            // The child list is created lazily on first activation, before the base handling runs.
            if (IsActive && !Initialized)
            {
                Initialize();
            }
            base.IsActiveChanged();
        }
        #endregion
    }
}
