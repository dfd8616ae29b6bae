/*
 * Shared base for sidebar firmware item pages. It holds the system services, resolves the default
 * device job scheduler, and exposes the first of the given download helpers as the one whose
 * version, date and downloading state the page shows. The Status and StatusToolTip setters call
 * the virtual UpdateCommandButtonSettings only when the value actually changes, so subclasses can
 * refresh their button. Activation places the page in the function host and moves the focus to the
 * hero button.
 */
using System;
using Zallevia.Connection.Contract.Device.DeviceJob;
using Zallevia.DeviceServices.Model;
using Zallevia.DialogService;
using Zallevia.Suite.Design.ComponentDetails.ViewModels;
using Zallevia.Suite.Design.ComponentDetails.ViewModels.Functions;
using Zallevia.ToolSuite.AutomationIds;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.SDK.Threading;

namespace Zallevia.DeviceServices.View.ViewModels.SidebarFunctionViewModels.Firmware
{
    public class SidebarFirmwareItemViewModelBase : BaseListItemFunctionViewModel, IVersionedItem
    {
        protected SystemInstancesBase SystemInstances { get; }
        protected IDialogService DialogService { get; }
        protected IDeviceJobScheduler JobScheduler { get; }
        protected RescanDeviceHandler RescanHandler { get; }

        protected UIContext UIContext => _uiContext;
        /// <summary>
        /// Captures the context of the thread that constructs the page; subclasses use it to
        /// marshal events back onto that thread.
        /// </summary>
        private readonly UIContext _uiContext = UIContext.FromCurrentThread();
        string _statusToolTip;

        public SidebarFirmwareItemViewModelBase(IFunctionHost functionHost, IFunctionViewModel previousFunctionViewModel, FirmwareDownloadHelper[] firmwareDownloadHelpers, SystemInstancesBase systemInstances, IDialogService dialogService, RescanDeviceHandler rescanHandler) 
            : base(functionHost, previousFunctionViewModel, DeviceServiceAutomationIds.DeviceActionsFirmwareListId)
        {
            SystemInstances = systemInstances;
            DialogService = dialogService;
            // Null when the devices manager offers no job scheduler service.
            JobScheduler = systemInstances.DeviceServicesManager.DeviceJobSchedulerService?.GetDeviceJobScheduler(DeviceJobSchedulerId.Default);
            RescanHandler = rescanHandler;
            FirmwareDownloadHelpers = firmwareDownloadHelpers;
            // The array must hold at least one helper, because FirmwareDownloadHelper indexes
            // element 0 and an empty array throws here.
            Title = FirmwareDownloadHelper.FirmwareModel.Name;
        }

        public FirmwareDownloadHelper FirmwareDownloadHelper => FirmwareDownloadHelpers[0];
        public FirmwareDownloadHelper[] FirmwareDownloadHelpers { get; }
        /// <summary>
        /// The inverse of IsDownloading; the subclass raises change notifications for both
        /// properties when the helper's downloading state changes.
        /// </summary>
        public bool IsEnabled => !IsDownloading;

        public bool IsDownloading => FirmwareDownloadHelper.IsDownloadingOrTransferring;

        private FirmwareFileStatus _status;

        public FirmwareFileStatus Status
        {
            get => _status;
            set
            {
                // Assigning the current value raises no notification and leaves the button
                // unchanged.
                if (value == _status)
                    return;
                _status = value;
                OnPropertyChanged(nameof(Status));
                UpdateCommandButtonSettings();
            }
        }
        
        public string Version => FirmwareDownloadHelper.Version;
        public string SubTitle => FirmwareDownloadHelper.SubTitle;
        /// <summary>
        /// Only the calendar date is kept; the time of day is dropped.
        /// </summary>
        public DateTime VersionDate => FirmwareDownloadHelper.Date.Date;
                
        public string StatusToolTip
        {
            get => _statusToolTip;
            set
            {
                // The button is refreshed only when SetProperty reports an actual change.
                if (SetProperty(ref _statusToolTip, value))
                {
                    UpdateCommandButtonSettings();
                }
            }
        }

        public override void SetFocus()
        {
            _functionHost.InitFocusToHeroButton();
        }

        /// <summary>
        /// Does nothing in the base class; subclasses override it to pick and enable their command
        /// button.
        /// </summary>
        protected virtual void UpdateCommandButtonSettings()
        {
        }

        protected override void ActivateAction(object obj)
        {
            base.ActivateAction(obj);
            // The page puts itself into the function host before SetFocus moves the focus to the
            // hero button.
            _functionHost.SetContent(this, true);
            SetFocus();
        }
    }
}
