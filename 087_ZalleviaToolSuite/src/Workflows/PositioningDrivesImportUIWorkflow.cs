/*
 * Imports a positioning drive project through the given importer and wraps the base import
 * workflow with dialogs and selection handling. MainExecuteAsync hooks OnComponentAdded to the
 * component manager's ComponentAdded event around the base import. PostExecuteAsync shows a
 * success dialog naming the first imported component. HandlePluginForNotInstalledComponentAsync
 * can start a product install before it refreshes the catalog. HandleError shows errors in a modal
 * dialog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Zallevia.Application.Contract.Facade;
using Zallevia.ComponentData.Contract;
using Zallevia.CoreServices.Contract.Interfaces;
using Zallevia.DialogService;
using Zallevia.MyProjects.Datastore;
using Zallevia.MyProjects.Facade.Interfaces;
using Zallevia.Plugin.Contract.Services;
using Zallevia.ToolManagement;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.Core.Managers.Catalog;
using Zallevia.ToolSuite.Core.Managers.Component;
using Zallevia.ToolSuite.Managers;
using Zallevia.ToolSuite.Properties;
using Zallevia.ToolSuite.SDK.Messages;
using Zallevia.ToolSuite.SDK.Messenger;
using Zallevia.MyProjects.TechHubSolution.Manager;
using Zallevia.ToolSuite.XpdImporter;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Core.Workflows;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.ToolSuite.TopologyEditor.Datastore;
using Zallevia.ToolSuite.TopologyEditor.ViewModels;
using Zallevia.ToolSuite.ViewModels.Backstage;
using Zallevia.ToolSuite.ViewModels.TopologyDesigner;
using Zallevia.ToolSuite.ViewModels.WorkSpace;

namespace Zallevia.ToolSuite.Workflows
{
    class PositioningDrivesImportUIWorkflow : ImportWorkflow
    {
        private readonly SystemInstances _systemInstances;
        private readonly IDialogService _dialogService;
        private readonly ComponentManager _componentManager;
        private readonly Mediator _mediator;
        /// <summary>
        /// Both subscribing and unsubscribing go through GetAsyncEvents with this same dispatcher,
        /// so the handler is removed from events obtained the same way it was added.
        /// </summary>
        private readonly IDispatcherService _dispatcher;
        private readonly IMainNavigator _mainNavigator;

        public PositioningDrivesImportUIWorkflow(BaseImporter importer, SystemInstances systemInstances, string importPath)
            : base(importer, systemInstances.ComponentManager, systemInstances.CatalogManager, systemInstances.DataModelRunner, importPath)
        {
            _systemInstances = systemInstances;
            _dialogService = _systemInstances.DialogService;
            _componentManager = _systemInstances.ComponentManager;
            _mediator = _systemInstances.Mediator;
            _dispatcher = _systemInstances.Dispatcher;
            _mainNavigator = _systemInstances.MainNavigator;
        }

        protected override async Task<bool> MainExecuteAsync(System.Threading.CancellationToken ct)
        {
            // The handler is attached before the import so the added component can be selected; it
            // detaches itself on the first event, or here when the import fails or adds no component.
            _componentManager.GetAsyncEvents(_dispatcher).ComponentAdded += OnComponentAdded;
            // Starts false so that an exception from the base import leaves it false, and the
            // finally block then removes the handler.
            var succeeded = false;
            try
            {
                succeeded = await base.MainExecuteAsync(ct).ConfigureAwait(true);
                return succeeded;
            }
            finally
            {
                // When the import succeeded and produced component data, the handler stays
                // attached so that the expected ComponentAdded event can select the component and
                // remove the handler itself.
                if (!succeeded || _componentDataList == null || _componentDataList.Count == 0)
                {
                    _componentManager.GetAsyncEvents(_dispatcher).ComponentAdded -= OnComponentAdded;
                }
            }
        }

        protected override async Task<bool> PostExecuteAsync(System.Threading.CancellationToken ct)
        {
            if (!await base.PostExecuteAsync(ct))
            {
                return false;
            }

            // The dialog is blocked on with WaitEx, so this step ends only after the user closes
            // it. It takes the Name of the first item of the first entry in _componentDataList,
            // which assumes the list has at least one entry.
            _dialogService.ShowMessageDialogAsync(
                string.Format(Resources.Suite_ImportedComponentSuccessfulMessage, _componentDataList.First().Item1.Name),
                Resources.Suite_ImportedComponentSuccessfulCaption,
                DialogIcon.Information,
                DialogButtons.Ok)
                .WaitEx();

            return true;
        }

        protected override void HandleError(string caption, string message)
        {
            // This override is synchronous, so it blocks on the dialog until it is dismissed; the
            // caption and message arguments are passed to the dialog in the reverse order from how
            // they are received.
            _dialogService.ShowMessageDialogAsync(message, caption, DialogIcon.Error, DialogButtons.Ok).WaitEx();
        }

        protected override async Task<IEnumerable<SuiteCatalogItem>> HandlePluginForNotInstalledComponentAsync(EngineeringComponentData component)
        {
            var result = await _dialogService.ShowMessageDialogAsync(
                string.Format(Core.Properties.Resources.SuiteCore_PlugInForComponentNotInstalledMessage, component.Name),
                Core.Properties.Resources.SuiteCore_NoPluginInstalledForComponentCaption,
                DialogIcon.Warning,
                DialogButtons.OkCancel
                ).ConfigureAwait(true);

            // The product view model and install workflow are built only when the dialog returns
            // 3; any other result goes straight to the catalog refresh.
            if (result == 3)
            {
                // The catalog item carries only the component's part number and order code, both
                // null when the component has no Product.
                var productViewModel = new ProductViewModel(_mainNavigator.WorkSpaceViewModel.ProductCatalogVm.CatalogViewModel,
                    new SuiteCatalogItem(Guid.Empty, null) { PartNumber = component.Product?.PartNumber, OrderCode = component.Product?.OrderCode });
                var productHandler = _systemInstances.Create<IProductHandler>();
                var availabilityHandler = _systemInstances.Create<IAvailabilityHandler>();

                var wf = new InstallProductUIWorkflow(productViewModel, _systemInstances.DialogService,
                    _systemInstances.ToolManager, _systemInstances.UpdateManager, productHandler, availabilityHandler,
                    false);

                // The install workflow runs on a thread-pool task while this method blocks on it
                // with WaitEx until it finishes.
                Task.Run(async () =>
                {
                    await wf.ExecuteAsync();
                })
                .WaitEx();

            }

            // The catalog is refreshed on every path, so the returned items include any product
            // installed just above; the second out value is discarded.
            _catalogManager.RefreshCatalog(out var suiteCatalogItems, out _, false);
            return suiteCatalogItems;
        }

        private void OnComponentAdded(object sender, SuiteComponent e)
        {
            // The view model is matched by component name, so if several diagram components share
            // the name, the first one is selected.
            var vm = _mainNavigator.WorkSpaceViewModel.MainDiagramViewModel.Items.OfType<TopologyComponentViewModel>().FirstOrDefault(comp => comp.Component.Name.Equals(e.Name));
            if (vm != null)
            {
                _mainNavigator.WorkSpaceViewModel.MainDiagramViewModel.ClearSelectedItemsCommand.Execute(null);
                vm.IsSelected = true;
                _mediator.NotifyColleagues("ExternalSelectionDoneMessage", true);
            }
            // The handler removes itself whether or not a view model was found, so only the first
            // ComponentAdded event after the import is handled.
            _componentManager.GetAsyncEvents(_dispatcher).ComponentAdded -= OnComponentAdded;
        }
    }
}
