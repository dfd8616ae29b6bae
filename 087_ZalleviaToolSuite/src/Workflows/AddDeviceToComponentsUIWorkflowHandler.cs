/*
 * Drives the interactive part of adding a device to components: it shows a progress dialog, turns
 * severity-tagged messages and yes/no questions into message dialogs, runs the topology import
 * through ImportTopologyUIWorkflow and can scan a new component for EtherCAT subnodes.
 * StartProgress opens _progress, OnFinalizeAsync completes it, and ChooseCodesysDevice and
 * InstallPluginIfPluginIsNotInstalled change its caption and message in between, so StartProgress
 * has to run before those two. During a scan, each device without a chosen product gets its only
 * matching product automatically or a chooser dialog when there are several. Valid devices are
 * then added to the current project and the outcome is appended to the caller's msgBuilder.
 * SetPluginFound sets the flag that lets plug-in installation run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows;
using Zallevia.ComponentData.Contract;
using Zallevia.DeviceServices.Model;
using Zallevia.DialogService;
using Zallevia.MyProjects.Facade.Contract.DTO;
using Zallevia.MyProjects.Facade.Interfaces;
using Zallevia.Theme.Infrastructure;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.Core.DeviceServices;
using Zallevia.ToolSuite.Core.Managers.Catalog;
using Zallevia.ToolSuite.Core.Workflows;
using Zallevia.ToolSuite.Properties;
using Zallevia.ToolSuite.SDK.Workflows;
using Zallevia.ToolSuite.ViewModels;
using Zallevia.ToolSuite.ViewModels.Backstage;
using Zallevia.ToolSuite.ViewModels.SuiteWorkspace;
using Zallevia.ToolSuite.Workflows.Import.Catalog;
using Zallevia.ToolSuite.Workflows.SuiteWorkspace;

namespace Zallevia.ToolSuite.Workflows
{
    class AddDeviceToComponentsUIWorkflowHandler : AddDeviceToComponentsWorkflowHandler
    {
        private readonly SystemInstances _systemInstances;
        private readonly IDialogService _dialogService;
        private readonly CatalogManager _catalogManager;
        /// <summary>
        /// Null until StartProgress runs; OnFinalizeAsync checks for null, while
        /// ChooseCodesysDevice and InstallPluginIfPluginIsNotInstalled use it directly.
        /// </summary>
        private IProgressDialog _progress;
        /// <summary>
        /// Changed only through SetPluginFound; while false, InstallPluginIfPluginIsNotInstalled
        /// returns false without doing anything.
        /// </summary>
        private bool _pluginFound = false;
        private readonly DeviceToolStatusViewModel.DeviceToolProperties _deviceToolProperties;

        public AddDeviceToComponentsUIWorkflowHandler(SystemInstances systemInstances, DeviceToolStatusViewModel.DeviceToolProperties deviceToolProperties)
            : base(systemInstances)
        {
            _systemInstances = systemInstances;
            _dialogService = systemInstances.DialogService;
            _catalogManager = systemInstances.CatalogManager;
            _deviceToolProperties = deviceToolProperties;
        }

        public override async Task StartProgress()
        {
            _progress = await ThemeHelper.ShowProgressAsync(_dialogService, Resources.Suite_InitiatingComponent, Core.Properties.Resources.SuiteCore_PleaseWait);
        }

        /// <summary>
        /// Completes the progress dialog if StartProgress opened one, then hands over to the base
        /// finalization.
        /// </summary>
        public override Task OnFinalizeAsync(object workflow, bool result)
        {
            _progress?.FireCompleted();
            return base.OnFinalizeAsync(workflow, result);
        }

        /// <summary>
        /// Each known severity picks its icon and always a single Ok button; any other severity
        /// shows nothing and returns 0 at once.
        /// </summary>
        public override Task<int> HandleMessage(String message, String caption, SeverityLevel severity)
        {
            switch (severity)
            {
                case SeverityLevel.Critical:
                    return _dialogService.ShowMessageDialogAsync(message, caption, DialogIcon.Error, DialogButtons.Ok);

                case SeverityLevel.Warning:
                    return _dialogService.ShowMessageDialogAsync(message, caption, DialogIcon.Warning, DialogButtons.Ok);

                case SeverityLevel.Information:
                    return _dialogService.ShowMessageDialogAsync(message, caption, DialogIcon.Information, DialogButtons.Ok);

                default: return Task.FromResult(0);
            }
        }

        protected override Task ExecuteImportTopologyWorkflowAsync(SystemInstancesBase systemInstances, SuiteComponent newComponent, ComponentGraphData topology, Point? importPoint)
        {
            // The UI import workflow gets importPoint through its ImportPoint property, which may
            // stay null.
            var importWorkflow = new ImportTopologyUIWorkflow(_systemInstances, newComponent, topology)
                {ImportPoint = importPoint};
            return importWorkflow.ExecuteAsync();
        }

        /// <summary>
        /// Nothing happens unless the question dialog returns 3; results are only appended to
        /// msgBuilder, so the caller decides when to show them.
        /// </summary>
        protected override async Task ChooseCodesysDevice(bool isPositionSetIntentionally, SuiteComponent newComponent, Point? importPoint, StringBuilder msgBuilder)
        {
            // Offer user to scan for EtherCAT subnodes
            if ( (await _dialogService.ShowMessageDialogAsync(Regex.Unescape(Resources.Suite_ScanAddEtherCATDevicesText), Resources.Suite_ScanAddEtherCATDevices, DialogIcon.Question, DialogButtons.OkCancel)) == 3)
            {
                // Reuses the progress dialog that is already open instead of opening a new one.
                _progress.Caption = Resources.Suite_ScanningAndAddingEtherCATDevices;

                var etherCATScanlist = new CoDeSysScanlistViewModel(_systemInstances, DummyFunctionViewModel.Instance, DummyScanFunctionHost.Instance, true);
                await etherCATScanlist.ScanAsync(newComponent, 64);

                // Only CdsScannedDeviceItem entries are kept, and this array is the source for the
                // assigned, skipped, valid and invalid sets below.
                var scannedDevices = etherCATScanlist.Devices.OfType<CoDeSysScanlistViewModel.CdsScannedDeviceItem>().ToArray();
                var skippedDevices = new List<CoDeSysScanlistViewModel.CdsScannedDeviceItem>();
               
                // Collects quoted device names, e.g. 'A', for the message about automatic product
                // assignment.
                var assignedDevices = new List<string>();
                foreach (var device in scannedDevices)
                {
                    var wrapped = device.Device;
                    // Devices that already have a product are left alone; a device with no
                    // matching product keeps none.
                    if (wrapped.ChosenProduct == null)
                    {
                        var products = wrapped.GetMatchingProducts();
                        if (products.Count == 1)
                        {
                            // single suggestion: assign directly but mark as such for extra information
                            assignedDevices.Add("\'" + device.Device.DeviceName + "\'");
                            wrapped.ChosenProduct = products[0];
                        }
                        else if (products.Count > 1)
                        {
                            // more than one suggestion: ask user
                            var okPressed = false;
                            CustomDialogViewModel dialog = null;

                            // The chooser's first entry is preselected, so pressing Ok without
                            // changing it takes that entry.
                            var productChooserVm = new ScanCodesysScanListProductChooserViewModel(products, wrapped, _systemInstances, null, null);
                            productChooserVm.SelectedItem = productChooserVm.Devices[0];

                            dialog = new CustomDialogViewModel
                            {
                                Caption = Resources.Suite_DeviceCouldNotBeDetermined
                            };

                            // The lambda captures okPressed; Ok and Skip both close the dialog,
                            // and because okPressed starts false, only Ok marks the device as
                            // chosen.
                            Action<bool> closeAction = (ok) =>
                            {
                                okPressed = ok;
                                dialog.FireClosingRequired();
                            };

                            productChooserVm.OkCommand = new RelayCommand(_ => closeAction(true));
                            productChooserVm.SkipCommand = new RelayCommand(_ => closeAction(false));
                            dialog.Content = new Views.SuiteWorkspace.ScanCodesysScanlistProductChooserDialog { DataContext = productChooserVm };

                            await _dialogService.ShowCustomDialogAsync(dialog);
                            if (!okPressed)
                            {
                                // Skipped devices are reported in their own message and left out
                                // of the invalid list.
                                skippedDevices.Add(device);
                                continue;
                            }

                            // If Ok is pressed with nothing selected, ChosenProduct stays null.
                            var catalog = productChooserVm.SelectedItem?.Device;
                            if (catalog != null)
                            {
                                wrapped.ChosenProduct = catalog;
                            }
                        }
                    }
                }

                if (assignedDevices.Count > 0)
                {
                    // For auto-assigned devices A and B the placeholder gets 'A','B';
                    // Regex.Unescape turns escape sequences in the resource text, such as \n, into
                    // real characters.
                    msgBuilder.Append(Regex.Unescape(string.Format(Resources.Suite_EtherCATDeviceHasBeenAssociatedWithProduct, string.Join(",", assignedDevices.ToArray())))).Append("\n\n");
                }

                // Skipped devices are excluded only from invalidDevices; a skipped device whose
                // IsValid is true still lands in validDevices.
                var invalidDevices = scannedDevices.Where(d => !skippedDevices.Contains(d) && !d.IsValid).ToArray();
                var validDevices = scannedDevices.Where(d => d.IsValid).ToArray();
                if (scannedDevices.Length > 0)
                {
                    if (validDevices.Length > 0)
                    {
                        // All valid devices go to a single AddCodesysDevicesToProjectsWorkflow run
                        // on the current project, with the caller's position flag and import
                        // point.
                        var devicesToAdd = validDevices.Select(d => d.Device).ToArray();
                        var msg = new Core.Workflows.AddCodesysDevicesToProjectsWorkflow(new AddCodesysDevicesToProjectsUIWorkflowHandler(_systemInstances), _systemInstances.ProjectManager.CurrentProject, _systemInstances.ComponentManager, _systemInstances.DataModelRunner, devicesToAdd, isPositionSetIntentionally, importPoint);
                        await msg.ExecuteAsync();
                    }

                    if (invalidDevices.Length > 0)
                    {
                        // Invalid and skipped devices are named by their inner DeviceTypeName,
                        // whereas assigned devices use DeviceName.
                        msgBuilder.Append(Regex.Unescape(string.Format(Resources.Suite_UnknownEtherCATDeviceCouldNotBeAdded, string.Join(",", invalidDevices.Select(d => $"\'{d.Device.InnerDevice.DeviceTypeName}\'").ToArray())))).Append("\n\n");
                    }

                    if (skippedDevices.Count > 0)
                    {
                        msgBuilder.Append(Regex.Unescape(string.Format(Resources.Suite_SkippedDevices, string.Join(",", skippedDevices.Select(d => $"\'{d.Device.InnerDevice.DeviceTypeName}\'").ToArray())))).Append("\n\n");
                    }
                }
                else
                {
                    // This message gets no trailing blank lines, unlike the others.
                    msgBuilder.Append(Regex.Unescape(Resources.Suite_NoEtherCATDevicesFound));
                }
            }
        }

        public override Task<int> HandleQuestion(string message, string caption)
        {
            // Returns the raw result code of the Yes/No dialog for the caller to interpret.
            return _dialogService.ShowMessageDialogAsync(message, caption, DialogIcon.Question, DialogButtons.YesNo);
        }

        public override void SetPluginFound(bool pluginFound)
        {
            _pluginFound = pluginFound;
        }

        public override bool GetPluginFound()
        {
            return _pluginFound;
        }

        /// <summary>
        /// Returns false right away unless SetPluginFound(true) was called earlier.
        /// </summary>
        public override async Task<bool> InstallPluginIfPluginIsNotInstalled(Device device)
        {
            if (GetPluginFound())
            {
                // set message, caption back manually because the progress dialog is still open
                var oldCaption = _progress.Caption;
                var oldMessage = _progress.Message;
                _progress.Caption = "Search Plug-In";
                _progress.Message = "Searching";
                // The catalog item carries the device's name, its DeviceType as order code and its
                // part number into the install workflow.
                var catalogItem = new SuiteCatalogItem
                {
                    Name = device.Name,
                    OrderCode = device.DeviceType,
                    PartNumber = device.PartNumber
                };

                var productHandler = _systemInstances.Create<IProductHandler>();
                var availabilityHandler = _systemInstances.Create<IAvailabilityHandler>();

                // The product view model has no parent and RequiredTool set to Guid.Empty.
                var workflow = new InstallProductUIWorkflow(new ProductViewModel(null, catalogItem) { RequiredTool = Guid.Empty }, _systemInstances.DialogService, _systemInstances.ToolManager, _systemInstances.UpdateManager, productHandler, availabilityHandler, true);
                _progress.Caption = "Installation";
                _progress.Message = "Start Plug-In installation";
                var success = await workflow.ExecuteAsync();
                // The saved caption and message are put back after ExecuteAsync returns, whether
                // success is true or false.
                _progress.Caption = oldCaption;
                _progress.Message = oldMessage;
                return success;
            }
            return false;
        }
    }
}
