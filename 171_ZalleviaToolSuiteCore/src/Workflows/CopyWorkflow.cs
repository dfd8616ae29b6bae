/*
 * Copies a selection of components and connections to the clipboard. PreExecuteAsync snapshots
 * both sequences, marks the components busy and opens progress; MainExecuteAsync makes sure every
 * component has a tool, offering to install a missing plug-in and retrying once, then builds graph
 * data and puts it on the clipboard; FinalizeAsync releases the busy marks. The workflow returns
 * false and leaves the clipboard untouched when any tool cannot be made, when creation throws or
 * when the user cancels the install prompt, and it throws for the hard failure results.
 */
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Tool.Contract;
using Zallevia.ComponentData.Contract;
using Zallevia.ToolManagement;
using Zallevia.ToolSuite.SDK.Workflows;
using System.Collections.Generic;
using System;
using System.Linq;
using System.Reflection;
using Zallevia.ToolSuite.Core.Busy;
using Zallevia.ToolSuite.Core.Clipboard;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.Core.Managers.Component;
using Zallevia.ToolSuite.Core.ProjectManagement;
using Zallevia.ToolSuite.Core.Properties;
using Zallevia.ToolSuite.SDK.Clipboard;
using Zallevia.ToolSuite.SDK.Data;
using static Zallevia.ToolSuite.SDK.Extensions;
using Zallevia.ToolSuite.SDK.Log;
using ComponentResult = Zallevia.ToolSuite.Core.Managers.Component.ComponentResult;

