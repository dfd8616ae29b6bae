/*
 * Adds a catalog product to the project when the user picks it by search box, list, hero button,
 * double-click or drag and drop, and records telemetry only when the add succeeds. AddDeviceAsync
 * takes the product from a dropped (product, flag, point) tuple or from the catalog's selection,
 * closes the catalog, and then takes one of three paths. It imports a base64 package for tool-less
 * products whose part number starts with "C", or offers to install a missing required tool, or,
 * once the product has a tool, fetches a remote device and broadcasts
 * "AddSelectedTopologyComponent" through the mediator. The import and install paths share
 * _multiInvocationBlock, so an overlapping call returns false.
 */
using Zallevia.ComponentData.Contract.Device;
using Zallevia.DeviceServices.View.ViewModels;
using Zallevia.DialogService;
using Zallevia.Suite.Design;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.Core.Managers.Telemetry;
using Zallevia.ToolSuite.Core.Workflows;
using Zallevia.ToolSuite.SDK.Data;
using Zallevia.ToolSuite.SDK.Threading;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Point = System.Windows.Point;
using DialogButtons = Zallevia.DialogService.DialogButtons;
using SegmentedMemoryBuffer = Zallevia.MyProjects.Datastore.Entities.SegmentedMemoryBuffer;
using AsyncDeviceProgress = Zallevia.DeviceServices.View.ViewModels.AsyncDeviceProgress;

namespace Zallevia.ToolSuite.ViewModels.Catalog
{
    public class AddDeviceBehavior : ICatalogViewModelBehavior
    {
        /// <summary>
        /// Result code given to the update dialog's only button; the missing-plugin dialog's result
        /// must equal it before the required tool is installed.
        /// </summary>
        private const int DialogResultOk = 3;

        private readonly CatalogViewModel _catalogViewModel;
        /// <summary>
        /// Set while an import or install workflow runs and cleared in finally; a second add
        /// arriving in that window returns false instead of starting another workflow.
        /// </summary>
        private bool _multiInvocationBlock;
        private bool _canExecute = true;
        /// <summary>
        /// Task of the most recent add started by a non-drop command, exposed through
        /// ExecutionTask.
        /// </summary>
        private Task _executionTask;

        public AddDeviceBehavior(CatalogViewModel catalogViewModel)
        {
            _catalogViewModel = catalogViewModel;
        }

        public string Title => Core.Properties.Resources.SuiteCore_AddDevice;

        public bool CanExecute(object o)
        {
            return _canExecute;
        }

        public event EventHandler CanExecuteChanged;

        public bool IsDragDropEnabled
        {
            get => true;
        }

        public bool IsCategoryEnabled(CatalogPath categoryPath)
        {
            // no modifications to be made to other categories
            return true;
        }

        public void ExecuteSearchBoxAndEnter(object o)
        {
            _executionTask = AddDeviceAndTrackTelemetryAsync("SearchBoxAndEnter", o);
        }

        public void ExecuteListAndEnter(object o)
        {
            _executionTask = AddDeviceAndTrackTelemetryAsync("ListAndEnter", o);
        }

        public void ExecuteHeroButton(object o)
        {
            _executionTask = AddDeviceAndTrackTelemetryAsync("HeroButton", o);
        }

        public void ExecuteDoubleClick(object o)
        {
            _executionTask = AddDeviceAndTrackTelemetryAsync("DoubleClick", o);
        }

        public void ExecuteDrop(object o)
        {
            // The drop task is discarded, so ExecutionTask does not cover drag-and-drop adds.
            _ = AddDeviceAndTrackTelemetryAsync("DragAndDrop", o);
        }

        public void Refresh()
        {
            RefreshCanExecute();
        }

        /// <summary>
        /// A completed task stands in before any add has run, so callers can always await this
        /// property.
        /// </summary>
        public Task ExecutionTask => _executionTask ?? Task.CompletedTask;

        private void RefreshCanExecute()
        {
            var prevCanExecute = _canExecute;
            // Enabled only when the visible list is a product list that contains the selected
            // product; any other list type disables the command. CanExecuteChanged is raised only
            // when the value flips, not on every Refresh.
            _canExecute = _catalogViewModel.CurrentList is ProductListViewModel productListViewModel &&
                          productListViewModel.Items.Contains(_catalogViewModel.SelectedProduct);
            if (prevCanExecute != _canExecute)
            {
                CanExecuteChanged?.Invoke(this, System.EventArgs.Empty);
            }
        }

