/*
 * Adds designer and dialog steps to device import. The main run snapshots the topology designer's
 * components and lets the base import run. After a short wait it treats the components that
 * appeared as the new set, aligns them against all current components and selects them. When the
 * base import calls for a device choice, the override asks the user to confirm a scan and scans
 * the new component. It then resolves each scanned device's product, automatically or through a
 * chooser dialog. Valid devices go to a follow-up workflow, and names of devices not imported are
 * recorded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;
using Zallevia.DialogService;
using Zallevia.DeviceServices.Model;
using Zallevia.Theme.Infrastructure;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.Core.Workflows;
using Zallevia.ToolSuite.Managers.Selection;
using Zallevia.ToolSuite.SDK.Workflows;
using Zallevia.ToolSuite.TopologyEditor.ViewModels;
using Zallevia.ToolSuite.ViewModels.SuiteWorkspace;
using Zallevia.ToolSuite.Views.SuiteWorkspace;
using Zallevia.ToolSuite.SDK.Threading;

namespace Zallevia.ToolSuite.Workflows;

/// <inheritdoc cref="ImportDeviceWorkflow" />
internal class ImportDeviceUIWorkflow : ImportDeviceWorkflow
{
    /// <summary>
    /// Used to return to the UI thread before the scan creates view models and dialogs.
    /// </summary>
    private readonly UIContext _uiContext;

    /// <summary>
    /// Initializes a new instance of <see cref="ImportDeviceWorkflow" />
    /// </summary>
    /// <param name="systemInstances">The shared system instances to manage tool integrations in an app.</param>
    /// <param name="device">The device to be imported</param>
    /// <param name="isPositionSetIntentionally"> Indicates if the position was set by user. </param>
    /// <param name="importPoint">Optional import point of device.</param>
    /// <param name="uiContext">The UI context in which <see cref="ImportDeviceUIWorkflow"/> will be used.</param>
    public ImportDeviceUIWorkflow(SystemInstances systemInstances, Device device,
        bool isPositionSetIntentionally,
        Point? importPoint, UIContext uiContext) : base(systemInstances, device, isPositionSetIntentionally, importPoint, null, false)
    {
        // The single-device path passes no rescan handler and disables topology import.
        _uiContext = uiContext;
    }

    /// <inheritdoc />
    public ImportDeviceUIWorkflow(SystemInstances systemInstances, IEnumerable<Device> devices, bool isPositionSetIntentionally,
        Point? importPoint, RescanSubDeviceHandler rescanDeviceHandler,  bool? isTopologyImportEnabled, UIContext uiContext) : 
        base(systemInstances, devices, isPositionSetIntentionally,
            importPoint, rescanDeviceHandler, isTopologyImportEnabled)
    {
        _uiContext = uiContext;
    }

    /// <inheritdoc />
    protected override async Task<bool> MainExecuteAsync(System.Threading.CancellationToken ct)
    {
        // Snapshot taken before the import so the later difference holds only what appeared during
        // this run.
        var devicesBefore = SystemInstances.MainNavigator.WorkSpaceViewModel.TopologyDesigner.Items
            .OfType<TopologyComponentViewModel>().ToList();

        var result = await base.MainExecuteAsync(ct);

        // wait until all imported devices are imported and no longer disabled
        await Task.Delay(1000, ct);

        var devicesAfter = SystemInstances.MainNavigator.WorkSpaceViewModel.TopologyDesigner.Items
            .OfType<TopologyComponentViewModel>().ToList();

        // With 3 components before and 5 after, diff holds the 2 that are new.
        var diff = devicesAfter.Except(devicesBefore).ToList();

        // Only the new components are passed for alignment, with the full current set supplied as
        // the layout around them.
        await SystemInstances.MainNavigator.WorkSpaceViewModel.TopologyDesigner.Usher.AutoAlignComponentsAsync(diff,
            devicesAfter.Cast<SelectableTopologyItemViewModelBase>().ToList());

        // Selects the new components with this workflow as the selection sender.
        SelectionManager.Instance.SelectItems(this, diff);

        return result;
    }

    /// <summary>
    /// Re-types the base property to this suite's SystemInstances; the cast throws if the base
    /// holds another type.
    /// </summary>
    protected new SystemInstances SystemInstances => (SystemInstances) base.SystemInstances;
    
    /// <inheritdoc />
    protected override async Task ChooseCodesysDevice(bool isPositionSetIntentionally, SuiteComponent newComponent, Point? importPoint)
    {
        // Regex.Unescape turns escape sequences in the resource text into real characters.
        // Declining the prompt returns before any scan and leaves both name lists unchanged.
        if (await MessageHandler.ShowMessageAsync(System.Text.RegularExpressions.Regex.Unescape(Properties.Resources.Suite_ScanAddEtherCATDevicesText), Properties.Resources.Suite_ScanAddEtherCATDevices, SeverityLevel.Info, SDK.Workflows.MessageOptions.OkCancel) != SDK.Workflows.MessageOption.Ok)
            return;

        // The progress text and the scan view model are produced only after switching to the UI
        // thread.
        await _uiContext.SwitchToAsync(DispatcherPriority.Normal);
        await ((IProgressUpdate)ProgressHandler).UpdateProgressAsync(Properties.Resources.Suite_ScanningAndAddingEtherCATDevices);

        var scanVm = new CoDeSysScanlistViewModel(SystemInstances, DummyFunctionViewModel.Instance, DummyScanFunctionHost.Instance, true);
        await scanVm.ScanAsync(newComponent);

        var scannedDevices = scanVm.Devices.OfType<CoDeSysScanlistViewModel.CdsScannedDeviceItem>().ToArray();
        var skippedDevices = new List<CoDeSysScanlistViewModel.CdsScannedDeviceItem>();

            // A device keeps a product already chosen; a single match is taken without asking; no
            // match leaves it unchanged; two or more matches open the chooser.
            foreach (var d in scannedDevices)
            {
                var device = d.Device;
                if (device.ChosenProduct != null)
                    continue;

                var subProducts = device.GetMatchingProducts();
                if (subProducts.Count == 1)
                {
                    device.ChosenProduct = subProducts[0];
                    continue;
                }

                if (subProducts.Count <= 1) continue;
                var okPressed = false;
                var productChooserVm = new ScanCodesysScanListProductChooserViewModel(subProducts, device, SystemInstances, null, null);

                // The first product is preselected, so pressing OK without choosing still yields a
                // product.
                productChooserVm.SelectedItem = productChooserVm.Devices[0];
                var dialog = new CustomDialogViewModel
                {
                    Caption = Properties.Resources.Suite_DeviceCouldNotBeDetermined
                };

                // Both commands close the dialog, but only OK sets the flag read after the awaited
                // dialog returns.
                productChooserVm.OkCommand = new RelayCommand(ok =>
                {
                    okPressed = true;
                    dialog.FireClosingRequired();
                });

                productChooserVm.SkipCommand = new RelayCommand(skip =>
                {
                    okPressed = false;
                    dialog.FireClosingRequired();
                });

                dialog.Content = new ScanCodesysScanlistProductChooserDialog { DataContext = productChooserVm };
                await SystemInstances.DialogService.ShowCustomDialogAsync(dialog);

                if (okPressed)
                {
                    var subproduct = productChooserVm.SelectedItem?.Device;
                    // OK with no selection leaves the product unset, yet the device is not counted
                    // as skipped.
                    if (subproduct is not null)
                    {
                        device.ChosenProduct = subproduct;
                    }
                    continue;
                }

                // Skip, or closing the dialog any other way, leaves the flag false and lands here.
                skippedDevices.Add(d);
            }

        // Skipped devices are excluded because they are added to the not-imported names separately
        // below; otherwise an invalid skipped device would appear twice.
        var invalidDevices = scannedDevices.Where(d => !skippedDevices.Contains(d) && !d.IsValid).ToArray();
        var validDevices = scannedDevices.Where(d => d.IsValid).ToArray();
        // An empty scan ends here, so nothing is added to either list.
        if (scannedDevices.Length <= 0)
            return;

        if (validDevices.Length > 0)
        {
            var addDevicesToProjectsWorkflow =
                new AddCodesysDevicesToProjectsWorkflow(SystemInstances.ProjectManager.CurrentToolSuiteProject, SystemInstances.ComponentManager,
                SystemInstances.SettingsManager, SystemInstances.DataModelRunner,
                validDevices.Select(d => d.Device).ToArray(), isPositionSetIntentionally, importPoint);

            // The project workflow's imported and not-imported names are merged into this
            // workflow's own lists.
            await addDevicesToProjectsWorkflow.ExecuteAsync(default);
            ImportedComponentNames.AddRange(addDevicesToProjectsWorkflow.ImportedComponentNames);
            NotImportedComponentNames.AddRange(addDevicesToProjectsWorkflow.NotImportedComponentNames);
        }
        if (invalidDevices.Length > 0)
        {
            // A missing device name is recorded as an empty string, so each not-imported device
            // still adds one entry.
            NotImportedComponentNames.AddRange(invalidDevices.Select(d => d.Device.DeviceName ?? ""));
        }
        if (skippedDevices.Count > 0)
        {
            NotImportedComponentNames.AddRange(skippedDevices.Select(d => d.Device.DeviceName ?? ""));
        }
    }
}