namespace Zallevia.ToolSuite.Core.Workflows
{
    /// <summary>
    /// Workflow for copy actions.
    /// </summary>
    /// <seealso cref="Workflow" />
    public class CopyWorkflow : Workflow, IHaveComponents
    {
        /// <summary>
        /// One logger for the declaring type, shared by all instances.
        /// </summary>
        protected static readonly Log Logger = new Log(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IEnumerable<SuiteComponent> _components;
        private readonly IEnumerable<SuiteConnection> _connections;
        /// <summary>
        /// Set by SetBusy in PreExecuteAsync and disposed in FinalizeAsync without a null check, so
        /// that order of calls is required.
        /// </summary>
        private IDisposable _busyHandles;
        /// <summary>
        /// Arrays taken once before the main step, so every later step works on the same fixed
        /// selection even if the source sequences are lazy or change.
        /// </summary>
        private SuiteComponent[] _componentsToCopy;
        private SuiteConnection[] _connectionsToCopy;

        /// <summary>
        /// Initializes a new instance of the <see cref="CopyWorkflow"/> class.
        /// </summary>
        /// <param name="componentManager">The component manager.</param>
        /// <param name="serviceLocator">The service locator.</param>
        /// <param name="clipboardManager">The clipboard manager.</param>
        /// <param name="productInstallationHelper">The product installation helper.</param>
        /// <param name="components">The components.</param>
        /// <param name="connections">The connections.</param>
        public CopyWorkflow(
            IComponentManager componentManager,
            IToolServiceLocator serviceLocator,
            ClipboardManager clipboardManager,
            ProductInstallationHelper productInstallationHelper,
            IEnumerable<SuiteComponent> components,
            IEnumerable<SuiteConnection> connections)
        {
            ComponentManager = componentManager;
            ServiceLocator = serviceLocator;
            ClipboardManager = clipboardManager;
            ProductInstallationHelper = productInstallationHelper;
            _components = components;
            _connections = connections;
        }


        /// <summary>
        /// Gets the component manager.
        /// </summary>
        protected IComponentManager ComponentManager { get; }

        /// <summary>
        /// Gets the service locator.
        /// </summary>
        protected IToolServiceLocator ServiceLocator { get; }

        /// <summary>
        /// Gets the clipboard manager.
        /// </summary>
        protected ClipboardManager ClipboardManager { get; }

        /// <summary>
        /// Gets the product installation helper.
        /// </summary>
        protected ProductInstallationHelper ProductInstallationHelper { get; }

        /// <summary>
        /// Gets the components.
        /// </summary>
        protected IEnumerable<SuiteComponent> Components => _components.Safe();

        /// <summary>
        /// Connections to copy, read through the same Safe() wrapper as Components.
        /// </summary>
        protected IEnumerable<SuiteConnection> Connections => _connections.Safe();

        /// <summary>
        /// Method issued before the execution 
        /// </summary>
        /// <returns><c>True</c> if the main execution shall continue, else <c>False</c></returns>
        protected override async Task<bool> PreExecuteAsync(CancellationToken ct)
        {
            _componentsToCopy = Components.ToArray();
            _connectionsToCopy = Connections.ToArray();

            // Components are marked busy before any tool work starts and stay busy until
            // FinalizeAsync disposes the handle.
            _busyHandles = _componentsToCopy.SetBusy();
            // Caption and message are left empty here; the loop below fills them per component,
            // and 2000 ms is passed as the minimum visible time.
            await ProgressHandler.BeginProgressAsync(null, null, minVisibleTime: 2000);
            // The base result decides whether MainExecuteAsync runs at all.
            return await base.PreExecuteAsync(ct);
        }

        /// <summary>
        /// Performs the actual main workflow execution.
        /// </summary>
        /// <returns><c>True</c> if the main execution was successful and shall continue, else <c>False</c></returns>
        /// <exception cref="InvalidOperationException">Unable to create tool for component  + component.Name</exception>
        /// <exception cref="InvalidOperationException">Unspecified error when creating tool for component  + component.Name</exception>
        /// <exception cref="InvalidOperationException">Tool for component  + component.Name +  is incompatible</exception>
        /// <exception cref="InvalidOperationException">Component  + component.Name +  not in project</exception>
        protected override async Task<bool> MainExecuteAsync(CancellationToken ct)
        {
            var ret = true;
            foreach (var component in _componentsToCopy)
            {
                // The component lock is held across tool creation, the install prompt and any
                // installation, so no other code can work on that component meanwhile.
                using (await component.LockAsync())
                {
                    // Components that already have a tool are skipped, and their Virgin flag is
                    // left as it is.
                    if (ComponentManager.IsComponentToolCreated(component))
                        continue;
                    await ProgressHandler.UpdateProgressAsync(
                            string.Format(Resources.SuiteCore_CaptionInitiatingNamedComponent, component.Name),
                            Resources.SuiteCore_PleaseWait);
                    // tries counts successful installs; it allows exactly one retry of tool
                    // creation after an install.
                    int tries = 0;
                    bool toolCreated;
                    while (true)
                    {
                        ComponentResult result;
                        try
                        {
                            // The callback sends creation status into the message line while
                            // keeping the caption set just above.
                            result = await ComponentManager.CreateComponentToolAsync(component,
                                message => ProgressHandler.UpdateProgressAsync(null, message));
                        }
                        catch (Exception ex)
                        {
                            // An exception stops the whole copy at once: the user is shown the
                            // message, it is logged, and the remaining components are not
                            // processed; the using block still releases the lock.
                            await MessageHandler.ShowMessageAsync(ex.Message,
                                Resources.SuiteCore_CannotCreateComponent, SeverityLevel.Error);
#pragma warning disable S2589 // Boolean expressions should not be gratuitous
                            Logger.Error("Error in CreateComponentTool while copy: " + ex.Message, ex);
#pragma warning restore S2589 // Boolean expressions should not be gratuitous
                            return false;
                        }
                        // Four results throw InvalidOperationException, ToolNotInstalled asks the
                        // user, and every other value, including ones not listed, counts as
                        // success.
                        switch (result)
                        {
                            case ComponentResult.UnableToCreateTool:
                                throw new InvalidOperationException("Unable to create tool for component " + component.Name + "!");
                            case ComponentResult.Error:
                                throw new InvalidOperationException("Unspecified error when creating tool for component " + component.Name + "!");
                            case ComponentResult.ToolIncompatible:
                                throw new InvalidOperationException("Tool for component " + component.Name + " is incompatible!");
                            case ComponentResult.ComponentNotInProject:
                                throw new InvalidOperationException("Component " + component.Name + " not in project!");
                            case ComponentResult.ToolNotInstalled:
                                // Choosing Cancel ends the whole workflow with false, not just
                                // this component.
                                if (
                                    await MessageHandler.ShowMessageAsync(
                                        string.Format(
                                            Resources
                                                .SuiteCore_PlugInForComponentNotInstalledMessage,
                                            component.Name),
                                        Resources.SuiteCore_NoPluginInstalledForComponentCaption,
                                        SeverityLevel.Warning, MessageOptions.OkCancel) == MessageOption.Cancel)
                                    return false;
                                // Installs the product identified by the component's tool guid,
                                // with part number and order code taken from the main engineering
                                // component's product when there is one.
                                var installResult =
                                    await new InstallProductWorkflow(new SuiteCatalogItem(component.ToolGuid)
                                    {
                                        PartNumber = component.MainEngineeringComponent?.Product?.PartNumber,
                                        OrderCode = component.MainEngineeringComponent?.Product?.OrderCode
                                    }, Guid.Empty, ProductInstallationHelper)
                                        .ExecuteAsync(ct);
                                // Example: the first pass returns ToolNotInstalled and the install
                                // succeeds, so tries becomes 1 and creation runs again; if that
                                // returns ToolNotInstalled again, the user is asked and the
                                // install runs once more, but with tries at 1 the component is
                                // marked as failed.
                                if (tries == 0 && installResult)
                                {
                                    tries++;
                                    continue;
                                }
                                toolCreated = false;
                                break;
                            case ComponentResult.Ok:
                            case ComponentResult.PlugInAlreadyStarted:
                            case ComponentResult.PulginAlreadyStarted:
                            default:
                                // proceed
                                toolCreated = true;
                                break;
                        }
                        // Leaves the retry loop; only the continue above repeats it.
                        break;
                    }
                    if (toolCreated)
                        component.Virgin = false; //now we have a plugin the component is no longer virgin :)
                    else
                        ret = false;
                }
            }
            // One failed component is enough to leave the clipboard unchanged.
            if (!ret)
                return false;
            // An empty selection clears the clipboard instead of copying empty data.
            if (_componentsToCopy.Length == 0 && _connectionsToCopy.Length == 0)
            {
                ClipboardManager.ClearClipboard();
            }
            else
            {
                // Graph data is built from both snapshots with incomplete connections removed,
                // then passed through ProcessCodesysDataAsync with the component manager and
                // service locator before it goes on the clipboard.
                var data = await ClipboardComponentGraphData.CreateAsync(_componentsToCopy, _connectionsToCopy,
                    GraphDataConsolidationOption.RemoveIncompleteConnections);
                data = await data.ProcessCodesysDataAsync(ComponentManager, ServiceLocator);
                ClipboardManager.CopyToClipboard(data);
            }
            return true;
        }

        protected override Task FinalizeAsync(bool result)
        {
            // Busy marks are released whatever the result was.
            _busyHandles.Dispose();
            return base.FinalizeAsync(result);
        }

        /// <summary>
        /// Returns the sequence given to the constructor, not the snapshot taken in
        /// PreExecuteAsync.
        /// </summary>
        IEnumerable<SuiteComponent> IHaveComponents.GetComponents()
        {
            return _components;
        }
    }
}
