/*
 * Copies the items selected in the topology designer and adds UI on top of the shared copy
 * workflow. The constructor splits the selection into components and into the model connections
 * between component connectors, and passes both lists to the base through Components and
 * Connections. Before the base pre-execution step runs, a progress display is started. Progress
 * updates from the base get a resolved and optionally formatted caption. When a component's
 * plug-in is missing, the user is asked whether to install it, and an install workflow runs only
 * if they answer Ok.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.ComponentData;
using Zallevia.ComponentData.Contract;
using Zallevia.MyProjects.Facade.Interfaces;
using Zallevia.Plugin.Contract.Services;
using Zallevia.ToolManagement;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.Core.Fronts;
using Zallevia.ToolSuite.Core.Managers.Component;
using Zallevia.ToolSuite.Core.Properties;
using Zallevia.ToolSuite.Core.Services;
using Zallevia.ToolSuite.Core.ServicesAdapter;
using Zallevia.ToolSuite.Core.Workflows;
using Zallevia.ToolSuite.SDK.Clipboard;
using Zallevia.ToolSuite.SDK.Messenger;
using Zallevia.ToolSuite.SDK.Services;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.ToolSuite.SDK.Workflows;
using Zallevia.ToolSuite.TopologyEditor.ViewModels;
using Zallevia.ToolSuite.ViewModels.Catalog;
using Zallevia.ToolSuite.ViewModels.TopologyDesigner;
using Zallevia.DialogService;
using Zallevia.ToolSuite.Core.Constants;

namespace Zallevia.ToolSuite.Workflows
{
    public class CopyUIWorkflow : CopyWorkflowBase
    {
        /// <summary>
        /// Kept for the dialog service, main navigator and installation helper used when a plug-in
        /// is missing; the base only receives the component manager and service locator, each cast
        /// to a concrete type, and either cast throws InvalidCastException if systemInstances holds
        /// another implementation.
        /// </summary>
        private readonly SystemInstances _systemInstances;

        public CopyUIWorkflow(SystemInstances systemInstances, ClipboardManager clipboardManager,
            IEnumerable<SelectableTopologyItemViewModelBase> selectedItems) :
            base((ComponentManager)systemInstances.ComponentManager, (ToolServiceLocator)systemInstances.ServiceLocator, clipboardManager)
        {
            _systemInstances = systemInstances;

            var components = new List<SuiteComponent>();
            var connections = new List<SuiteConnection>();
            foreach (var selectableTopologyItemViewModelBase in selectedItems)
            {
                // A component item is recorded and the loop moves on, so it is never also tested
                // as a connection.
                if (selectableTopologyItemViewModelBase is TopologyComponentViewModel componentViewModel)
                {
                    components.Add(componentViewModel.Component);
                    continue;
                }

                if (selectableTopologyItemViewModelBase is TopologyConnectionViewModel connectionViewModel)
                {
                    // A connection is copied only when both of its ends are component connectors;
                    // a selected connection with any other kind of end is skipped.
                    if (connectionViewModel.SourceConnectorViewModel is TopologyComponentConnectorViewModel
                            sourceConnectorViewModel &&
                        connectionViewModel.SinkConnectorViewModel is TopologyComponentConnectorViewModel
                            sinkConnectorViewModel)
                    {
                        // The manager is asked for the model connections between the two
                        // connectors and every returned one is added, so one selected line may
                        // contribute more than one connection.
                        connections.AddRange(ComponentManager.GetConnections(sourceConnectorViewModel.Connector,
                            sinkConnectorViewModel.Connector));
                    }
                }
            }

            Components = components;
            Connections = connections;
        }

        protected override async Task<bool> PreExecuteAsync(CancellationToken ct)
        {
            await ProgressHandler.BeginProgressAsync(null, null);
            return await base.PreExecuteAsync(ct);
        }

        protected override async Task OnToolNotInstalledAsync(SuiteComponent component)
        {
            // Ask user if he wants to install the PlugIn now.
            var toolMissingResult = await _systemInstances.DialogService.ShowMessageDialogAsync(
                string.Format(Resources.SuiteCore_PlugInForComponentNotInstalledMessage, component.Name),
                caption: Resources.SuiteCore_NoPluginInstalledForComponentCaption,
                icon: DialogIcon.Warning, buttons: Zallevia.Suite.Design.DialogButtons.OkCancelDialogButtons);
            // Only Ok starts an install; Cancel returns at once.
            if (toolMissingResult == (int)DialogResult.Ok)
            {
                // The catalog item is keyed by the component's tool guid; part number and order
                // code come from its main engineering component and are null if that component or
                // its product is null, and the cast to Component throws if the component is
                // another SuiteComponent type.
                var catalogItem = new SuiteCatalogItem(component.ToolGuid)
                {
                    PartNumber = ((Zallevia.ComponentData.Component)component).MainEngineeringComponent?.Product?.PartNumber,
                    OrderCode = ((Zallevia.ComponentData.Component)component).MainEngineeringComponent?.Product?.OrderCode
                };
                var product = new ProductViewModel(_systemInstances.MainNavigator.WorkSpaceViewModel.ProductCatalogVm.CatalogViewModel,
                    catalogItem);
                var wf = new InstallProductWorkflow(product.CatalogItem, product.RequiredTool, _systemInstances.ProductInstallationHelper);
                // The install workflow is run on the thread pool and WaitEx is called on that task
                // before the method returns.
                Task.Run(async () => await wf.ExecuteAsync()).WaitEx();
            }
        }

        protected override Task OnProgressAsync(string captionKey, string message, object parameter)
        {
            // The key is looked up in the resources and an unknown key is shown as it stands; for
            // example a key whose text is "Copying {0}" with parameter "Motor1" gives "Copying
            // Motor1", a null parameter leaves the text unformatted, and a null message becomes
            // the please-wait text.
            var caption = Properties.Resources.ResourceManager.GetString(captionKey) ?? captionKey;
            caption = parameter == null ? caption : string.Format(caption, parameter);
            return ProgressHandler.UpdateProgressAsync(caption,
                message ?? Resources.SuiteCore_PleaseWait);
        }
    }
}
