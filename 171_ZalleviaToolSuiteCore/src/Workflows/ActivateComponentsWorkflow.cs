/*
 * Activates a set of suite components in parallel: it creates each component's tool through the
 * component manager and then runs an optional activation callback. PreExecuteAsync filters the
 * input into _componentsToActivate. It warns about components whose remote link was lost and
 * silently drops disposed ones. MainExecuteAsync depends on that list and runs
 * InternalActivateComponentAsync for each entry inside one busy scope and one progress scope.
 * Failures are routed to HandleComponentResult, which shares one user-facing handling task per
 * tool GUID, so concurrent failures of the same tool produce one set of messages. Tool and UI
 * startup times are sent to telemetry in seconds.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.ComponentData.Contract;
using Zallevia.Engt.Contract;
using Zallevia.Tool.Contract;
using Zallevia.ToolManagement;
using Zallevia.ToolSuite.Core.Busy;
using Zallevia.ToolSuite.Core.Constants;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.Core.Managers.Component;
using Zallevia.ToolSuite.Core.Managers.DeviceRepository;
using Zallevia.ToolSuite.Core.Managers.Telemetry;
using Zallevia.ToolSuite.Core.Properties;
using Zallevia.ToolSuite.SDK.Data;
using Zallevia.ToolSuite.SDK.Enumerable;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.ToolSuite.SDK.Workflows;
using Zallevia.Plugin.Annotations;
using ComponentResult = Zallevia.ToolSuite.Core.Managers.Component.ComponentResult;

namespace Zallevia.ToolSuite.Core.Workflows
{
    /// <summary>
    /// Workflow that turns the given components into running tools and exposes the unfiltered input
    /// through IHaveComponents.
    /// </summary>
    public class ActivateComponentsWorkflow : Workflow, IHaveComponents
    {
        private readonly Log _log = new Log(typeof(ActivateComponentsWorkflow));
        private readonly ProductInstallationHelper _installationHelper;
        private readonly IComponentManager _componentManager;

        /// <summary>
        /// Full input as passed to the constructor, including components that PreExecuteAsync later
        /// skips.
        /// </summary>
        private readonly IEnumerable<SuiteComponent> _components;
        /// <summary>
        /// Filled by PreExecuteAsync and read by MainExecuteAsync, so the pre-execute step must run
        /// first for anything to be activated. It is appended to and never cleared.
        /// </summary>
        private readonly List<SuiteComponent> _componentsToActivate = new List<SuiteComponent>();

        /// <summary>
        /// Optional callback run after a successful tool creation, or when the tool already
        /// existed; when null, both the callback and the UI startup metric are skipped.
        /// </summary>
        private readonly Func<SuiteComponent, IProgressUpdate, Task> _componentActivatedAsync;
        private readonly ITelemetryManager _telemetryManager;

        /// <summary>
        /// Holds the in-flight handling task for each tool GUID, so parallel activations of
        /// components sharing a tool GUID await one task instead of each showing its own messages.
        /// </summary>
        private readonly ConcurrentDictionary<Guid, Task<ComponentResult>> _toolGuidToHandleResultDictionary = new ConcurrentDictionary<Guid, Task<ComponentResult>>();
        /// <summary>
        /// Makes the lookup and insert in HandleComponentResult one atomic step; TryGetValue
        /// followed by the indexer would otherwise let two threads each create a task.
        /// </summary>
        private readonly object _lock = new object();

        public ActivateComponentsWorkflow(ProductInstallationHelper installationHelper, IComponentManager componentManager, ITelemetryManager telemetryManager, IEnumerable<SuiteComponent> components, Func<SuiteComponent, IProgressUpdate, Task> componentActivatedAsync = null)
        {
            _installationHelper = installationHelper;
            _componentManager = componentManager;
            _telemetryManager = telemetryManager;
            _components = components;
            _componentActivatedAsync = componentActivatedAsync;
        }

        protected override async Task<bool> PreExecuteAsync(CancellationToken ct)
        {
            await TaskContext.ToThreadPool();

            // A component with a lost remote link gets a warning and is skipped even if not
            // disposed; a disposed component is skipped with no message.
            foreach (var component in _components)
            {
                if (component.RemoteLinkLost)
                {
                    await MessageHandler.ShowMessageAsync(Resources.SuiteCore_LinkToPluginProcessLostText, string.Format(Resources.SuiteCore_LinkToPluginProcessLostCaption, component.Name), SeverityLevel.Warning);
                    continue;
                }

                if (!component.IsDisposed)
                {
                    _componentsToActivate.Add(component);
                }
            }

            // Returns false when nothing is left to activate, for example when every input
            // component is disposed or has lost its link.
            if (_componentsToActivate.Count == 0)
            {
                return false;
            }

            return true;
        }

        protected override async Task<bool> MainExecuteAsync(CancellationToken ct)
        {
            await TaskContext.ToThreadPool();

            // The busy marker stays set for the whole body, including EndProgressAsync in the
            // finally block.
            using (_componentsToActivate.SetBusy(BusyReasons.LockAppCloseAndFileOps))
            {
                await ProgressHandler.BeginProgressAsync(null, null);

                object exception = null;

                try
                {
                    // With more than one component, a shared caption is shown once and each
                    // component's own caption is suppressed through the skipProgress argument.
                    var multipleComponents = _componentsToActivate.Count > 1;

                    if (multipleComponents)
                    {
                        await ProgressHandler.UpdateProgressAsync(Resources.SuiteCore_CaptionInitiatingMultipleComponents, Resources.SuiteCore_PleaseWait);
                    }

                    Task<ComponentResult> InternalActivateComponent(SuiteComponent component)
                    {
                        return InternalActivateComponentAsync(component, multipleComponents);
                    }

                    // The value passed to ForEachAsync is the pool's minimum worker thread count
                    // raised to at least 12; a minimum of 8 gives 12, while 16 stays 16. The
                    // completion port value is not used.
                    ThreadPool.GetMinThreads(out int minWorkerThreads, out int minCompletionPortThreads);
                    minWorkerThreads = Math.Max(minWorkerThreads, 12);

                    var result = await _componentsToActivate.ForEachAsync(InternalActivateComponent, minWorkerThreads, "componentActivation", ct);

                    // True if at least one component reached Ok. For example, results Ok, Error
                    // and Canceled give true, while Error and Canceled alone give false.
                    var successfulActivation = result.Any(result => result == ComponentResult.Ok);

                    return successfulActivation;
                }
                catch (Exception e)
                {
                    // The exception is stored rather than rethrown here so that the finally block
                    // can end the progress scope before it propagates.
                    exception = e;
                }
                finally
                {
                    await ProgressHandler.EndProgressAsync();
                    if (exception != null)
                    {
                        if (exception is Exception ex)
                        {
                            // ExceptionDispatchInfo rethrows with the original stack trace
                            // preserved, unlike a plain throw of the captured object.
                            ExceptionDispatchInfo.Capture(ex).Throw();
                        }
                        else
                        {
                            throw (Exception)exception;
                        }
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// Activates one component while holding its lock, so a second activation of the same
        /// component waits. If the manager then reports the tool as created, tool creation is
        /// skipped and only the callback runs. Cancellation propagates as an exception; other
        /// failures are shown through HandleComponentResult and return Error.
        /// </summary>
        private async Task<ComponentResult> InternalActivateComponentAsync(SuiteComponent component, bool skipProgress)
        {
            using (await component.LockAsync())
            {
                var stopwatch = Stopwatch.StartNew();
                // True when the component manager reports that no tool exists yet for this
                // component, meaning creation is still needed.
                var toolCreated = !_componentManager.IsComponentToolCreated(component);

                if (toolCreated)
                {
                    try
                    {
                        if (!skipProgress)
                        {
                            await ProgressHandler.UpdateProgressAsync(string.Format(Resources.SuiteCore_CaptionInitiatingNamedComponent, component.Name), Resources.SuiteCore_PleaseWait);
                        }

                        // Progress callback for the manager: it passes a null caption and sends
                        // only the detail text. The returned task is discarded.
                        void SetProgress(string s) => ProgressHandler.UpdateProgressAsync(null!, s);
                        var createResult = await _componentManager.CreateComponentToolAsync(component, SetProgress);
                        // Each activation has its own stopwatch, started when this component's
                        // activation begins, so the startup metric covers this component alone.
                        stopwatch.Stop();
                        // TypeName is the manifest id of the first device tool token whose tool
                        // GUID matches the component. It is null when ToolManager is null or no
                        // token matches, and the key is still added.
                        var typeName = _installationHelper.ToolManager?.DeviceToolTokens.FirstOrDefault(d => d.Manifest.ToolGuid == component.ToolGuid)?.Manifest.Id;
                        var properties = new Dictionary<string, string>
                        {
                            { "TypeName", typeName }
                        };

                        // Milliseconds are divided by 1000.0 to report seconds, so 2500 ms is sent
                        // as 2.5.
                        _telemetryManager.TrackMetric(TelemetryNames.DeviceToolStartup, stopwatch.ElapsedMilliseconds / 1000.0, properties);

                        // A non-Ok creation result is passed to the shared handler, and the
                        // handler's result becomes this component's result.
                        if (createResult != ComponentResult.Ok)
                        {
                            return await HandleComponentResult(component, createResult, null);
                        }
                    }
                    catch (OperationCanceledException)
                    {
                        // Cancellation is rethrown unchanged, so it is not logged or shown as a
                        // component error.
                        throw;
                    }
                    catch (System.Runtime.Remoting.RemotingException e)
                    {
                        // Cancellation wrapped inside a remoting exception is unwrapped and
                        // rethrown, so it behaves like a direct cancellation.
                        if (e.InnerException is OperationCanceledException)
                        {
                            throw e.InnerException;
                        }
                        else
                        {
                            // The inner exception may be null. In that case HandleResultAsync
                            // shows the generic unexpected-error message instead of the exception
                            // text.
                            var exception = e.InnerException;
                            _log.Error($"Unexpected Error occurred during int: {exception?.Message}", exception);
                            await HandleComponentResult(component, ComponentResult.Exception, exception);
                            return ComponentResult.Error;
                        }
                    }
                    catch (AggregateException e)
                    {
                        // Only the first inner exception is passed to the handler, but every inner
                        // exception is logged when none of them is a cancellation.
                        var exception = e.InnerExceptions[0];
                        // If any inner exception is a cancellation, the first one found is thrown
                        // instead of reporting an error.
                        var innerExceptions = e.InnerExceptions.Where(e => e is OperationCanceledException);
                        if (innerExceptions.ToArray().Length > 0)
                        {
                            throw innerExceptions.ToArray()[0];
                        }
                        else
                        {
                            foreach (var innerException in e.InnerExceptions)
                            {
                                _log.Error($"Unexpected Error occurred during int: {innerException?.Message}", innerException);
                            }
                        }
                        // The handler receives Exception, but the caller always gets Error,
                        // whatever the handler returns.
                        await HandleComponentResult(component, ComponentResult.Exception, exception);
                        return ComponentResult.Error;

                    }
                    catch (Exception e)
                    {
                        _log.Error($"Unexpected Error occurred during int: {e.Message}", e);
                        await HandleComponentResult(component, ComponentResult.Exception, e);
                        return ComponentResult.Error;
                    }
                }

                // This step also runs for components whose tool already existed; only the UI
                // metric depends on a tool having been created in this call.
                if (_componentActivatedAsync != null)
                {
                    // Start resumes this component's stopwatch without resetting it. The UI
                    // startup metric therefore includes the tool startup time.
                    stopwatch.Start();
                    await _componentActivatedAsync(component, ProgressHandler);

                    if (toolCreated)
                    {
                        var uiTypeName = _installationHelper.ToolManager?.DeviceToolTokens.FirstOrDefault(d => d.Manifest.ToolGuid == component.ToolGuid)?.Manifest.Id;
                        var uiProperties = new Dictionary<string, string>
                        {
                            { "TypeName", uiTypeName }
                        };

                        // This value is the time from the start of this activation to the end of
                        // the callback, minus the gap between the stop and the restart.
                        _telemetryManager.TrackMetric(TelemetryNames.DeviceToolUIStartup, stopwatch.ElapsedMilliseconds / 1000.0, uiProperties);
                    }
                }

                return ComponentResult.Ok;
            }
        }

        /// <summary>
        /// Shows the user-facing reaction to a failed activation, at most once at a time per tool
        /// GUID. A caller arriving while a handling task for the same GUID is running awaits that
        /// task and gets its result, even if its own result or exception differs.
        /// </summary>
        private async Task<ComponentResult> HandleComponentResult(SuiteComponent component, ComponentResult result, Exception? exception)
        {
            Task<ComponentResult>? handleResult = null;
            try
            {

                lock (_lock)
                {
                    if (!_toolGuidToHandleResultDictionary.TryGetValue(component.ToolGuid, out handleResult!))
                    {
                        // HandleResultAsync runs synchronously up to its first incomplete await,
                        // so that first part executes while _lock is held.
                        handleResult = HandleResultAsync();
                        _toolGuidToHandleResultDictionary[component.ToolGuid] = handleResult;
                    }
                }

                // The switch chooses the message, log entry and returned value: Error, Exception
                // and the not-installed cases return their own value, Canceled returns silently,
                // and any other value is turned into Error.
                async Task<ComponentResult> HandleResultAsync()
                {
                    switch (result)
                    {
                        case ComponentResult.Error:
                            await MessageHandler.ShowMessageAsync(string.Format(Resources.SuiteCore_CouldNotCreateComponent, component.Name), Resources.SuiteCore_CannotCreateComponent, SeverityLevel.Error);
                            _log.Error($"Could not create component {component.Name} because neither the typecode nor the toolguid was set!");
                            return result;

                        case ComponentResult.ToolIncompatible:
                        case ComponentResult.ToolNotInstalled:

                            // The metadata part number is used only in the log text; the catalog
                            // item uses the product part number below.
                            var metaData = component.MetaData.Items.FirstOrDefault(metadata => metadata.Name.Equals("Partnumber")) as MetaDataItem<string>;

                            // The product part number and order code come from the main
                            // engineering component, falling back to the first import component
                            // when it or its product is missing.
                            var partnumber = component.MainEngineeringComponent?.Product?.PartNumber ?? component.ImportComponents?.FirstOrDefault()?.Product?.PartNumber!;
                            var guid = component.ToolGuid;
                            var ordercode = component.MainEngineeringComponent?.Product?.OrderCode ?? component.ImportComponents?.FirstOrDefault()?.Product?.OrderCode!;

                            // A missing Generic Device Plugin is handled by offering the CodeSys
                            // plug-in instead: the suite part number, the CodeSys tool GUID and a
                            // fixed order code replace the component's own values.
                            if (result == ComponentResult.ToolNotInstalled && component.ToolGuid.Equals(ToolSuiteConstants.ToolGuid.GenericDevicePlugin))
                            {
                                partnumber = ToolSuiteConstants.Partnumbers.Suite;
                                guid = ToolSuiteConstants.ToolGuid.CodeSys;
                                ordercode = "Generic Device Plugin";

                                var fallbackResult = await MessageHandler.ShowMessageAsync(string.Format(Resources.SuiteCore_NoCodesysPluginInstalledForComponentMessage, component.Name), Resources.SuiteCore_NoPluginInstalledForComponentCaption, SeverityLevel.Info, MessageOptions.YesNo, MessageOption.Yes);
                                _log.Error($"The plug-in for component {component.Name} (Partnumber was {metaData?.Value}) is not installed or incompatible!");
                                // The install workflow runs only when the user answers Yes; the
                                // original result is returned either way.
                                if (fallbackResult == MessageOption.Yes)
                                {
                                    var catalogItem = new SuiteCatalogItem(guid, null)
                                    {
                                        PartNumber = partnumber,
                                        OrderCode = ordercode
                                    };

                                    var installPlugInWorkflow = new InstallProductWorkflow(catalogItem, System.Guid.Empty, _installationHelper);
                                    await installPlugInWorkflow.ExecuteAsync();
                                }
                                return result;
                            }
                            else
                            {
                                var openPluginCatalogResult = await MessageHandler.ShowMessageAsync(string.Format(Resources.SuiteCore_PlugInForComponentNotInstalledMessage, component.Name), Resources.SuiteCore_NoPluginInstalledForComponentCaption, SeverityLevel.Info, MessageOptions.YesNo, MessageOption.Yes);
                                _log.Error("The plug-in for component " + component.Name + " (Partnumber was " + metaData?.Value +
                                           ") is not installed or incompatible!");
                                // Same install offer as above, but for the component's own tool
                                // GUID, part number and order code.
                                if (openPluginCatalogResult == MessageOption.Yes)
                                {
                                    var catalogItem = new SuiteCatalogItem(guid, null)
                                    {
                                        PartNumber = partnumber,
                                        OrderCode = ordercode
                                    };

                                    var installPlugInWorkflow = new InstallProductWorkflow(catalogItem, System.Guid.Empty, _installationHelper);
                                    await installPlugInWorkflow.ExecuteAsync();
                                }
                                return result;
                            }

                        case ComponentResult.Canceled:
                            return result;

                        // Reached for any result not listed in the other cases. It shows the
                        // unexpected-error message and returns Error.
                        default:
                            _log.Error($"Unexpected return value when trying to create tool instance {result}");
                            var errorText = string.Format(Resources.SuiteCore_ActivateComponentUnexpectedError, component.Name);
                            await MessageHandler.ShowMessageAsync(errorText, Resources.SuiteCore_CannotCreateComponent, SeverityLevel.Error);
                            return ComponentResult.Error;

                        case ComponentResult.Exception:
                            if (exception != null)
                            {
                                // A timeout gets its own message naming the component instead of
                                // the exception text.
                                if (exception is TimeoutException)
                                {
                                    var messageTextException = string.Format(Resources.SuiteCore_ActivateComponentTimeout, component.Name);
                                    await MessageHandler.ShowMessageAsync(messageTextException, Resources.SuiteCore_CannotCreateComponent, SeverityLevel.Error);
                                    _log.Error($"Timeout during init: {component.Name}");
                                    return result;
                                }
                                else
                                {
                                    // The text shown is a repository status message mapped from
                                    // the exception message if one is found. Otherwise it is the
                                    // server-unavailable text for a failed search operation, or
                                    // the raw exception message.
                                    if (!DeviceRepositoryHelper.TryGetStatusMessage(exception.Message, out var statusMessage))
                                    {
                                        statusMessage = DeviceRepositoryHelper.IsSearchOperationFailed(exception.Message) ? Resources.SuiteCore_ServerUnavailable : exception.Message;
                                    }

                                    var errorCreatePlugInText = string.Format(Resources.SuiteCore_ActivateComponentError, statusMessage);
                                    await MessageHandler.ShowMessageAsync(errorCreatePlugInText, Resources.SuiteCore_CannotCreateComponent, SeverityLevel.Error);
                                    _log.Error($"Could not create Plugin: {exception.Message}", exception);
                                    return result;
                                }
                            }
                            else
                            {
                                await MessageHandler.ShowMessageAsync(string.Format(Resources.SuiteCore_ActivateComponentUnexpectedError, component.Name), Resources.SuiteCore_CannotCreateComponent, SeverityLevel.Error);
                                _log.Error($"Could not create Plugin");
                                return result;
                            }

                    }
                }

                // Await this task once, so potential error is thrown only once.
                // Errors will be handled in first execution so maybe dismiss exception here.
                var res = await handleResult;

                return res;
            }
            finally
            {
                // Remove task if no other component continued with handle result enabling next call to handle full error handling for next component (maybe different exception / resultState).
                ((ICollection<KeyValuePair<Guid, Task<ComponentResult>>>)_toolGuidToHandleResultDictionary).Remove(new KeyValuePair<Guid, Task<ComponentResult>>(component.ToolGuid, handleResult!));
            }
        }

        /// <inheritdoc />
        IEnumerable<SuiteComponent> IHaveComponents.GetComponents()
        {
            // Returns the full input, including components that PreExecuteAsync skipped.
            return _components;
        }
    }
}