        /// <summary>
        /// Telemetry is written only after AddDeviceAsync reports success; the device type is the
        /// product's order code.
        /// </summary>
        private async Task AddDeviceAndTrackTelemetryAsync(string insertionType, object o)
        {
            var success = await AddDeviceAsync(o);
            if (!success)
            {
                return;
            }

            TrackCatalogAddDeviceEvent(insertionType, GetOrderCode(o));
        }

        private void TrackCatalogAddDeviceEvent(string insertionType, string deviceType)
        {
            // A product without an order code is still added, but it is not tracked.
            if (string.IsNullOrEmpty(deviceType))
            {
                return;
            }

            var properties = new Dictionary<string, string>
            {
                {"InsertionType", insertionType},
                {"AddedDeviceType", deviceType}
            };
            _catalogViewModel.SystemInstances.TelemetryManager.TrackEvent(TelemetryNames.RightSidebarCatalogAddDevice, properties);
        }

        private string GetOrderCode(object o)
        {
            // Null o means the selected product; any other o is read as the (product, flag, point)
            // tuple a drop supplies.
            var product = o == null ? _catalogViewModel.SelectedProduct : (((ProductViewModel product, bool isPositionSetIntentionally, Point point))o).product;
            return product?.OrderCode;
        }

        private async Task<bool> AddDeviceAsync(object o)
        {
            Point? importPoint = null;
            bool isPositionSetIntentionally = false;

            ProductViewModel product;
            // A drop passes the product with its target point and whether that position was
            // chosen; every other command leaves importPoint null and uses the selection.
            if (o is ValueTuple<ProductViewModel, bool, Point> positionalAddingTuple)
            {
                product = positionalAddingTuple.Item1;
                isPositionSetIntentionally = positionalAddingTuple.Item2;
                importPoint = positionalAddingTuple.Item3;
            }
            else
            {
                product = _catalogViewModel.SelectedProduct;
            }

            if (product is null)
            {
                return false;
            }

            var newProductInstalled = false;

            // close the catalog window
            _catalogViewModel.Close?.Invoke();

            // The product can be added only once ToolGuid is non-empty; this branch tries to
            // import or install that tool first.
            if (product.ToolGuid == Guid.Empty)
            {
                // Products that need no other tool and whose part number starts with "C" carry
                // their package in ImageKey, so they are imported rather than added.
                if (product.RequiredTool == Guid.Empty && product.PartNumber.StartsWith("C"))
                {
                    // multi invocation not possible so return immediately
                    if (_multiInvocationBlock)
                    {
                        return false;
                    }

                    // block multi invocation here
                    _multiInvocationBlock = true;
                    // The finally clears the guard and asks the tool repository to refresh even
                    // when the import throws.
                    try
                    {
                        var buffer = new SegmentedMemoryBuffer();
                        // ImageKey is decoded from base64 and copied into a segmented buffer,
                        // which the import workflow reads together with the part number; invalid
                        // base64 throws FormatException here, and the finally still runs.
                        using (var memStream = new MemoryStream(Convert.FromBase64String(product.ImageKey)))
                        {
                            using (var stream = buffer.Open())
                            {
                                await memStream.CopyToAsync(stream);
                            }
                        }

                        var wf = new ImportWorkflow(
                            new Importer.HgoImporter(),
                            _catalogViewModel.SystemInstances.DataModelRunner,
                            _catalogViewModel.SystemInstances.ProductInstallationHelper,
                            buffer, product.PartNumber);

                        try
                        {
                            // The workflow runs on a pool thread. Cancellation is swallowed so the
                            // catalog still refreshes and true is returned, while other exceptions
                            // leave the method.
                            await Task.Run(() => wf.ExecuteAsync());
                        }
                        catch (OperationCanceledException)
                        {
                            // ignore
                        }

                        await _catalogViewModel.CatalogManager.RefreshCatalogAsync(true);
                    }
                    finally
                    {
                        // always reset
                        _multiInvocationBlock = false;
                        _catalogViewModel.SystemInstances.Mediator.NotifyColleagues("RefreshToolRepository", true);
                    }

                    // no other actions required for these KnowHow modules, so exit the method at this point
                    return true;
                }

                // When the required tool is already installed, the user only sees a one-button
                // dialog naming the tool id, product version and order code. ToolGuid stays empty,
                // so the method returns false and nothing is added.
                var requiredToolToken = _catalogViewModel.SystemInstances.ToolManager.GetToolToken(product.RequiredTool);
                if (requiredToolToken is not null)
                {
                    _catalogViewModel.SystemInstances.DialogService.ShowMessageDialogAsync(
                        string.Format(Zallevia.ToolSuite.Properties.Resources.Suite_ToolUpdateQuestion, requiredToolToken.Manifest.Id, product.Version, product.OrderCode),
                        Zallevia.ToolSuite.Properties.Resources.Suite_ToolUpdateProgressCaption, DialogIcon.Question,
                        new[] { new DialogButton(Zallevia.Suite.Design.Properties.Resources.Suite_Design_Ok, DialogResultOk, true, false) }
                    ).ResultEx();
                }
                else
                {
                    var dialogResult = _catalogViewModel.SystemInstances.DialogService.ShowMessageDialogAsync(
                        string.Format(Core.Properties.Resources.SuiteCore_PluginMissing_Text, product.OrderCode),
                        Core.Properties.Resources.SuiteCore_PluginMissing_Caption, DialogIcon.Warning,
                        Zallevia.Suite.Design.DialogButtons.OkCancelDialogButtons
                    ).ResultEx();

                    // Only OK installs the required tool; cancelling leaves ToolGuid empty, so
                    // nothing is added and false is returned.
                    if (dialogResult == DialogResultOk)
                    {
                        // multi invocation not possible so return immediately
                        if (_multiInvocationBlock)
                        {
                            return false;
                        }

                        // block multi invocation here
                        _multiInvocationBlock = true;

                        try
                        {
                            // Installs the product's required tool for its catalog item.
                            var wf = new InstallProductWorkflow(product.CatalogItem, product.RequiredTool, _catalogViewModel.SystemInstances.ProductInstallationHelper, false);

                            try
                            {
                                await Task.Run(() => wf.ExecuteAsync());
                            }
                            catch (OperationCanceledException)
                            {
                                // ignore
                            }

                            await _catalogViewModel.CatalogManager.RefreshCatalogAsync();

                            // After the refresh, the local product with the same part number
                            // replaces the original so that its new ToolGuid is used below. If
                            // none is found, the original keeps an empty ToolGuid and false is
                            // returned.
                            var tmp = _catalogViewModel.LocalProducts.FirstOrDefault(model => model.PartNumber == product.PartNumber);
                            if (tmp is not null)
                            {
                                newProductInstalled = true;
                                product = tmp;
                            }
                        }
                        finally
                        {
                            // always reset
                            _multiInvocationBlock = false;
                        }
                    }
                }
            }

            // Reached either with a product that already had a tool or with the one found after
            // installing its required tool.
            if (product.ToolGuid != Guid.Empty)
            {
                // Null means the lookup after a remote install found no local product.
                product = await InstallMissingDeviceAsync(product);
                if (product is null)
                {
                    return false;
                }

                // The tuple hands the drop point (null for non-drop commands) and the position
                // flag to whatever handles adding the component.
                _catalogViewModel.SystemInstances.Mediator.NotifyColleagues("AddSelectedTopologyComponent", (product, importPoint, isPositionSetIntentionally));
            }

            if (newProductInstalled)
            {
                _catalogViewModel.SystemInstances.Mediator.NotifyColleagues("RefreshToolRepository", true);
            }

            // Success is judged by the final product having a tool. For example, cancelling the
            // missing-plugin dialog leaves ToolGuid empty, which yields false and skips telemetry.
            return product.ToolGuid != Guid.Empty;
        }

