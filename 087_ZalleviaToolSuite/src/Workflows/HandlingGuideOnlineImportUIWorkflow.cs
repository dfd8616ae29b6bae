/*
 * Runs an import through the shared import workflow and adds dialogs and diagram selection to it.
 * For the run, OnComponentAdded is attached to the component manager's ComponentAdded event; it
 * selects the first diagram component named like the added one and then detaches itself. The
 * handler is also removed when the main step fails, or when the post step fails or finds no
 * components. Errors appear as error dialogs and success as a message with the component count. A
 * component lacking its plug-in leads to an install prompt and a catalog refresh.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.ComponentData.Contract;
using Zallevia.DialogService;
using Zallevia.MyProjects.Facade.Interfaces;
using Zallevia.Plugin.Contract.Services;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.Core.Fronts;
using Zallevia.ToolSuite.Core.Managers.Component;
using Zallevia.ToolSuite.Core.Workflows;
using Zallevia.ToolSuite.Managers;
using Zallevia.ToolSuite.Properties;
using Zallevia.ToolSuite.SDK.Messenger;
using Zallevia.ToolSuite.SDK.Recording;
using Zallevia.ToolSuite.SDK.Services;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.ToolSuite.ViewModels.Backstage;
using Zallevia.ToolSuite.ViewModels.TopologyDesigner;
using Zallevia.ToolSuite.Workflows;
using Zallevia.ToolSuite.XpdImporter;

namespace Zallevia.ToolSuite.Workflows
{
    internal class HandlingGuideOnlineImportUIWorkflow : ImportWorkflow
    {
        private readonly SystemInstances _systemInstances;
        private readonly IDialogService _dialogService;
        private readonly ComponentManager _componentManager;
        private readonly Mediator _mediator;
        private readonly IDispatcherService _dispatcher;
        private readonly IMainNavigator _mainNavigator;

        public HandlingGuideOnlineImportUIWorkflow(BaseImporter importer, SystemInstances systemInstances, string importPath)
            : base(importer, systemInstances.ComponentManager, systemInstances.CatalogManager, systemInstances.DataModelRunner, importPath)
        {
            _systemInstances = systemInstances;

            _dialogService = _systemInstances.DialogService;
            _componentManager = _systemInstances.ComponentManager;
            _mediator = _systemInstances.Mediator;
            _dispatcher = _systemInstances.Dispatcher;
            _mainNavigator = _systemInstances.MainNavigator;
        }



        protected override async Task<bool> MainExecuteAsync(CancellationToken ct)
        {
            // The handler is attached only for this run and detaches itself after the first
            // ComponentAdded, so only one component is selected. It is also removed when the
            // import fails or is cancelled.
            _componentManager.GetAsyncEvents(_dispatcher).ComponentAdded += OnComponentAdded;

            // Starts as false so that an exception from the base also detaches the handler in the
            // finally block.
            var succeeded = false;
            try
            {
                succeeded = await base.MainExecuteAsync(ct);
                return succeeded;
            }
            finally
            {
                // On success the handler stays attached, and PostExecuteAsync decides whether to
                // remove it.
                if (!succeeded)
                {
                    _componentManager.GetAsyncEvents(_dispatcher).ComponentAdded -= OnComponentAdded;
                }
            }
        }

        protected override async Task<bool> PostExecuteAsync(CancellationToken ct)
        {
            if (!await base.PostExecuteAsync(ct))
            {
                // A failed post step reports no success, so the handler is removed instead of
                // waiting for a later addition.
                _componentManager.GetAsyncEvents(_dispatcher).ComponentAdded -= OnComponentAdded;
                return false;
            }
            // With no imported components the handler is removed here; the success message below
            // is still shown, with a count of 0.
            if (_componentDataList.Count == 0)
            {
                _componentManager.GetAsyncEvents(_dispatcher).ComponentAdded -= OnComponentAdded;
            }
            // The count comes from _componentDataList, so two entries give a message formatted
            // with 2.
            _dialogService
                .ShowMessageDialogAsync(string.Format(Resources.Suite_ImportedMultipleComponentsSuccessfulMessage, _componentDataList.Count),
                    Resources.Suite_ImportedComponentSuccessfulCaption, DialogIcon.Valid, DialogButtons.Ok).WaitEx();
            return true;
        }

        /// <summary>
        /// Errors from the base are shown in an error dialog with only an Ok button, and WaitEx is
        /// called on the dialog task.
        /// </summary>
        protected override void HandleError(string caption, string message)
        {
            _dialogService
                .ShowMessageDialogAsync(message, caption, DialogIcon.Error, DialogButtons.Ok).WaitEx();
        }

        protected override async Task<IEnumerable<SuiteCatalogItem>> HandlePluginForNotInstalledComponentAsync(EngineeringComponentData component)
        {
            // Ask user if he wants to install the PlugIn now.
            var toolMissingResult = await _dialogService.ShowMessageDialogAsync(
                string.Format(Core.Properties.Resources.SuiteCore_PlugInForComponentNotInstalledMessage, component.Name),
                caption: Core.Properties.Resources.SuiteCore_NoPluginInstalledForComponentCaption,
                icon: DialogIcon.Warning, buttons: DialogButtons.OkCancel);
            // Only Ok opens the install; the catalog is refreshed after either answer.
            if (toolMissingResult == (int)DialogResult.Ok)
            {
                // The catalog item has an empty tool guid; part number and order code come from
                // the component's product and are null when it has none.
                var product = new ProductViewModel(_mainNavigator.WorkSpaceViewModel.ProductCatalogVm.CatalogViewModel,
                    new SuiteCatalogItem(Guid.Empty)
                    {
                        PartNumber = component.Product?.PartNumber,
                        OrderCode = component.Product?.OrderCode
                    });
                var productHandler = _systemInstances.Create<IProductHandler>();
                var availabilityHandler = _systemInstances.Create<IAvailabilityHandler>();
                var wf = new InstallProductUIWorkflow(product, _systemInstances.DialogService, _systemInstances.ToolManager, _systemInstances.UpdateManager, productHandler, availabilityHandler);
                // The install runs on the thread pool and WaitEx is called on its task before the
                // catalog is refreshed.
                Task.Run(async () => await wf.ExecuteAsync()).WaitEx();
            }

            // The refreshed catalog is what the base receives; the second out value is dropped.
            _catalogManager.RefreshCatalog(out var catalog, out _);
            return catalog;
        }
        private void OnComponentAdded(object sender, SuiteComponent e)
        {
            // Matching is by a case-sensitive name comparison among the topology component items
            // of the main diagram; the first match wins, and no match leaves the selection
            // unchanged.
            var addedComponent = (from comp in _mainNavigator.WorkSpaceViewModel.MainDiagramViewModel.Items.OfType<TopologyComponentViewModel>()
                                  where comp.Component.Name.Equals(e.Name)
                                  select comp).FirstOrDefault();

            if (addedComponent != null)
            {
                // The selection is cleared so that only the new component is selected, and then
                // the mediator sends ExternalSelectionDoneMessage with true.
                _mainNavigator.WorkSpaceViewModel.MainDiagramViewModel.ClearSelectedItemsCommand.Execute(null);
                addedComponent.IsSelected = true;
                _mediator.NotifyColleagues("ExternalSelectionDoneMessage", true);
            }

            // Detaching on the first call, whether or not a match was found, means later additions
            // are not selected.
            _componentManager.GetAsyncEvents(_dispatcher).ComponentAdded -= OnComponentAdded;

        }
    }
}
