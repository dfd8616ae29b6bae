/*
 * Builds the sidebar list of actions offered when several scanned devices are selected at once.
 * The list is filled only while it is empty and at least one of four availability checks passes:
 * adding to a project, a firmware list and an app-install list. It is cleared when every check
 * fails. The checks look at the devices wrapped by the shared list items, and run again each time
 * the function becomes active. The add-to-project action passes every selected device to a
 * caller-supplied delegate and ignores repeat clicks while that call is still running.
 */
using Zallevia.DeviceServices.View.Properties;
using Zallevia.DeviceServices.Model;
using Zallevia.DeviceServices.Model.MultiDevice.Apps;
using Zallevia.DeviceServices.View.ViewModels.DataGridScan;
using Zallevia.DeviceServices.View.ViewModels.SidebarFunctionViewModels.Apps;
using Zallevia.DeviceServices.View.ViewModels.SidebarFunctionViewModels.Firmware;
using Zallevia.DialogService;
using Zallevia.Suite.Design.ComponentDetails.ViewModels;
using Zallevia.Suite.Design.ComponentDetails.ViewModels.Functions;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.SDK.Threading;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Zallevia.ToolSuite.AutomationIds;

namespace Zallevia.DeviceServices.View.ViewModels.SidebarFunctionViewModels
{
    public class MainMultiDeviceFunctions : ListFunctionViewModel
    {
        /// <summary>
        /// The selected device items; this same list is handed on to the firmware and app child
        /// view models, so all of them work on one selection.
        /// </summary>
        private readonly List<ListItemDeviceViewModel> _devicesList;

        /// <summary>
        /// Read only when the add action runs, so assigning it after the constructor's first
        /// refresh still takes effect; a null value turns the action into a no-op.
        /// </summary>
        private readonly Func<IReadOnlyCollection<Device>, Task> _addDevicesToProjectAsync;

        private readonly SystemInstancesBase _systemInstancesBase;

        private readonly IDialogService _dialogService;

        private readonly RescanDeviceHandler _rescanHandler;

        /// <summary>
        /// Set for the duration of one add-to-project call so that further clicks return at once
        /// instead of starting overlapping calls.
        /// </summary>
        private bool _multiInvocationBlock;

        /// <summary>
        /// Captured when the object is constructed, so the object must be created on the UI thread
        /// for the dispatcher check in the refresh to marshal onto that thread.
        /// </summary>
        private readonly UIContext _uiContext = Zallevia.ToolSuite.SDK.Threading.UIContext.FromCurrentThread();

        public MainMultiDeviceFunctions(IFunctionHost functionHost, IFunctionViewModel previousFunctionViewModel, SystemInstancesBase systemInstancesBase, IDialogService dialogService,
            Func<IReadOnlyCollection<Device>, Task> addDevicesToProjectAsync, RescanDeviceHandler rescanHandler, List<ListItemDeviceViewModel> devicesList) : base(functionHost, previousFunctionViewModel, Resources.Suite_DeviceServicesView_ActionsActions, "23455")
        {
            _systemInstancesBase = systemInstancesBase;
            _dialogService = dialogService;
            _rescanHandler = rescanHandler;
            _devicesList = devicesList;

            RefreshFunctionList();

            _addDevicesToProjectAsync = addDevicesToProjectAsync;
        }

