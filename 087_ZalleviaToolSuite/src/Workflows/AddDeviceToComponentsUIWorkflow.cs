/*
 * Adds user-interface steps to the base add-device workflow. MainExecuteAsync runs the base
 * workflow between two snapshots of the topology designer's components, then aligns and selects
 * whatever appeared. The scan override asks for confirmation and scans the new component for
 * devices. It then gives each scanned device without a product a match, automatically when one
 * product fits or through a chooser dialog when several do, and adds the valid devices through a
 * second workflow. Summary sentences are appended to the caller's msgBuilder rather than shown
 * here.
 */
using Zallevia.DeviceServices.Model;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.Core.DeviceServices;
using Zallevia.ToolSuite.Core.Workflows;
using Zallevia.ToolSuite.Managers.Selection;
using Zallevia.ToolSuite.TopologyEditor.ViewModels;
using Zallevia.ToolSuite.ViewModels.SuiteWorkspace;
using Zallevia.ToolSuite.Views.SuiteWorkspace;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;

namespace Zallevia.ToolSuite.Workflows
{
    /// <summary>
    /// The add device to components ui workflow.
    /// </summary>
    internal class AddDeviceToComponentsUIWorkflow : AddDeviceToComponentsWorkflow
    {
        /// <summary>
        /// Hides the base property with the concrete type by casting, so the constructor's
        /// SystemInstances argument must be of this type for the cast to succeed.
        /// </summary>
        protected SystemInstances SystemInstances => (SystemInstances)base.SystemInstances;

