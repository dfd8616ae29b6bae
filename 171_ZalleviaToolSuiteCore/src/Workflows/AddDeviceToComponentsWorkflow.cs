/*
 * Imports a deployed device into the suite as a component and reports the outcome to the user.
 * Pre-execution optionally enriches the device's data source and may swap `_device` for a
 * rescanned instance, which every later step then uses. The main step refuses to run while jobs
 * are pending. It runs the import on the data-model task runner and records failures as flags,
 * then evaluates those flags after the runner finishes, which can lead to a cloud plug-in search,
 * installation and a second import. A successful first import continues into `AddComponents`,
 * which either imports the device topology through `ImportTopologyWorkflow` or hands off to an
 * overridable Codesys hook, and finally shows a summary message.
 */
namespace Zallevia.ToolSuite.Core.Workflows
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Linq;
    using System.Text;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Windows;
    using CanHandler;
    using ComponentData.Contract;
    using Data;
    using Zallevia.DeviceServices.Model;
    using Exceptions;
    using Jobs;
    using log4net;
    using Managers.Component;
    using Properties;
    using SDK.Messenger;
    using SDK.Threading;
    using SDK.Workflows;

    /// <summary>
    /// This workflow will be executed if a device get deployed from a service provider.
    /// </summary>
    /// <seealso cref="Zallevia.ToolSuite.SDK.Workflows.Workflow" />
    public class AddDeviceToComponentsWorkflow : Workflow
    {
        #region Fields
        /// <summary>
        /// Performs both import attempts; its `DeviceFoundInCatalog` flag decides whether a catalog
        /// miss is reported to the user or passes without a message.
        /// </summary>
        private readonly IComponentManager _componentManager;

        /// <summary>
        /// Gets the mediator.
        /// </summary>
        /// <value>
        /// The mediator.
        /// </value>
        private readonly IMediator _mediator;

        /// <summary>
        /// Any job present in this store blocks the import in `MainExecuteAsync`.
        /// </summary>
        private readonly IJobStore _jobStore;

        /// <summary>
        /// The task runner
        /// </summary>
        private readonly SynchronizedTaskRunner _taskRunner;

        /// <summary>
        /// Logger shared by all steps; connection and catalog exceptions are logged at Info,
        /// generic failures at Error.
        /// </summary>
        private readonly ILog _logger;

        /// <summary>
        /// Copied onto the component only when `_importPoint` has a value; without a point this
        /// flag is ignored.
        /// </summary>
        private readonly bool _isPositionSetIntentionally;

        /// <summary>
        /// Optional drop position; when null the importer's own position for the component is kept.
        /// </summary>
        private readonly Point? _importPoint;

        /// <summary>
        /// Contains a callback which performs a device rescan.
        /// </summary>
        private readonly RescanSubDeviceHandler _rescanDeviceHandler;

        /// <summary>
        /// Optional confirmation for topology import; when null the topology is imported without
        /// asking.
        /// </summary>
        private readonly Func<Task<bool>> _showImportTopologyMessageDialog;

        /// <summary>
        /// Not readonly because `PreExecuteAsync` can replace it with the device returned by the
        /// rescan handler.
        /// </summary>
        private Device _device;

        /// <summary>
        /// Written inside the task-runner lambda and read after the runner completes; null
        /// afterwards means the first import produced no component.
        /// </summary>
        private SuiteComponent _newComponent;
        #endregion Fields


        /// <summary>
        /// Initializes a new instance of the <see cref="AddDeviceToComponentsWorkflow" /> class.
        /// </summary>
        /// <param name="systemInstances">The system instances.</param>
        /// <param name="device">The device.</param>
        /// <param name="isPositionSetIntentionally">The isPositionSetIntentionally.</param>
        /// <param name="importPoint">The importPoint.</param>
        /// <param name="rescanDeviceHandler">Contains a callback which performs a device rescan. Can be null.</param>
        public AddDeviceToComponentsWorkflow(SystemInstancesBase systemInstances, Device device, bool isPositionSetIntentionally, Point? importPoint, RescanSubDeviceHandler rescanDeviceHandler, Func<Task<bool>> showImportTopologyMessageDialog = null)
        {
            // Kept so later steps can resolve further services (`Create`, `CatalogManager`,
            // `CodesysManager`, `ProductInstallationHelper`) and pass them to child workflows.
            this.SystemInstances = systemInstances;
            this._componentManager = systemInstances.ComponentManager;
            this._mediator = systemInstances.Mediator;
            this._jobStore = systemInstances.JobStore;
            // The data-model runner serializes the import; `MainExecuteAsync` awaits it before
            // inspecting any failure flags.
            this._taskRunner = systemInstances.DataModelRunner;
            this._logger = LogManager.GetLogger(typeof(AddDeviceToComponentsWorkflow));
            this._device = device;
            this._isPositionSetIntentionally = isPositionSetIntentionally;
            this._importPoint = importPoint;
            this._rescanDeviceHandler = rescanDeviceHandler;
            this._showImportTopologyMessageDialog = showImportTopologyMessageDialog;
        }

        /// <summary>
        /// Gets the system instances.
        /// </summary>
        protected SystemInstancesBase SystemInstances { get; }

        /// <summary>
        /// Enriches the data source of the device and rescans it if needed.
        /// </summary>
        protected override async Task<bool> PreExecuteAsync(CancellationToken ct)
        {
            // A null result means the device has no enrichment capability, and the whole block
            // including its progress display is skipped.
            var enrichDataSourceFunction = this._device.GetDeviceFunction<Connection.Contract.Device.DeviceFunctions.IEnrichDataSource>();
            if (enrichDataSourceFunction != null)
            {
                // Progress is only opened inside this branch, so each exit from the branch closes
                // it with `EndProgressAsync`.
                await this.ProgressHandler.BeginProgressAsync(Resources.SuiteCore_EnrichDataSource, null);

                // A failed enrichment aborts the workflow here, before the base pre-execution
                // runs.
                if (!await enrichDataSourceFunction.EnrichDataSourceAsync(ct, false))
                {
                    await this.ProgressHandler.EndProgressAsync();
                    return false;
                }

                // A rescan happens only when the enrichment reports it is needed and a handler was
                // supplied; a null handler keeps the unrescanned device.
                if (enrichDataSourceFunction.IsRescanNeeded && this._rescanDeviceHandler != null)
                {
                    await this.ProgressHandler.UpdateProgressAsync(Resources.SuiteCore_UpdateScannedDevice, string.Empty);
                    // The rescanned device replaces the field, so the import and all messages in
                    // `MainExecuteAsync` use it; no sub device is passed, so the whole device is
                    // rescanned.
                    this._device = await this._rescanDeviceHandler.Invoke(this._device, null, 0, 0, RescanReason.Unknown);
                }

                await this.ProgressHandler.EndProgressAsync();
            }

            // Reached only when enrichment is absent or succeeded.
            return await base.PreExecuteAsync(ct);
        }

        /// <summary>
        /// Performs the things, the workflow is used for
        /// </summary>
        protected override async Task<bool> MainExecuteAsync(CancellationToken ct)
        {
            // Importing while any job exists is rejected with a critical message and a false
            // result.
            if (this._jobStore.GetJobs().Any())
            {
                await this.MessageHandler.ShowMessageAsync(Resources.SuiteCore_AddingDeviceFailedText, Resources.SuiteCore_AddingDeviceFailedCaption, SeverityLevel.Critical);
                return false;
            }

            var watch = Stopwatch.StartNew();
            await this.ProgressHandler.BeginProgressAsync(Resources.SuiteCore_InitiatingComponent, Resources.SuiteCore_PleaseWait);

            // These flags are set inside the runner lambda, so the user messages for them are
            // shown only after the runner has finished; the catalog-miss message is the exception
            // and is shown from inside the lambda.
            var failedToConnect = false;
            var failedToAddComponent = false;
            var failedToFindPlugin = false;
            var missingPartNumber = false;

            // Cleared so that a component left from an earlier run cannot make a failed import
            // look successful.
            this._newComponent = null;

            await this._taskRunner.Run(async () =>
            {
                try
                {
                    // The callback sets the position and the intentional-position flag only when
                    // an import point exists, and it always marks the component as `Virgin`.
                    this._newComponent = await this._componentManager.ImportComponentFromDeviceAsync(
                        this._device,
                        (component, device1) =>
                        {
                            if (!(this._importPoint is null))
                            {
                                component.Position = (Point)this._importPoint;
                                component.IsPositionSetIntentionally = this._isPositionSetIntentionally;
                            }
                            component.Virgin = true;
                        });
                }
                catch (CatalogItemNotFoundException catalogItemNotFoundException)
                {
                    // A catalog miss is reported only when the manager says the device was not
                    // found in the catalog; in either case `_newComponent` stays null and the
                    // part-number check below still runs.
                    if (!this._componentManager.DeviceFoundInCatalog)
                    {
                        var msg = string.Format(Resources.SuiteCore_DeviceNotFoundText, this._device.PartNumber, this._device.DeviceType);
                        this._logger.Info(catalogItemNotFoundException);
                        this._logger.Error(msg);

                        await this.MessageHandler.ShowMessageAsync(msg, Resources.SuiteCore_DeviceNotFoundCaption, SeverityLevel.Warning);
                    }
                }
                catch (ImportConnectionException e)
                {
                    // Connection failures are logged at Info level; the user-facing warning is
                    // shown later from the `failedToConnect` check.
                    this._logger.Info(e);
                    failedToConnect = true;
                }
                catch (Exception e)
                {
                    // Any other import error sets the generic failure flag, which later produces
                    // the generic import-failed warning.
                    this._logger.Error(e);
                    failedToAddComponent = true;
                }

                // As the importer method has not detected the plugin (otherwise this._newComponent == null will have not been true
                if (this._newComponent == null)
                {
                    // Add display info of missing plugin
                    var partnumber = this._device.AdditionalInformation.FirstOrDefault(o => o.Key == "Partnumber").Value;

                    // The branch depends on an `AdditionalInformation` entry keyed "Partnumber".
                    // If it is present the plug-in path is chosen, otherwise the
                    // missing-part-number path. Any failure above therefore also sets one of these
                    // two flags, but the connection and generic checks below return first.
                    if (partnumber != null)
                    {
                        failedToFindPlugin = true;
                    }
                    else
                    {
                        missingPartNumber = true;
                    }
                }
            });

            watch.Stop();

            // The checks run in a fixed order (connection, generic, plug-in, part number), so for
            // example a connection failure that also set `failedToFindPlugin` shows only the
            // connection message.
            if (failedToConnect)
            {
                var message = string.Format(Resources.SuiteCore_MainDiagramViewModelDeviceImportFailedMessage, this._device.Name);

                this._logger.Error(message);

                await this.MessageHandler.ShowMessageAsync(
                    message,
                    Resources.SuiteCore_MainDiagramViewModelDeviceImportFailedCaption,
                    SeverityLevel.Warning);

                return false;
            }

            if (failedToAddComponent)
            {
                await this.MessageHandler.ShowMessageAsync(
                    string.Format(Resources.SuiteCore_MainDiagramViewModelDeviceImportFailedGenericMessage, this._device.Name),
                    Resources.SuiteCore_MainDiagramViewModelDeviceImportFailedCaption,
                    SeverityLevel.Warning);

                return false;
            }

            if (failedToFindPlugin)
            {
                // The product handler is created on demand from the system instances and is used
                // only for this cloud search.
                var productHandler = this.SystemInstances.Create<Zallevia.MyProjects.Facade.Interfaces.IProductHandler>();

                // The search uses the device's `PartNumber` property, not the
                // `AdditionalInformation` value that selected this branch.
                string partnumber = this._device.PartNumber;
                int maxResults = 10;
                // Incremental result batches are discarded; only the awaited `productResult` is
                // inspected.
                Action<List<Zallevia.Cloud.Interfaces.Product>> loadAction = (list) => { /* Ignore */ return; };
                var productResult = await productHandler.SearchForProductsAsync(
                    partnumber,
                    maxResults,
                    loadAction);

                // A null product list and an empty one lead to the same critical "no plug-in"
                // message and a false result.
                if (productResult.Products == null)
                {
                    await this.MessageHandler.ShowMessageAsync(
                        string.Format(Resources.SuiteCore_NoPlugInForComponent, this._device.DeviceType),
                        Resources.SuiteCore_NoPlugInForComponentCaption,
                        SeverityLevel.Critical);

                    return false;
                }

                if (!productResult.Products.Any())
                {
                    await this.MessageHandler.ShowMessageAsync(
                        string.Format(Resources.SuiteCore_NoPlugInForComponent, this._device.DeviceType),
                        Resources.SuiteCore_NoPlugInForComponentCaption,
                        SeverityLevel.Critical);

                    return false;
                }

                // Ask user
                var messageOption = await this.MessageHandler.ShowMessageAsync(string.Format(Resources.SuiteCore_PluginMissing_Text, this._device.Type), Resources.SuiteCore_PluginMissing_Caption, SeverityLevel.Question, MessageOptions.YesNo);

                // Only a Yes answer continues to installation; No falls through to the final
                // `return false`.
                if (messageOption == MessageOption.Yes)
                {
                    // After a successful install the import is repeated with the same position
                    // callback. This path returns true directly: it neither assigns the result to
                    // `_newComponent` nor runs `AddComponents`.
                    if (await this.InstallPlugin(this._device))
                    {
                        try
                        {
                            await this._componentManager.ImportComponentFromDeviceAsync(
                                this._device,
                                (component, device1) =>
                                {
                                    if (!(this._importPoint is null))
                                    {
                                        component.Position = (Point)this._importPoint;
                                        component.IsPositionSetIntentionally = this._isPositionSetIntentionally;
                                    }
                                    component.Virgin = true;
                                });

                            return true;
                        }
                        catch(CatalogItemNotFoundException catalogItemNotFoundException)
                        {
                            // As in the first attempt, a catalog miss is shown only when the
                            // manager reports the device as not in the catalog, and execution then
                            // reaches `return false`.
                            if (!this._componentManager.DeviceFoundInCatalog)
                            {
                                var builder = new StringBuilder(string.Format(Resources.SuiteCore_DeviceNotFoundInCatalog, this._device.PartNumber, this._device.DeviceType));

                                this._logger.Info(catalogItemNotFoundException);
                                this._logger.Error($"Device with partnumber '{this._device.PartNumber}' and Order code: '{this._device.DeviceType}' not found in the Catalog");

                                await this.MessageHandler.ShowMessageAsync(builder.ToString(), Resources.SuiteCore_DeviceNotFoundInCatalog_Caption, SeverityLevel.Warning);
                            }
                        }
                    }
                }

                // Reached when the user declines, the installation fails, or the retried import
                // throws a catalog miss.
                return false;
            }

            // No component was imported and the device carries no "Partnumber" entry, so the user
            // is told the part number is missing.
            if(missingPartNumber)
            {
                await this.MessageHandler.ShowMessageAsync(string.Format(Resources.SuiteCore_MessageMissingPartnumber, this._device.Type), Resources.SuiteCore_CaptionMissingPartnumber, SeverityLevel.Warning);
                return false;
            }

            // If here: The device could be migrated by normal import
            await this.AddComponents(this._device, this._isPositionSetIntentionally, this._newComponent, this._importPoint);

            return true;
        }

        /// <summary>
        /// Add components as a result of the workflow
        /// </summary>
        /// <param name="device">The device.</param>
        /// <param name="isPositionSetIntentionally">The isPositionSetIntentionally.</param>
        /// <param name="newComponent">The new component.</param>
        public virtual async Task AddComponents(Device device, bool isPositionSetIntentionally, SuiteComponent newComponent, Point? importPoint = null)
        {
            // The default summary names the imported device and ends with a blank line; a
            // successful topology import replaces it entirely.
            StringBuilder msgBuilder = new StringBuilder(string.Format(Resources.SuiteCore_MainDiagramViewModelDeviceImportedMessage, device.Name))
                .Append(Environment.NewLine).AppendLine(Environment.NewLine);

            // The topology path is taken only when the device has a topology function whose
            // supported types include the string "ITopology"; otherwise the Codesys branch is
            // checked.
            var topologyFunction = device.GetDeviceFunction<Connection.Contract.Device.DeviceFunctions.ITopologyFunction>();
            if (topologyFunction != null && topologyFunction.GetSupportedTopologyTypes().Contains("ITopology"))
            {
                bool result = true;
                // With no dialog supplied, `result` stays true and the topology is imported
                // unconditionally.
                if (_showImportTopologyMessageDialog != null)
                {
                    result = await _showImportTopologyMessageDialog();
                }

                if (result)
                {
                    // An error is captured here and shown once after the try block, so the summary
                    // message below is still displayed.
                    Exception exception = null;

                    try
                    {
                        var topology = await topologyFunction.GetTopologyAsync<Connection.Contract.Device.DeviceFunctions.ITopology>();
                        // A null topology skips the import silently, and the summary keeps the
                        // single-device text.
                        if (topology != null)
                        {
                            var topologyDevices = topology.GetTopologyDevices();
                            var componentGraph = topology.GetTopology<ComponentGraphData>();

                            // Sub devices are collected first so the user can be asked once for
                            // all of them rather than once per device.
                            var enrichFunctions = new List<(Connection.Contract.Device.DeviceFunctions.ITopologyDevice, Connection.Contract.Device.DeviceFunctions.IEnrichDataSource)>();
                            foreach (var topologyDevice in topologyDevices)
                            {
                                var enrichFunction = topologyDevice.Device.GetDeviceFunction<Connection.Contract.Device.DeviceFunctions.IEnrichDataSource>();
                                if (enrichFunction != null)
                                {
                                    enrichFunctions.Add((topologyDevice, enrichFunction));
                                }
                            }
                            
                            if (enrichFunctions.Count > 0)
                            {
                                // Ok enriches each collected sub device and rescans it. Any other
                                // answer removes those sub devices from the graph before the graph
                                // is imported.
                                if (await this.MessageHandler.ShowMessageAsync(
                                        Resources.SuiteCore_DeviceDescriptionMissingMessage,
                                        Resources.SuiteCore_DeviceDescriptionMissingCaption,
                                        SeverityLevel.Question,
                                        MessageOptions.OkCancel) == MessageOption.Ok)
                                {
                                    foreach (var item in enrichFunctions)
                                    {
                                        var topologyDevice = item.Item1;
                                        var enrichFunction = item.Item2;
                                        // An unsuccessful enrichment simply skips the rescan for
                                        // that sub device; the loop continues with the next one.
                                        var success = await enrichFunction.EnrichDataSourceAsync(default(CancellationToken), true);
                                        if (success)
                                        {
                                            // The rescan is invoked with the workflow's `_device`
                                            // field as the parent, not the `device` parameter, and
                                            // it is skipped when no handler was supplied.
                                            var subscanDevice = new SubScanDevice(topologyDevice.Device);
                                            if (this._rescanDeviceHandler != null)
                                            {
                                                // RescanSubDeviceAsync() updates the ComponentManager too
                                                await this._rescanDeviceHandler.Invoke(this._device, subscanDevice, 0, 0, RescanReason.Unknown);
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // Remove ISubDevices from graph that could not be enriched
                                    foreach (var item in enrichFunctions)
                                    {
                                        var topologyDevice = item.Item1;
                                        // A sub device matches a graph component either by the
                                        // component's Id or by the Id of one of its engineering
                                        // components; a sub device with no match leaves the graph
                                        // unchanged.
                                        var removedComponent = componentGraph.Components.FirstOrDefault(c => c.Id == topologyDevice.ComponentId || c.EngineeringComponents.Any(ec => ec.Id == topologyDevice.ComponentId));
                                        if (removedComponent != null)
                                        {
                                            // Connections are removed before the component itself.
                                            // Any connection whose source or target connector
                                            // belongs to one of the component's engineering
                                            // components is dropped, so no connection is left
                                            // pointing at a removed connector. Example: if
                                            // engineering components hold connectors c1 and c2,
                                            // the connections c1→X and Y→c2 are both removed.
                                            componentGraph.Connections.RemoveAll(connection => removedComponent.EngineeringComponents.SelectMany(ec => ec.Connectors).Any(connector => connector.Id == connection.SourceConnector.Id || connector.Id == connection.TargetConnector.Id));
                                            componentGraph.Components.RemoveAll(c => c.Id == removedComponent.Id);
                                        }
                                    }
                                }
                            }

                            // The child workflow receives the possibly pruned graph together with
                            // the original topology object and the newly imported root component.
                            var wf = new ImportTopologyWorkflow(this.SystemInstances, newComponent, componentGraph, topology);

                            // Set import point which we did not knew at dragging operation time
                            wf.ImportPoint = importPoint;

                            // Runs with a default token, so this import cannot be cancelled from
                            // here.
                            await wf.ExecuteAsync(default(CancellationToken));

                            // On success the summary is rebuilt as a header, the device name, and
                            // one line per component name the child workflow reports as imported.
                            msgBuilder = new StringBuilder(Resources.SuiteCore_DevicesImportedMessage)
                                .Append(Environment.NewLine).AppendLine(device.Name);

                            wf.ImportedComponents.Select(c => c.Name).ToList().ForEach(
                                l =>
                                {
                                    msgBuilder.AppendLine(l);
                                });
                        }
                    }
                    catch (TaskCanceledException)
                    {
                        // success
                    }
                    catch (Exception e)
                    {
                        // Cancellation is treated as success and shows nothing; any other
                        // exception is kept and shown as its message under the topology-error
                        // caption.
                        exception = e;
                    }

                    if (exception != null)
                    {
                        await this.MessageHandler.ShowMessageAsync(exception.Message, Resources.SuiteCore_ErrorOnTopologyImport, SeverityLevel.Error);
                    }
                }
            }
            else if (DeviceHelper.HasCoDeSysDevice(device, 64, this.SystemInstances.CatalogManager)
                && this.SystemInstances.CodesysManager.GetCoDeSys() != null)
            {
                // Reached only when the topology condition above was false; a device that supports
                // topology but whose import was declined in the dialog never gets here.
                await this.ChooseCodesysDevice(isPositionSetIntentionally, newComponent, importPoint, msgBuilder);
            }

            // The summary is always shown at the end, even after a topology error message or a
            // declined topology import.
            await this.MessageHandler.ShowMessageAsync(msgBuilder.ToString(), Resources.SuiteCore_MainDiagramViewModelDeviceImportedCaption, SeverityLevel.Information);
        }
        /// <summary>
        /// Extension point that runs only when the device matches the Codesys check; it receives
        /// the summary builder before it is shown, so overrides can add lines. The default does
        /// nothing.
        /// </summary>
        protected virtual Task ChooseCodesysDevice(bool isPositionSetIntentionally, SuiteComponent newComponent, Point? importPoint, StringBuilder msgBuilder)
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// Starts the process to install plugins from the cloud
        /// </summary>
        /// <param name="device"></param>
        /// <returns></returns>
        public async Task<bool> InstallPlugin(Device device)
        {
            // Create SuiteCatalog item out of the device type from the xpd file
            var catalogItem = new SuiteCatalogItem()
            {
                Name = device.Name,
                OrderCode = device.DeviceType,
                PartNumber = device.PartNumber
            };

            // The current progress caption and message are saved so they can be restored once
            // installation ends.
            var (caption, message, _, _) = this.ProgressHandler.GetProgress();

            // Search Cloud for Product containing xpd item
            await this.ProgressHandler.UpdateProgressAsync("Search Plug-In", "Searching");


            // The catalog item built from the device's name, order code and part number identifies
            // what to install.
            InstallProductWorkflow installProductWorkflow = new InstallProductWorkflow(catalogItem, /* Important */ Guid.Empty, this.SystemInstances.ProductInstallationHelper, true);

            await this.ProgressHandler.UpdateProgressAsync("Installation", "Start Plug-In installation");

            // The installation result becomes this method's return value and decides whether the
            // caller retries the import.
            var toolInstalledSuccesfull = await installProductWorkflow.ExecuteAsync(default);

            // Reset
            await this.ProgressHandler.UpdateProgressAsync(caption, message);

            return toolInstalledSuccesfull;
        }

        /// <summary>
        /// Runs with the workflow's result, but the right-sidebar focus notification is sent with
        /// true whether the workflow succeeded or failed.
        /// </summary>
        protected override Task FinalizeAsync(bool result)
        {
            this._mediator.NotifyColleagues("FocusRightSidebar", true);
            return Task.CompletedTask;
        }
    }
}