        private void RefreshFunctionList()
        {
            // Items is bound to the UI, so calls from other threads are re-run synchronously on
            // the captured dispatcher and the original call returns.
            if (!_uiContext.Dispatcher.CheckAccess())
            {
                _uiContext.Dispatcher.Invoke(RefreshFunctionList);
                return;
            }

            // A null or empty selection leaves the current items untouched.
            if (_devicesList?.Count > 0)
            {
                if (IsMultiFirmwareDownloadAvailable() || IsAddMultiDevicesAvailable() || IsMultiAppInstallAvailable() || IsAllowedDifferentTypes())
                {
                    // Items are built only once; while any remain, later refreshes neither rebuild
                    // nor reorder them, even if which checks pass has changed.
                    if (Items.Count == 0)
                    {
                        AddItem(new ActionFunctionViewModel(_functionHost, Resources.Suite_DeviceServicesView_AddDeviceToProject, () =>
                        {
                            // The returned task is not awaited here; its exceptions go through
                            // ApplyExceptionHandler.
                            AddIDeviceToProjectActionAsync().ApplyExceptionHandler();
                        }, this, DeviceServiceAutomationIds.DeviceActionsAddToProjectId));

                        // The firmware list is offered for one common device type, or when every
                        // device allows multiples even if their types differ.
                        if (IsMultiFirmwareDownloadAvailable() || IsAllowedDifferentTypes())
                        {
                            AddItem(new SidebarFirmwareListViewModel(_functionHost, this, _systemInstancesBase, _dialogService, new Guid("d8898fe0-ae63-42f2-8bf2-d3c4f7fc01a1"), _rescanHandler, _devicesList));
                        }

                        if (IsMultiAppInstallAvailable())
                        {
                            AddItem(new SidebarAppsListViewModel(_functionHost, this, _systemInstancesBase, _dialogService, new Guid("7ED68DE5-9828-44EA-89F8-316456240759"), _rescanHandler, _devicesList, null));
                        }
                    }
                }
                else
                {
                    // No multi-device action applies, so existing entries are removed; after that,
                    // a later passing refresh rebuilds the list from scratch.
                    if (Items.Count != 0)
                    {
                        ClearItems();
                    }
                }
            }
        }

        protected override void IsActiveChanged()
        {
            base.IsActiveChanged();

            // Re-evaluate on activation, because the selection or device state may have changed
            // while the function was hidden.
            if (IsActive)
            {
                RefreshFunctionList();
            }
        }

        private bool IsMultiFirmwareDownloadAvailable()
        {
            var devices = _devicesList.Select(d => d.Device).ToArray();
            // Only top-level devices qualify. For example, two devices of the same type that both
            // expose an update function give one distinct type, so the result is true; if either
            // has a parent, the result is false.
            if (devices.All(d => d.Parent == null))
            {
                int equalCount = devices.Select(d => d.DeviceType).Distinct().Count();
                return equalCount == 1 && devices.All(d => d.UpdateFirmwareFunction != null);
            }

            return false;
        }

        private bool IsMultiAppInstallAvailable()
        {
            var devices = _devicesList.Select(d => d.Device).ToArray();

            if (devices.All(d => d.Parent == null))
            {
                int equalCount = devices.Select(d => d.DeviceType).Distinct().Count();
                return equalCount == 1 && devices.All(d => d.InstallAppFunction != null);
            }

            return false;
        }

        private bool IsAddMultiDevicesAvailable()
        {
            var devices = _devicesList.Select(d => d.Device).ToArray();
            // True when every device has the same parent as the first one, including the case
            // where none of them has a parent.
            return devices.All(d => d.Parent == devices.FirstOrDefault()?.Parent);
        }

        private async Task AddIDeviceToProjectActionAsync()
        {
            if (_multiInvocationBlock)
            {
                return;
            }

            _multiInvocationBlock = true;
            try
            {
                if (_addDevicesToProjectAsync != null)
                {
                    await _addDevicesToProjectAsync(_devicesList.Select(d => d.Device).ToArray());
                }
            }
            finally
            {
                // Reset in finally so that a failing delegate does not block the action for good.
                _multiInvocationBlock = false;
            }
        }

        private bool IsMatchingDeviceTypes(IEnumerable<Device> devices)
        {
            // True only when every device has IsAllowMultiple set.
            return devices.All(d => d.IsAllowMultiple.Equals(true));
        }

        private bool IsAllowedDifferentTypes()
        {
            var devices = _devicesList.Select(d => d.Device).ToList();
            return IsMatchingDeviceTypes(devices);
        }
    }
}
