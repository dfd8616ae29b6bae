/*
 * Connects the activate-components workflow to the desktop UI. Progress updates go to one lazily
 * shown progress dialog, and messages and questions go to the dialog service. Tab creation goes to
 * an injected callback unless the UI is skipped. When a component has no plugin, the handler asks
 * the user, switches the sidebar to the product catalog, searches by the component's order code
 * and listens to the catalog view model's PropertyChanged event. When the search is ready, the
 * handler offers to install the first product found, then refreshes the catalog and the component.
 * The _component field carries the component from the prompt to that event handler.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using Zallevia.ComponentData;
using Zallevia.Plugin.Contract.Services;
using Zallevia.Suite.Design;
using Zallevia.ToolManagement;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.Core.Managers.Catalog;
using Zallevia.ToolSuite.Core.Managers.Component;
using Zallevia.ToolSuite.Core.Managers.Updating;
using Zallevia.ToolSuite.Core.Properties;
using Zallevia.ToolSuite.Core.Workflows;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.ToolSuite.SDK.Workflows;
using Zallevia.ToolSuite.ViewModels.Catalog;
using Zallevia.ToolSuite.ViewModels.SuiteWorkspace;
using Zallevia.ToolSuite.Workflows.Base;
using log4net;
using SeverityLevel=Zallevia.ToolSuite.SDK.Workflows.SeverityLevel;
using DialogButtons=Zallevia.DialogService.DialogButtons;
using DialogIcon=Zallevia.DialogService.DialogIcon;
using IDialogService=Zallevia.DialogService.IDialogService;
using IAvailabilityHandler=Zallevia.MyProjects.Facade.Interfaces.IAvailabilityHandler;
using IProductHandler=Zallevia.MyProjects.Facade.Interfaces.IProductHandler;

namespace Zallevia.ToolSuite.Workflows;

internal class ActivateComponentsUIWorkflowHandler : ActivateComponentsWorkflowHandler
{
    private readonly IDialogService _dialogService;
    private readonly IComponentManager _componentManager;
    private readonly ICatalogManager _catalogManager;
    private readonly IDispatcherService _dispatcherService;
    private readonly IUpdateManager _updateManager;
    private readonly IToolManager _toolManager;
    private readonly WorkSpaceViewModel _workSpaceViewModel;
    private readonly IProductHandler _productHandler;
    private readonly IAvailabilityHandler _availabilityHandler;
    private readonly Core.ProductInstallationHelper _installationHelper;
    /// <summary>
    /// When true, AddTab completes at once without calling the tab callback.
    /// </summary>
    private readonly bool _skipUI;
    /// <summary>
    /// When false, ResetDetails leaves the selected item's details unchanged.
    /// </summary>
    private readonly bool _resetDetails;
    private readonly Func<SuiteComponent, LazyProgressDialog, Task> _addTab;
    /// <summary>
    /// The single progress dialog shared by all UpdateProgress overloads and handed to the tab
    /// callback; it is disposed only in OnFinalizeAsync.
    /// </summary>
    private readonly LazyProgressDialog _progress;
    /// <summary>
    /// Set only after the user agrees to search, and read by CatalogViewModelPropertyChanged. It is
    /// cleared after a product is found, but it stays set when the search finds nothing.
    /// </summary>
    private SuiteComponent _component;
    
    public ActivateComponentsUIWorkflowHandler(SystemInstances systemInstances, Func<SuiteComponent, LazyProgressDialog, Task> addTab,
        bool skipUI, bool resetDetails)
    {
        _dialogService = systemInstances.DialogService;
        _componentManager = systemInstances.ComponentManager;
        _catalogManager = systemInstances.CatalogManager;
        // The dispatcher is captured once at construction; if Application.Current is null, the
        // null-conditional passes a null dispatcher.
        _dispatcherService = new Core.DispatcherService(System.Windows.Application.Current?.Dispatcher);
        _updateManager = systemInstances.UpdateManager;
        _toolManager = systemInstances.ToolManager;
        
        _productHandler = systemInstances.Create<IProductHandler>();
        _availabilityHandler = systemInstances.Create<IAvailabilityHandler>();
        _installationHelper = systemInstances.ProductInstallationHelper;

        _workSpaceViewModel = systemInstances.MainNavigator.WorkSpaceViewModel;
        _addTab = addTab;
        _skipUI = skipUI;
        _resetDetails = resetDetails;
        _progress = new LazyProgressDialog(_dialogService);
    }

    /// <summary>
    /// Close the progress dialog. Returns done.
    /// </summary>
    public override Task OnFinalizeAsync(object workflow, bool result)
    {
        // Runs whatever the result is; disposing the shared dialog is the only finalization step.
        _progress.Dispose();
        return Task.CompletedTask;
    }

    /// <summary>
    /// Reset details view.
    /// </summary>
    public override void ResetDetails()
    {
        // A null SelectedItemDetails is skipped through the null-conditional call.
        if (_resetDetails)
            _workSpaceViewModel.SelectedItemDetails?.Reset();
    }

    /// <summary>
    /// Update progress dialog visibility.
    /// </summary>
    public override Task UpdateProgress()
    {
        // Passes a fixed 2000 to KeepVisibleFor and hands the returned task to the caller.
        return _progress.KeepVisibleFor(2000);
    }

    /// <summary>
    /// Update progress dialog with caption and message.
    /// </summary>
    public override Task UpdateProgress(string caption, string message)
    {
        return _progress.UpdateAsync(caption, message);
    }
    
    /// <summary>
    /// Update progress dialog with a simple message.
    /// </summary>
    public override Task UpdateProgress(string message)
    {
        return _progress.UpdateMessageAsync(message);
    }

    /// <summary>
    /// Create a component tab and show its content view.
    /// </summary>
    public override Task AddTab(SuiteComponent component)
    {
        // The callback receives the shared progress dialog, so tab creation can report through the
        // same dialog as the workflow.
        return _skipUI ? Task.CompletedTask : _addTab(component, _progress);
    }

    /// <summary>
    /// Will start a catalog search using the main engineering component of the given component.
    /// The instances of the found product could then be used to install the plugin.
    /// </summary>
    public override void SearchForAvailablePlugins(SuiteComponent component)
    {
        // Cleared first so that declining the prompt leaves no earlier component for the catalog
        // handler to pick up.
        _component = null;

        // ResultEx is used to get the user's answer before this void method continues.
        var result = _dialogService.ShowMessageDialogAsync(
            string.Format(Resources.SuiteCore_MainWindowViewModelNoPluginInstalledForComponentMessage,
                component.Name),
            Resources.SuiteCore_CannotCreateComponent, DialogIcon.Information, DialogButtons.YesNo).ResultEx();
        
        if (result == (int)Zallevia.DialogService.DialogResult.Yes)
        {
            // Reset search input properties.
            _workSpaceViewModel.ProductCatalogVm.CatalogViewModel.SearchText = null;

            // Store component for further process steps.
            _component = component;

            // Navigate to catalog search view.
            if (!_workSpaceViewModel.SelectedSidebar.Equals(_workSpaceViewModel.ProductCatalogVm))
                _workSpaceViewModel.SelectedSidebar = _workSpaceViewModel.ProductCatalogVm;

            // Execute search.
            _workSpaceViewModel.ProductCatalogVm.CatalogViewModel.SearchText =
                component.MainEngineeringComponent?.Product?.OrderCode;

            // Subscribe to search end event.
            _workSpaceViewModel.ProductCatalogVm.CatalogViewModel.PropertyChanged +=
                CatalogViewModelPropertyChanged;
        }
    }

    /// <summary>
    /// Handle message with respect to given severity.
    /// </summary>
    public override Task<int> HandleMessage(string message, string caption, SeverityLevel severity)
    {
        switch (severity)
        {
            case SeverityLevel.Error:
                return _dialogService.ShowMessageDialogAsync(message, caption, DialogIcon.Error, DialogButtons.Ok);
            case SeverityLevel.Warning:
                return _dialogService.ShowMessageDialogAsync(message, caption, DialogIcon.Warning, DialogButtons.Ok);
            case SeverityLevel.Info:
                return _dialogService.ShowMessageDialogAsync(message, caption, DialogIcon.Information, DialogButtons.Ok);
            // Success and any unlisted severity show no dialog and complete with
            // MessageBoxResult.None cast to int.
            case SeverityLevel.Success:
            default:
                return Task.FromResult((int)System.Windows.MessageBoxResult.None);
        }
    }

    /// <summary>
    /// Ask a question to the user.
    /// </summary>
    public override Task<int> HandleQuestion(string message, string caption)
    {
        return _dialogService.ShowMessageDialogAsync(message, caption, DialogIcon.Question, DialogButtons.YesNo);
    }

    /// <summary>
    /// Builds a catalog item and product view model from the given identifiers, bound to the
    /// current catalog view model, and installs it synchronously.
    /// </summary>
    public override void InstallProduct(Guid toolGuid, string partNumber, string orderCode)
    {
        var product = new ProductViewModel(_workSpaceViewModel.ProductCatalogVm.CatalogViewModel,
            new SuiteCatalogItem(toolGuid)
            {
                PartNumber = partNumber,
                OrderCode = orderCode
            });
        InstallProduct(product);
    }

    private void InstallProduct(ProductViewModel product)
    {
        var workflow = new InstallProductWorkflow(product.CatalogItem, product.RequiredTool, _installationHelper, false);
        // Runs the workflow on the thread pool and waits on it with WaitEx, so the caller does not
        // continue until installation ends.
        Task.Run(async () => await workflow.ExecuteAsync()).WaitEx();
    }
    
    private void CatalogViewModelPropertyChanged(object sender, PropertyChangedEventArgs args)
    {
        // Each event can match at most one of the two branches, because the branches test
        // different property names.
        if (args.PropertyName.Equals(nameof(_workSpaceViewModel.ProductCatalogVm.CatalogViewModel.ErrorOccurred)) &&
            _workSpaceViewModel.ProductCatalogVm.CatalogViewModel.ErrorOccurred)
        {
            // Reset event subscription.
            _workSpaceViewModel.ProductCatalogVm.CatalogViewModel.PropertyChanged -=
                CatalogViewModelPropertyChanged;
            
            // Show error.
            _dialogService.ShowMessageDialogAsync(string.Format(
                    Zallevia.ToolSuite.Properties.Resources
                        .Suite_NoPluginFoundErrorMessage,
                    _component?.Name,
                    _workSpaceViewModel.ProductCatalogVm.CatalogViewModel.ErrorText),
                Resources.SuiteCore_NoPlugInForComponentCaption,
                DialogIcon.Error, DialogButtons.Ok).ResultEx();
        }
        
        // This branch touches view models and shows dialogs. When raised off the dispatcher
        // thread, it re-raises itself through Invoke and returns, so the work below runs only on
        // the dispatcher thread.
        if (args.PropertyName.Equals(nameof(_workSpaceViewModel.ProductCatalogVm.CatalogViewModel.SearchReady)) &&
            _workSpaceViewModel.ProductCatalogVm.CatalogViewModel.SearchReady)
        {
            if (!_dispatcherService.CheckAccess())
            {
                _dispatcherService.Invoke(() =>
                {
                    CatalogViewModelPropertyChanged(sender, args);
                });

                return;
            }
            
            // Reset event subscription.
            _workSpaceViewModel.ProductCatalogVm.CatalogViewModel.PropertyChanged -=
                CatalogViewModelPropertyChanged;

            // Only the first item of a ProductListViewModel is used; any other list type yields
            // null and leads to the not-found branch. The item is read before the catalog is
            // reset.
            var product =
                (_workSpaceViewModel.ProductCatalogVm.CatalogViewModel.CurrentList as ProductListViewModel)
                ?.Items.FirstOrDefault();
            _workSpaceViewModel.ProductCatalogVm.CatalogViewModel.Reset();

            if (product != null)
            {
                var result = _dialogService.ShowMessageDialogAsync(
                        string.Format(Zallevia.ToolSuite.Properties.Resources.Suite_FoundPlugInForComponent,
                            _component.Name),
                        Zallevia.ToolSuite.Properties.Resources.Suite_FoundPlugInForComponentCaption,
                        icon: DialogIcon.Error, buttons: DialogButtons.YesNo)
                    .ResultEx();
                
                // Copied to a local and cleared so the stored component is consumed once, whatever
                // the user answers.
                var component = _component;
                _component = null;

                // Install plugin for the component if the user agrees.
                if (result == (int)Zallevia.DialogService.DialogResult.Yes)
                {
                    InstallProduct(product);

                    // Refresh catalog products.
                    _catalogManager.RefreshCatalog(out var products, out _);

                    SuiteCatalogItem suiteCatalogItem = null;
                    // Takes the first catalog item whose order code equals the component's product
                    // order code. object.Equals treats two nulls as equal, so a component without
                    // an order code matches an item whose order code is also null. If nothing
                    // matches, null is passed to RefreshComponent.
                    foreach (var catalogItem in products)
                    {
                        if (Equals(component.MainEngineeringComponent?.Product?.OrderCode, catalogItem.OrderCode))
                        {
                            suiteCatalogItem = catalogItem;
                            break;
                        }
                    }

                    // Refresh the selected component.
                    _componentManager.RefreshComponent(component, suiteCatalogItem);
                }
            }
            else
            {
                // On this path _component was not cleared, so its Name is still available for the
                // message.
                _dialogService.ShowMessageDialogAsync(
                        string.Format(Zallevia.ToolSuite.Core.Properties.Resources.SuiteCore_NoPlugInForComponent,
                            _component.Name),
                        Zallevia.ToolSuite.Core.Properties.Resources.SuiteCore_NoPlugInForComponentCaption,
                        icon: DialogIcon.Error, buttons: DialogButtons.Ok)
                    .ResultEx();
            }
        }
    }
}
