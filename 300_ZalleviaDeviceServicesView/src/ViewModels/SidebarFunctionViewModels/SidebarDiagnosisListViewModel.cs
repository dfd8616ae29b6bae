/*
 * Shows a device's diagnostic notifications as a filterable sidebar list. Activating the function
 * fetches the notifications from the device's IDeviceDiagnosis function, reverses them and caches
 * the array in _notifications. LoadDiagnosisList then builds one SidebarDiagnosisViewModel per
 * notification whose type passes the Info, Warning and Error toggles. Toggling a filter rebuilds
 * the list from that cached array without asking the device again. The toolbar buttons export the
 * whole cache, clear the device memory after a confirmation, or reload. Selected rows can be
 * copied to the clipboard as CSV lines or saved to a file.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using Zallevia.Connection.Contract.Device;
using Zallevia.DeviceServices.View.ViewModels.DataGridScan;
using Zallevia.DialogService;
using Zallevia.Suite.Design.ComponentDetails.ViewModels;
using Zallevia.Suite.Design.ComponentDetails.ViewModels.Functions;
using Zallevia.Theme.Icons;
using Zallevia.Theme.Infrastructure;
using Zallevia.ToolSuite.AutomationIds;
using Zallevia.DeviceServices.Model;
using Zallevia.DeviceServices.View.Properties;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Core.Extension;
using Zallevia.ToolSuite.Core.Helpers;
using Zallevia.ToolSuite.Core.Workflows.DeviceServices;
using Zallevia.ToolSuite.SDK.Clipboard;
using Zallevia.ToolSuite.SDK.Threading;
using log4net;
using Zallevia.Connection.Contract.Device.DeviceFunctions;

namespace Zallevia.DeviceServices.View.ViewModels.SidebarFunctionViewModels
{
    public class SidebarDiagnosisListViewModel : ListFunctionViewModel, IHaveAdditionalCommand
    {
        /// <summary>
        /// A single static logger shared by all instances, so every message carries the class name
        /// as its prefix.
        /// </summary>
        private static readonly ILog _log = LogManager.GetLogger("SidebarDiagnosisListViewModel");
        private readonly IDialogService _dialogService;
        private readonly Device _device;
        private bool _showInfo;
        private bool _showWarning;
        private bool _showError;
        /// <summary>
        /// Holds the last array fetched from the device, already reversed. It stays null until the
        /// first load succeeds, and LoadDiagnosisList does nothing while it is null.
        /// </summary>
        private DeviceNotification[] _notifications;

        public bool ShowInfo
        {
            get => _showInfo;
            set
            {
                SetProperty(ref _showInfo, value);
            }
        }

        public bool ShowWarning
        {
            get => _showWarning;
            set
            {
                SetProperty(ref _showWarning, value);
            }
        }

        public bool ShowError
        {
            get => _showError;
            set
            {
                SetProperty(ref _showError, value);
            }
        }

        /// <summary>
        /// Recomputed on every access as a new list in Items order. The cast holds because
        /// LoadDiagnosisList only ever adds SidebarDiagnosisViewModel items.
        /// </summary>
        public List<BaseListItemFunctionViewModel> SelectedNotifications =>
            Items.Where(x => ((SidebarDiagnosisViewModel)x).IsSelected).ToList();

        /// <summary>
        /// Holds the three toolbar buttons built in the constructor: export all, clear and reload.
        /// </summary>
        public IList<CommandButtonSettingsBase> AdditionalCommands { get; }
        public bool Enabled { get; }
        public event EventHandler<AdditionalCommandsChangedEventArgs> AdditionalCommandsChanged;
        public event EventHandler<EnabledChangedEventArgs> AdditionalCommandEnabledChanged;

        public RelayCommand InfoClick { get; set; }
        public RelayCommand WarningClick { get; set; }
        public RelayCommand ErrorClick { get; set; }
        public RelayCommand ClearClick { get; set; }
        public RelayCommand CopyToClipboardCommand { get; set; }
        public RelayCommand SaveSelectedDiagnosisCommand { get; set; }
        public RelayCommand SaveDiagnosisCommand { get; set; }

        public SidebarDiagnosisListViewModel(IFunctionHost functionHost, IFunctionViewModel previousFunctionViewModel,
            SystemInstancesBase systemInstances, IDialogService dialogService, Device device) :
            base(functionHost, previousFunctionViewModel, Resources.Suite_DeviceServicesView_ActionsDiagnosis, DeviceServiceAutomationIds.DeviceActionsDiagnosisId)
        {
            if (_log.IsDebugEnabled)
            {
                _log.Debug("SidebarDiagnosisListViewModel - Entered constructor.");
            }

            // The base constructor has already run with these arguments before these checks. Each
            // missing dependency is logged at Fatal level and then rejected with
            // ArgumentNullException.
            if (functionHost == null)
            {
                if (_log.IsFatalEnabled)
                {
                    _log.Fatal("SidebarDiagnosisListViewModel - Parameter missing: functionHost.");
                }
                throw new ArgumentNullException("functionHost");
            }

            if (systemInstances == null)
            {
                if (_log.IsFatalEnabled)
                {
                    _log.Fatal("SidebarDiagnosisListViewModel- Parameter missing: systemInstances.");
                }
                throw new ArgumentNullException("systemInstances");
            }

            if (device == null)
            {
                if (_log.IsFatalEnabled)
                {
                    _log.Fatal("SidebarDiagnosisListViewModel - Parameter missing: device.");
                }
                throw new ArgumentNullException("device");
            }

            if (dialogService == null)
            {
                if (_log.IsFatalEnabled)
                {
                    _log.Fatal("SidebarDiagnosisListViewModel - Parameter missing: dialogService.");
                }

                throw new ArgumentNullException("dialogService");
            }

            _dialogService = dialogService;
            _device = device;
            InitialSelection = true;
            // All three filters start on, so the first load lists every Info, Warning and Error
            // notification.
            ShowInfo = true;
            ShowWarning = true;
            ShowError = true;
            InfoClick = new RelayCommand(InfoClicked);
            WarningClick = new RelayCommand(WarningClicked);
            ErrorClick = new RelayCommand(ErrorClicked);
            // The command does not await the delete flow. It hands the returned task to
            // ApplyExceptionHandler, as the clear toolbar button below also does.
            ClearClick = new RelayCommand(o => DeleteDiagnosisBufferAsync().ApplyExceptionHandler());
            CopyToClipboardCommand = new RelayCommand(CopyToClipboard);
            SaveSelectedDiagnosisCommand = new RelayCommand(SaveSelectedDiagnosisAs);
            Enabled = true;

            AdditionalCommands = new ObservableCollection<CommandButtonSettingsBase>
            {
                new CommandButtonSettings
                {
                    IsEnabled = true,
                    ToolTip = Resources.Suite_DeviceServicesView_ToolTipExportAll,
                    IsVisible = true,
                    AutomationId = DeviceServiceAutomationIds.DeviceActionsDiagnosisExportAllId,
                    Title = ControlIcons.GetIcon("file-upload"),
                    ActivateCommand = SaveDiagnosisCommand = new RelayCommand(SaveDiagnosisAs)
                },new CommandButtonSettings
                {
                    IsEnabled = true,
                    ToolTip = Resources.Suite_DeviceServicesView_ToolTipClearDiagnosis,
                    IsVisible = true,
                    AutomationId = DeviceServiceAutomationIds.DeviceActionsDiagnosisClearId,
                    Title = ControlIcons.GetIcon("bin"),
                    ActivateCommand = new RelayCommand(o=>DeleteDiagnosisBufferAsync().ApplyExceptionHandler())
                }, new CommandButtonSettings
                {
                    IsEnabled = true,
                    ToolTip = Resources.Suite_DeviceServicesView_RefreshList,
                    IsVisible = true,
                    AutomationId = DeviceServiceAutomationIds.DeviceActionsDiagnosisReloadId,
                    Title = ControlIcons.GetIcon("loop3"),
                    ActivateCommand = new RelayCommand(o => LoadDiagnosisDataAsync().ApplyExceptionHandler())
                }
            };
        }

        /// <summary>
        /// Awaits the device, reverses the result in place, caches it and rebuilds the list. Any
        /// exception is logged with the device name and swallowed, so the caller always completes
        /// normally.
        /// </summary>
        private async Task LoadDiagnosisDataAsync()
        {
            try
            {
                _notifications = await _device.GetDeviceFunction<IDeviceDiagnosis>().GetDeviceNotificationsAsync(new Progress<int>());
                // Reverses in place, so a device order of [A, B, C] is cached as [C, B, A].
                // Export-all therefore writes the reversed order too.
                Array.Reverse((Array)_notifications);
                LoadDiagnosisList();
            }
            catch (Exception exception)
            {
                _log.Error("SidebarDiagnosisListViewModel - Loading Diagnosis of " + _device.Name + " failed", exception);
            }
        }

        /// <summary>
        /// Rebuilds Items from the cache. New row view models are created each time, so IsSelected
        /// starts false on every row and earlier selections are lost. A notification type other
        /// than Info, Warning or Error matches no case and is never listed.
        /// </summary>
        private void LoadDiagnosisList()
        {
            if (_notifications == null)
            {
                return;
            }

            Items.Clear();
            foreach (var deviceNotification in _notifications)
            {
                switch (deviceNotification.NotificationType)
                {
                    case NotificationType.Info:
                        if (ShowInfo)
                            AddItem(new SidebarDiagnosisViewModel(_functionHost, this, deviceNotification));
                        break;
                    case NotificationType.Warning:
                        if (ShowWarning)
                            AddItem(new SidebarDiagnosisViewModel(_functionHost, this, deviceNotification));
                        break; ;
                    case NotificationType.Error:
                        if (ShowError)
                            AddItem(new SidebarDiagnosisViewModel(_functionHost, this, deviceNotification));
                        break;
                }
            }
        }

        public async Task DeleteDiagnosisBufferAsync()
        {
            // Only a Yes answer continues. The dialog returns an int, which is compared with
            // DialogResult.Yes cast to int.
            if (await _dialogService.ShowMessageDialogAsync(Resources.Suite_DeviceServicesView_DeleteQuestion, Resources.Suite_DeviceServicesView_ActionsDiagnosis,
                    DialogIcon.Question, Zallevia.DialogService.DialogButtons.YesNo) == (int)DialogResult.Yes)
            {
                // Clears the device memory first, then reloads so the list shows the emptied
                // buffer. If the delete throws, the reload is skipped and the exception reaches
                // the caller's task.
                await _device.GetDeviceFunction<IDeviceDiagnosis>().DeleteDiagnosisMemoryAsync();
                await LoadDiagnosisDataAsync();
            }
        }

        /// <summary>
        /// Each toggle handler flips its flag and rebuilds from the cache. For example, ShowInfo
        /// going from true to false removes the Info rows at once without a device call.
        /// </summary>
        public void InfoClicked(object obj)
        {
            ShowInfo = !ShowInfo;
            LoadDiagnosisList();
        }

        public void WarningClicked(object obj)
        {
            ShowWarning = !ShowWarning;
            LoadDiagnosisList();
        }

        public void ErrorClicked(object obj)
        {
            ShowError = !ShowError;
            LoadDiagnosisList();
        }
        public void SaveDiagnosisAs(object o)
        {
            // Exports the whole cached array in its reversed order, including notifications the
            // filters hide. The file name is the device name plus "_diag.csv", so a device named
            // Drive1 gives Drive1_diag.csv.
            new DiagnosisToFileWorkflow(_notifications, _device.Name + "_diag.csv").ExecuteAsync().ApplyExceptionHandler();
        }
        public void SaveSelectedDiagnosisAs(object o)
        {
            // Collects the underlying notifications of the selected rows in list order. Rows
            // hidden by a filter are not in Items, so they can never be part of this export.
            var devices = new List<DeviceNotification>();
            foreach (var item in SelectedNotifications)
            {
                var device = ((SidebarDiagnosisViewModel)item).DeviceNotification;
                devices.Add(device);
            }
            new DiagnosisToFileWorkflow(devices, _device.Name + "_diag.csv").ExecuteAsync().ApplyExceptionHandler();
        }
        public void CopyToClipboard(object o)
        {
            var result = "";
            foreach (var item in SelectedNotifications)
            {
                var device = ((SidebarDiagnosisViewModel)item).DeviceNotification;

                // Each selected notification becomes one CSV line ending in "\n". With no
                // selection, an empty string is copied.
                result += device.NotificationToCsvString() + "\n";
            }
            var cpy = new ClipboardManager();
            cpy.CopyToClipboard(result, DataFormats.Text);
        }

        /// <summary>
        /// Runs the base activation first and then starts the device load without awaiting it.
        /// </summary>
        protected override void ActivateAction(object o)
        {
            base.ActivateAction(o);
            ActivateActionAsync().ApplyExceptionHandler();
        }

        private async Task ActivateActionAsync()
        {
            // Starts the fetch before SetContent, so the page is shown while the device is still
            // answering. LoadDiagnosisDataAsync swallows its own errors, so SetFocus runs after
            // the load whether or not it succeeded.
            var loadFromDevice = LoadDiagnosisDataAsync();
            _functionHost.SetContent(this, true);
            await loadFromDevice;

            SetFocus();
        }

        /// <summary>
        /// Sends focus to the host's back button rather than to any element of the list.
        /// </summary>
        public override void SetFocus()
        {
            _functionHost.FocusToBackButton();
        }
    }
}