        /// <summary>
        /// Initializes a new instance of the <see cref="AddDeviceToComponentsUIWorkflow" /> class.
        /// </summary>
        /// <param name="systemInstances">The system instances.</param>
        /// <param name="device">The device.</param>
        /// <param name="isPositionSetIntentionally">if set to <c>true</c> the position is set.</param>
        /// <param name="importPoint">The import point.</param>
        public AddDeviceToComponentsUIWorkflow(SystemInstances systemInstances, Device device, bool isPositionSetIntentionally, Point? importPoint)
            : base(systemInstances, device, isPositionSetIntentionally, importPoint, null, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AddDeviceToComponentsUIWorkflow" /> class.
        /// </summary>
        /// <param name="systemInstances">The system instances.</param>
        /// <param name="device">The device.</param>
        /// <param name="isPositionSetIntentionally">if set to <c>true</c> the position is set.</param>
        /// <param name="importPoint">The import point.</param>
        /// <param name="rescanDeviceHandler">The optional handler to rescan a device</param>
        /// <param name="showImportTopologyMessageDialog">The function to show the import topology message dialog</param>
        public AddDeviceToComponentsUIWorkflow(SystemInstances systemInstances, Device device, bool isPositionSetIntentionally, Point? importPoint, RescanSubDeviceHandler rescanDeviceHandler, Func<Task<bool>> showImportTopologyMessageDialog)
            : base(systemInstances, device, isPositionSetIntentionally, importPoint, rescanDeviceHandler, showImportTopologyMessageDialog)
        {
        }

        protected override async Task<bool> MainExecuteAsync(CancellationToken ct)
        {
            // The snapshot is taken before the base run so that the later Except can isolate the
            // components it created.
            var devicesBefore = SystemInstances.MainNavigator.WorkSpaceViewModel.TopologyDesigner.Items.OfType<TopologyComponentViewModel>().ToList();

            bool result = await base.MainExecuteAsync(ct);

            // Waits one second before the second snapshot; cancelling ct ends the wait with an
            // exception, so nothing after it runs.
            await Task.Delay(1000, ct);
            

            var devicesAfter = SystemInstances.MainNavigator.WorkSpaceViewModel.TopologyDesigner.Items.OfType<TopologyComponentViewModel>().ToList();
            // Except keeps only components in the after list that the before list does not
            // contain, using their equality; for example, 3 before and 5 after leaves the 2 new
            // ones.
            var changedDevices = devicesAfter.Except(devicesBefore).ToList();

            // Only the new components are aligned; the full after list is passed as the set of
            // items they are placed among.
            await SystemInstances.MainNavigator.WorkSpaceViewModel.TopologyDesigner.Usher.AutoAlignComponentsAsync(changedDevices, devicesAfter.Cast<SelectableTopologyItemViewModelBase>().ToList());

            // The new components become the current selection, with this workflow as the source.
            SelectionManager.Instance.SelectItems(this, changedDevices);
            return result;
        }

        protected override async Task ChooseCodesysDevice(bool isPositionSetIntentionally, SuiteComponent newComponent, Point? importPoint, System.Text.StringBuilder msgBuilder)
        {
            // Unescape turns escape sequences stored in the resource text, such as \n, into real
            // characters before display; any answer other than OK ends the method without scanning
            // or appending a message.
            bool confirmed = await MessageHandler.ShowMessageAsync(System.Text.RegularExpressions.Regex.Unescape(Properties.Resources.Suite_ScanAddEtherCATDevicesText), Properties.Resources.Suite_ScanAddEtherCATDevices, SDK.Workflows.SeverityLevel.Info, SDK.Workflows.MessageOptions.OkCancel) == SDK.Workflows.MessageOption.Ok;
            if (!confirmed)
                return;

            await ProgressHandler.UpdateProgressAsync(Properties.Resources.Suite_ScanningAndAddingEtherCATDevices);

            // The dummy function and host instances fill the constructor's required slots; the
            // scan itself targets newComponent.
            var cdlVm = new CoDeSysScanlistViewModel(SystemInstances, DummyFunctionViewModel.Instance, DummyScanFunctionHost.Instance, true);
            await cdlVm.ScanAsync(newComponent);
            var scannedDevices = cdlVm.Devices.OfType<CoDeSysScanlistViewModel.CdsScannedDeviceItem>().ToArray();
            // Devices whose product dialog closed without OK; they are excluded from the
            // unknown-device list and reported separately.
            var skippedDevices = new List<CoDeSysScanlistViewModel.CdsScannedDeviceItem>();
            List<string> assignedDevices = new List<string>();
            foreach (var device in scannedDevices)
            {
                var wrappedDevice = device.Device;
                // Devices that already have a product are left as they are.
                if (wrappedDevice.ChosenProduct == null)
                {
                    var matchingProducts = wrappedDevice.GetMatchingProducts();
                    // Exactly one match is assigned silently and named in the summary; no match
                    // leaves the device unchanged here.
                    if (matchingProducts.Count == 1)
                    {
                        assignedDevices.Add("'" + device.Device.DeviceName + "'");
                        wrappedDevice.ChosenProduct = matchingProducts[0];
                    }
                    else if (matchingProducts.Count > 1)
                    {
                        // Captured by both commands, so it holds the last button pressed; closing
                        // the dialog any other way leaves it false and counts as a skip.
                        bool okPressed = false;

                        var productChooserVm = new ScanCodesysScanListProductChooserViewModel(matchingProducts, wrappedDevice, SystemInstances, DummyFunctionViewModel.Instance, DummyScanFunctionHost.Instance);
                        // Preselects the first entry, which exists because this branch needs more
                        // than one match.
                        productChooserVm.SelectedItem = productChooserVm.Devices[0];

                        var dialog = new DialogService.CustomDialogViewModel()
                        {
                            Caption = Properties.Resources.Suite_DeviceCouldNotBeDetermined,
                        };

                        productChooserVm.OkCommand = new Theme.Infrastructure.RelayCommand(obj =>
                        {
                            okPressed = true;
                            dialog.FireClosingRequired();
                        });
                        productChooserVm.SkipCommand = new Theme.Infrastructure.RelayCommand(obj =>
                        {
                            okPressed = false;
                            dialog.FireClosingRequired();
                        });

                        dialog.Content = new ScanCodesysScanlistProductChooserDialog
                        {
                            DataContext = productChooserVm,
                        };

                        // Awaiting the dialog blocks the loop, so devices are resolved one at a
                        // time in scan order.
                        await SystemInstances.DialogService.ShowCustomDialogAsync(dialog);
                        // OK with no selection leaves the device neither assigned nor skipped.
                        if (okPressed)
                        {
                            SuiteCatalogItem selectedDevice = productChooserVm.SelectedItem?.Device;
                            if (selectedDevice != null)
                            {
                                wrappedDevice.ChosenProduct = selectedDevice;
                            }
                        }
                        else
                        {
                            skippedDevices.Add(device);
                        }
                    }
                }
            }

            if (assignedDevices.Count > 0)
            {
                msgBuilder.Append(System.Text.RegularExpressions.Regex.Unescape(string.Format(Properties.Resources.Suite_EtherCATDeviceHasBeenAssociatedWithProduct, string.Join(",", assignedDevices.ToArray())))).Append("\n\n");
            }
            // Validity is read after the loop, so products chosen above count; a device that is
            // invalid and not skipped is reported as unknown.
            var invalidDevices = scannedDevices.Where(d => !skippedDevices.Contains(d) && !d.IsValid).ToArray();
            var validDevices = scannedDevices.Where(d => d.IsValid).ToArray();
            // With no scanned devices, only the not-found message is appended, without the
            // trailing blank lines the other sections add.
            if (scannedDevices.Length > 0)
            {
                if (validDevices.Length > 0)
                {
                    var devices = validDevices.Select(d => d.Device).ToArray();
                    // Runs to completion with CancellationToken.None, so cancelling this workflow
                    // does not stop the adding.
                    await new AddCodesysDevicesToProjectsWorkflow(SystemInstances.ProjectManager.CurrentToolSuiteProject, SystemInstances.ComponentManager, SystemInstances.SettingsManager, SystemInstances.DataModelRunner, devices, isPositionSetIntentionally, importPoint).ExecuteAsync(CancellationToken.None);
                }
                if (invalidDevices.Length > 0)
                {
                    // Unknown devices are listed by their inner device type name rather than their
                    // device name, each in single quotes and joined by commas.
                    msgBuilder.Append(System.Text.RegularExpressions.Regex.Unescape(string.Format(Properties.Resources.Suite_UnknownEtherCATDeviceCouldNotBeAdded, string.Join(",", invalidDevices.Select(d => "'" + d.Device.InnerDevice.DeviceTypeName + "'").ToArray())))).Append("\n\n");
                }
                if (skippedDevices.Count > 0)
                {
                    // Skipped devices are listed the same way as unknown ones, in their own
                    // section after it.
                    msgBuilder.Append(System.Text.RegularExpressions.Regex.Unescape(string.Format(Properties.Resources.Suite_SkippedDevices, string.Join(",", skippedDevices.Select(d => "'" + d.Device.InnerDevice.DeviceTypeName + "'").ToArray())))).Append("\n\n");
                }
            }
            else
            {
                msgBuilder.Append(System.Text.RegularExpressions.Regex.Unescape(Properties.Resources.Suite_NoEtherCATDevicesFound));
            }
        }
    }
}