        /// <summary>
        /// Returns the product unchanged unless it is remote, has a repository and has a non-empty
        /// device identification. Otherwise it installs the device behind a lazily shown progress
        /// dialog and returns the local product with the same part number, or null if there is
        /// none.
        /// </summary>
        private async Task<ProductViewModel> InstallMissingDeviceAsync(ProductViewModel product)
        {
            var cloudDeviceIdentification = product.DeviceIdentification;

            if (!product.IsRemote || product.Repository == null || cloudDeviceIdentification == DeviceIdentification.Empty)
            {
                return product;
            }

            var progressViewModel = new ProgressDialogViewModel { IsProgressVisible = true };

            using (var lazyProgress = new LazyProgressDialog(_catalogViewModel.SystemInstances.DialogService, progressViewModel))
            {
                var progress = new AsyncDeviceProgress(lazyProgress);

                // CancellationToken.None means the download cannot be cancelled from here.
                await product.Repository.InstallDeviceIfNotExistsAsync(cloudDeviceIdentification, CancellationToken.None, progress);

                await lazyProgress.KeepVisibleFor(2000);
            }

            var newProduct = _catalogViewModel.LocalProducts.FirstOrDefault(p => p.PartNumber == product.PartNumber);

            return newProduct;
        }
    }
}
