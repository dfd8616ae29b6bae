/*
 * Drives a product catalog side bar in two modes: browsing a tree of catalog paths, and searching
 * by text. In browse mode, SyncCatalog mirrors the catalog manager's paths into the static Catalog
 * map, and AdjustDepth turns the selected path and depth into a cached category list or product
 * list. When the search text goes from blank to non-blank, ToggleResultAsync starts RunIdlerAsync;
 * after 500 ms without typing it runs RunSearcherAsync, which adds remote results to _products
 * next to the local ones. The add commands all go through AddComponentAsync, which may import a
 * product, install a tool or install a device first. At the end it hands the product to the
 * mediator as "AddSelectedTopologyComponent". Catalog and LocalProducts are static, so every
 * instance reads and rebuilds the same data.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Threading;
using Zallevia.Cloud.Interfaces;
using Zallevia.Common.Contract;
using Zallevia.ComponentData.Contract;
using Zallevia.ComponentData.Contract.Device;
using Zallevia.DeviceServices.View.ViewModels;
using Zallevia.DialogService;
using Zallevia.MyProjects.Facade.Interfaces;
using Zallevia.MyProjects.Facade.ServiceJam;
using Zallevia.Plugin.Contract.Metadata;
using Zallevia.Suite.Design;
using Zallevia.ToolManagement;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.Core.Managers.Backstage;
using Zallevia.ToolSuite.Core.Managers.Catalog;
using Zallevia.ToolSuite.Core.Managers.Connection;
using Zallevia.ToolSuite.Core.Managers.Device;
using Zallevia.ToolSuite.Core.Managers.Identification;
using Zallevia.ToolSuite.Core.Managers.License;
using Zallevia.ToolSuite.Core.Managers.Notifications;
using Zallevia.ToolSuite.Core.Managers.SupportedTools;
using Zallevia.ToolSuite.Core.Managers.Telemetry;
using Zallevia.ToolSuite.Core.Model;
using Zallevia.ToolSuite.Core.Types;
using Zallevia.ToolSuite.Core.Workflows;
using Zallevia.ToolSuite.Properties;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.ToolSuite.SDK.Workflows;
using Zallevia.ToolSuite.TopologyEditor.Annotations;
using Zallevia.ToolSuite.TopologyEditor.Helpers;
using Zallevia.ToolSuite.ViewModels.Backstage;
using Zallevia.ToolSuite.XpdImporter;
using Zallevia.Theme.Infrastructure;
using Zallevia.ComponentData;
using RelayCommand = Zallevia.Theme.Infrastructure.RelayCommand;

namespace Zallevia.ToolSuite.ViewModels.SuiteWorkspace
{
    /// <summary>
    /// Property changes go through BindableBase.SetProperty, which reports through its bool result
    /// whether the stored value changed.
    /// </summary>
    public class CatalogViewModel : BindableBase
    {
        private static readonly Log _log = new Log(typeof(CatalogViewModel));
        private const string VendorZalleviaName = "Zallevia";
        /// <summary>
        /// Start point of navigation: constructor state, Reset and ResetCatalog use it, and
        /// AdjustDepth falls back to it when the selected path no longer exists.
        /// </summary>
        private static readonly CatalogPath RootCatalogPath = new CatalogPath(CatalogManager.UIRootPath);

        /// <summary>
        /// Empty category list shown when even the top path is missing from Catalog; its selection
        /// callback does nothing, and it is one static object shared by all instances.
        /// </summary>
        private static readonly CategoryListViewModel DefaultCategories =
            new CategoryListViewModel(Array.Empty<CatalogPath>(), s => { }) { Title = RootCatalogPath.ToString(1, 0) };

        /// <summary>
        /// Maps each category path to its child entries, keyed by child path. A null value marks a
        /// sub-category and a non-null value marks a product leaf, as SyncProducts builds it.
        /// SyncCatalog edits the inner dictionaries in place and does not replace them.
        /// </summary>
        private static readonly Dictionary<CatalogPath, Dictionary<CatalogPath, ProductViewModel>> Catalog =
            new Dictionary<CatalogPath, Dictionary<CatalogPath, ProductViewModel>>();

        /// <summary>
        /// Installed products from the catalog manager, refilled by SyncCatalog. After an install,
        /// the matching entry is found here by part number and used in place of the remote product.
        /// </summary>
        private static readonly List<ProductViewModel> LocalProducts =
            new List<ProductViewModel>();

        /// <summary>
        /// Keyed by the inner dictionary's KeyCollection. Dictionary hands out the same
        /// KeyCollection object for its whole life, so a cached list stays reachable while
        /// SyncCatalog keeps that inner dictionary.
        /// </summary>
        private readonly Dictionary<Dictionary<CatalogPath, ProductViewModel>.KeyCollection, ProductListViewModel>
            _productListViewModelCache =
                new Dictionary<Dictionary<CatalogPath, ProductViewModel>.KeyCollection, ProductListViewModel>();

        /// <summary>
        /// Same keying as the product cache, but holds the category lists of levels whose entries
        /// are sub-categories.
        /// </summary>
        private readonly Dictionary<Dictionary<CatalogPath, ProductViewModel>.KeyCollection, CategoryListViewModel>
            _categoryListViewModelCache =
                new Dictionary<Dictionary<CatalogPath, ProductViewModel>.KeyCollection, CategoryListViewModel>();

        private readonly CatalogManager _catalogManager;
        private readonly Dispatcher _dispatcher;
        /// <summary>
        /// Default view of _products, filtered by SearchFilter against the current SearchText; the
        /// SearchText setter refreshes it on every change.
        /// </summary>
        private readonly ListCollectionViewEx<ProductViewModel> _productsView;

        /// <summary>
        /// The factory makes the default view a ListCollectionViewEx, which the constructor's cast
        /// of CollectionViewSource.GetDefaultView depends on.
        /// </summary>
        private readonly ObservableCollectionEx<ProductViewModel> _products =
            new ObservableCollectionEx<ProductViewModel>(
                l => new ListCollectionViewEx<ProductViewModel>(l));

        /// <summary>
        /// Remote products added by the current online search round; the next round removes them
        /// from _products before searching again.
        /// </summary>
        private readonly List<ProductViewModel> _foundProducts = new List<ProductViewModel>();
        private readonly string _name;
        private readonly SystemInstances _systemInstances;
        /// <summary>
        /// Bound to the synchronization context current at construction, so the object must be
        /// built on a thread that has one (the UI thread); otherwise
        /// FromCurrentSynchronizationContext throws.
        /// </summary>
        private readonly SynchronizedTaskRunner _focusRunner = new SynchronizedTaskRunner(null,
            TaskScheduler.FromCurrentSynchronizationContext());

        /// <summary>
        /// Runs ToggleResultAsync bodies through one runner, so starting and stopping the idler
        /// cannot interleave.
        /// </summary>
        private readonly SynchronizedTaskRunner _toggleRunner = new SynchronizedTaskRunner(null,
            TaskScheduler.FromCurrentSynchronizationContext());

        private readonly Action _close;

        /// <summary>
        /// Set while an import or install workflow runs; any other add request arriving meanwhile
        /// returns false right away.
        /// </summary>
        private bool _multiInvocationBlock;

        private bool _setFocusToProductList;
        private bool _setFocusToCatalogList;
        /// <summary>
        /// Backs BackCommand's CanExecute; it is false only while a back step is being applied.
        /// </summary>
        private bool _readyGoingBack = true;
        private ProductViewModel _selectedProduct;
        private string _searchText;

        /// <summary>
        /// The running idler loop, non-null only while in search mode; ToggleResultAsync starts it
        /// and stops it.
        /// </summary>
        private Task _idler;
        private CancellationTokenSource _idlerCancellation;
        private CancellationTokenSource _searcherCancellation;
        private CancellationTokenSource _searchUnchangedTokenSource;

        private CatalogPath _selectedPath = RootCatalogPath;
        /// <summary>
        /// Environment.TickCount at the last SearchText change; the idler waits until more than 500
        /// ms have passed since then.
        /// </summary>
        private int _lastTick;
        /// <summary>
        /// False means a search round is pending; the idler sets it true when it starts the round,
        /// and every text change or token refresh clears it again.
        /// </summary>
        private bool _idle;
        /// <summary>
        /// True once the online search of the current round has finished; HideHyperlink can also
        /// force it.
        /// </summary>
        private bool _ready;
        /// <summary>
        /// Set once IsFirstFoundItem has reported the first found product of a round, which ends
        /// the Searching indicator for that round.
        /// </summary>
        private bool _skipped;
        private bool _setFocusSearchBox;
        private CatalogPath _catalogListSelection;
        private ICatalogListViewModel _currentList = DefaultCategories;
        /// <summary>
        /// Number of levels below the root. AdjustDepth changes this field directly, without
        /// notification, when it skips levels that have a single child.
        /// </summary>
        private int _depth;
        private bool _errorOccurred;
        private string _errorText;

        /// <summary>
        /// Wires commands, the product view and events, then starts an asynchronous catalog refresh
        /// whose Refreshed event fills the catalog through SyncCatalog.
        /// </summary>
        public CatalogViewModel(string name, SystemInstances systemInstances, Action close)
        {
            // Dispatcher of the constructing thread; tool token refreshes and online results are
            // marshalled onto it.
            _dispatcher = Dispatcher.CurrentDispatcher;
            _name = name;
            _systemInstances = systemInstances;
            _close = close;
            _catalogManager = systemInstances.CatalogManager;
            _systemInstances.Mediator.Register(this);
            _systemInstances.ToolManager.TokensRefreshed += OnTokensRefreshed;

            AddComponentWithSearchBoxAndEnterCommand =
                new RelayCommand(AddComponentWithSearchBoxAndEnter, CanExecuteEvaluatorOnAddDevice);
            AddComponentWithListAndEnterCommand =
                new RelayCommand(AddComponentWithListAndEnter, CanExecuteEvaluatorOnAddDevice);
            AddComponentWithHeroButtonCommand =
                new RelayCommand(AddComponentWithHeroButton, CanExecuteEvaluatorOnAddDevice);
            AddComponentWithDoubleClickCommand =
                 new RelayCommand(AddComponentWithDoubleClick, CanExecuteEvaluatorOnAddDevice);
            AddComponentWithDropCommand =
                 new RelayCommand(AddComponentWithDrop, CanExecuteEvaluatorOnAddDevice);
            BackCommand = new RelayCommand(o =>
            {
                // At the top level the command does nothing.
                if (Depth > 0)
                {
                    try
                    {
                        // Turning ReadyGoingBack off disables the command while the Depth setter
                        // rebuilds the list, so a second back step cannot start midway.
                        ReadyGoingBack = false;
                        _log.Info($"Selected path: {_selectedPath}");
                        _log.Info($"Previous path: {_selectedPath?.PreviousPath}");
                        // The path must move up before Depth is decremented, because the Depth
                        // setter runs AdjustDepth on the new path with GoForward false.
                        _selectedPath = _selectedPath?.PreviousPath;
                        Depth--;
                    }
                    finally
                    {
                        ReadyGoingBack = true;
                    }
                }
            }, o =>
            {
                return ReadyGoingBack;
            });
            BackToRootCommand = new RelayCommand(o =>
            {
                // Goes back to the root with the first item selected and the list focused, not the
                // search box.
                Reset(false);
            });
            SkipCommand = new RelayCommand(o =>
            {
                // Skipping applies only while a product list is shown; it selects the
                // alphabetically first online result, or clears the selection when there is none.
                if (!(CurrentList is ProductListViewModel productListViewModel)) return;

                productListViewModel.SelectedItem = _foundProducts.OrderBy(p => p.Name).FirstOrDefault();
                FocusToProductList();
            });
            // The filter reads SearchText on each evaluation, so a refresh of the view is enough
            // to apply new text.
            _productsView = (ListCollectionViewEx<ProductViewModel>)CollectionViewSource.GetDefaultView(_products);
            _productsView.Filter = (item, processedItems) => SearchFilter(item, processedItems, SearchText);

            // Subscribed before the refresh starts, so the first refresh result reaches
            // SyncCatalog.
            _catalogManager.Refreshed += _catalogManager_Refreshed;
            _catalogManager.RefreshCatalogAsync();

            ActivateSelectedPathCommand = new RelayCommand(o => ActiveSelectedCatalogItem(null));
            FocusListCommand = new RelayCommand(o => FocusListAction());
        }

        /// <summary>
        /// Raises CanExecuteChanged only on an actual change, which re-evaluates BackCommand's
        /// button state.
        /// </summary>
        private bool ReadyGoingBack
        {
            get { return _readyGoingBack; }
            set
            {
                if (SetProperty(ref _readyGoingBack, value)) ((RelayCommand)BackCommand).RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Resolves the product to add, invokes the close action, and fills the gaps first: it
        /// imports products that have neither a tool nor a required tool, installs a missing tool,
        /// and installs a remote device. It returns true when the product ends with a tool and was
        /// sent to the mediator, and also after an import.
        /// </summary>
        private async Task<bool> AddComponentAsync(object o)
        {
            ProductViewModel product;
            Point? screenPosition = null;
            bool isServiceJamScan = false;
            // Drag and drop style callers pass (product, service scan flag, screen position); any
            // other parameter means the current list selection.
            if (o is ValueTuple < ProductViewModel, bool, Point > result)
            {
                product = result.Item1;
                isServiceJamScan = result.Item2;
                screenPosition = result.Item3;
            }
            else
            {
                product = _selectedProduct;
            }

            if (product == null) return false;

            bool updateCatalog = false;
            // The close action runs before any dialog or workflow, so it is invoked even when
            // nothing ends up being added.
            _close();

            // A product without its own tool cannot be inserted yet; it needs an import or a tool
            // install first.
            if (product.ToolGuid == Guid.Empty)
            {
                // This branch takes products with no required tool whose part number starts with
                // "C": ImageKey is Base64 content handed to the importer as a stream.
                if (product.RequiredTool == Guid.Empty && product.PartNumber.StartsWith("C"))

                {
                    // Guards against a second import starting while this one runs.
                    if (_multiInvocationBlock) return false;
                    _multiInvocationBlock = true;
                    try
                    {
                        var stream = new MemoryStream(Convert.FromBase64String(product.ImageKey));
                        var wf = new ImportWorkflow(new HgoImporter(), _systemInstances.ComponentManager,
                            _systemInstances.CatalogManager, _systemInstances.DataModelRunner,
                            new InstallProductSupport(_systemInstances), stream, product.PartNumber);
                        try
                        {
                            // Blocks the calling thread until the workflow ends. Cancellation
                            // arrives wrapped in an AggregateException and is swallowed; any other
                            // inner failure is rethrown to the command's exception handler.
                            Task.Run(async () => await wf.ExecuteAsync()).WaitEx();
                        }
                        catch (AggregateException ex)
                        {
                            if (!(ex.InnerException is OperationCanceledException))
                            {
                                throw;
                            }
                        }

                        // After an import the method returns true without sending the product to
                        // the mediator, so telemetry still records the add.
                        await _catalogManager.RefreshCatalogAsync();
                        return true;
                    }
                    finally
                    {
                        _multiInvocationBlock = false;
                        // Runs in the finally, so the tool repository is told to refresh even when
                        // the import fails.
                        _systemInstances.Mediator.NotifyColleagues("RefreshToolRepository", true);
                    }
                }

                // A token for the required tool means the tool is present but lacks this product,
                // so the user is only told to update it. The product still has no tool afterwards,
                // and the method returns false.
                var toolToken = _systemInstances.ToolManager.GetToolToken(product.RequiredTool);
                if (toolToken != null)
                {
                    _systemInstances.DialogService.ShowMessageDialogAsync(
                        string.Format(ToolSuite.Properties.Resources.Suite_ToolUpdateQuestion,
                            toolToken.Manifest.Id,
                            product.Version,
                            product.OrderCode),
                        ToolSuite.Properties.Resources.Suite_ToolUpdateProgressCaption,
                        DialogIcon.Update,
                        new[] { new DialogButton(Suite.Design.Properties.Resources.Suite_Design_Ok, 3, true) })
                        .ResultEx();
                }
                else
                {
                    // A missing tool can be installed now; ResultEx waits for the dialog's button
                    // id.
                    int ret = _systemInstances.DialogService.ShowMessageDialogAsync(
                        string.Format(Core.Properties.Resources.SuiteCore_PluginMissing_Text,
                            product.OrderCode),
                        Core.Properties.Resources.SuiteCore_PluginMissing_Caption, DialogIcon.Warning,
                        DialogButtons.OkCancelDialogButtons).ResultEx();
                    // 3 is the id the OK button carries, as in the update dialog's own OK button.
                    if (ret == 3) //Ok
                    {
                        if (_multiInvocationBlock) return false;
                        _multiInvocationBlock = true;
                        try
                        {
                            // Installs the tool that the product's catalog item requires.
                            var wf = new InstallProductWorkflow(product.CatalogItem, product.RequiredTool,
                                new InstallProductSupport(_systemInstances), false);
                            try
                            {
                                Task.Run(async () => await wf.ExecuteAsync()).WaitEx();
                            }
                            catch (AggregateException ex)
                            {
                                if (!(ex.InnerException is OperationCanceledException))
                                {
                                    throw;
                                }
                            }

                            // Refreshes synchronously, then looks up the installed product by part
                            // number; when one is found it replaces the remote product and a
                            // repository refresh is scheduled.
                            _catalogManager.RefreshCatalog(out _, out _);
                            var localProduct = LocalProducts.FirstOrDefault(model =>
                                model.PartNumber == product.PartNumber);
                            if (localProduct != null)
                            {
                                updateCatalog = true;
                                product = localProduct;
                            }
                        }
                        finally
                        {
                            _multiInvocationBlock = false;
                        }
                    }
                }
            }

            // Reached both for products that already had a tool and for those whose install just
            // produced a local product with a tool. If the install gave no local product, nothing
            // is inserted and the method returns false.
            if (product.ToolGuid != Guid.Empty)
            {
                // Installs a remote device if needed. A null result means no local product with
                // that part number exists after the install, and nothing is inserted.
                product = await InstallMissingDeviceAsync(product);
                if (product == null)
                {
                    return false;
                }

                // The tuple carries the product, its drop position (null for keyboard and click
                // adds) and the service scan flag.
                _systemInstances.Mediator.NotifyColleagues("AddSelectedTopologyComponent",
                    (product, screenPosition, isServiceJamScan));
            }

            if (updateCatalog)
            {
                _systemInstances.Mediator.NotifyColleagues("RefreshToolRepository", true);
            }

            // Reached with no tool when the user only saw the update dialog, cancelled the install
            // dialog, or the install produced no local product.
            return product.ToolGuid != Guid.Empty;

        }

        private bool CanExecuteEvaluatorOnAddDevice(object o)
        {
            // A tuple parameter enables the command when it carries a product. Otherwise a
            // selection is required.
            return o is ValueTuple<ProductViewModel, bool, Point> result ? result.Item1 != null : _selectedProduct != null;
        }

        /// <summary>
        /// No event is sent when the order code is missing.
        /// </summary>
        private void TrackCatalogAddDeviceEvent(string insertionType, string deviceType)
        {
            if (string.IsNullOrEmpty(deviceType)) return;

            _systemInstances.TelemetryManager.TrackEvent(TelemetryNames.RightSidebarCatalogAddDevice, new Dictionary<string, string>
            {
                ["InsertionType"] = insertionType,
                ["AddedDeviceType"] = deviceType
            });
        }

        /// <summary>
        /// Runs only after AddComponentAsync has succeeded. A null parameter means the current
        /// selection, and any other parameter is unboxed as the add tuple. This reports the order
        /// code of the originally requested product, not of an installed replacement.
        /// </summary>
        private string GetOrderCode(object o)
        {
            var product = o is null ? _selectedProduct : ((ValueTuple<ProductViewModel, bool, Point>)o).Item1;
            return product?.OrderCode;
        }

        /// <summary>
        /// Telemetry is recorded only for adds that succeeded.
        /// </summary>
        private async Task AddComponentAndTrackTelemetry(string insertionType, object o)
        {
            if (await AddComponentAsync(o))
            {
                TrackCatalogAddDeviceEvent(insertionType, GetOrderCode(o));
            }
        }

        /// <summary>
        /// Fire-and-forget: ApplyExceptionHandler takes any fault of the task. Each entry point
        /// differs only in the insertion type label sent to telemetry.
        /// </summary>
        private void AddComponentWithSearchBoxAndEnter(object o)
        {
            AddComponentAndTrackTelemetry("SearchBoxAndEnter", o).ApplyExceptionHandler();
        }

        private void AddComponentWithListAndEnter(object o)
        {
            AddComponentAndTrackTelemetry("ListAndEnter", o).ApplyExceptionHandler();
        }

        private void AddComponentWithHeroButton(object o)
        {
            AddComponentAndTrackTelemetry("HeroButton", o).ApplyExceptionHandler();
        }

        private void AddComponentWithDoubleClick(object o)
        {
            AddComponentAndTrackTelemetry("DoubleClick", o).ApplyExceptionHandler();
        }

        private void AddComponentWithDrop(object o)
        {
            AddComponentAndTrackTelemetry("DragAndDrop", o).ApplyExceptionHandler();
        }

        /// <summary>
        /// Installs the device of a remote product from its repository, showing a progress dialog.
        /// Products that are local, have no repository, or carry an empty device identification
        /// come back unchanged. Otherwise the result is the local product with the same part
        /// number, or null.
        /// </summary>
        private async Task<ProductViewModel> InstallMissingDeviceAsync(ProductViewModel product)
        {
            // Note: return the same product if no additional repository available
            var id = product.DeviceIdentification;
            if (!product.IsRemote || product.Repository == null || id == DeviceIdentification.Empty) return product;

            var dialog = _systemInstances.DialogService;
            var progress = new ProgressDialogViewModel {IsProgressVisible = true};
            using (var lazyProgress = new LazyProgressDialog(dialog, progress))
            {
                // Note: install from remote repository
                var asyncProgress = new AsyncDeviceProgress(lazyProgress);
                // Uses CancellationToken.None, so the install cannot be cancelled from here.
                await product.Repository.InstallDeviceIfNotExistsAsync(id, CancellationToken.None, asyncProgress);
                await lazyProgress.KeepVisibleFor(2000); // show result short before closing dialog
            }

            // Note: update product info/view-model
            return LocalProducts.FirstOrDefault(p => p.PartNumber == product.PartNumber);
        }

        /// <summary>
        /// May be raised off the UI thread; the reset is invoked synchronously on the captured
        /// dispatcher.
        /// </summary>
        private void OnTokensRefreshed(object sender, EventArgs e)
        {
            if (!_dispatcher.CheckAccess())
            {
                _dispatcher.Invoke(new Action(ResetSearchResult));
            }
            else
            {
                ResetSearchResult();
            }
        }

        /// <summary>
        /// Marks a search round as pending, so the idler reruns the online search with the
        /// refreshed tool tokens; with blank text there is nothing to redo.
        /// </summary>
        private void ResetSearchResult()
        {
            if (!string.IsNullOrWhiteSpace(_searchText))
            {
                _idle = false;
            }
        }

        private void _catalogManager_Refreshed(object sender, EventArgs e)
        {
            SyncCatalog();
        }

        /// <summary>
        /// Focuses whichever list is shown, but only when it has items.
        /// </summary>
        private void FocusListAction()
        {
            if (CurrentList is ProductListViewModel productListViewModel && productListViewModel.Items.Count > 0)
            {
                FocusToProductList();
            }
            else if (CurrentList is CategoryListViewModel categoryListViewModel && categoryListViewModel.Items.Count > 0)
            {
                FocusToCatalogList();
            }
        }

        /// <summary>
        /// Descends into the selected category: the path is set first, then Depth++ lets the setter
        /// rebuild with GoForward true. Nothing happens without a selection; the parameter is not
        /// used.
        /// </summary>
        public void ActiveSelectedCatalogItem(object parameter)
        {
            if (_catalogListSelection != null)
            {
                _selectedPath = _catalogListSelection;
                Depth++;
            }
        }

        // note: this is the actual filter
        private bool SearchFilter(ProductViewModel product, ISet<ProductViewModel> processedProducts, string searchText)
        {
            // Blank text hides every product, which keeps the search result list empty while
            // browsing.
            if (string.IsNullOrWhiteSpace(searchText)) return false;

            if (product.IsHidden && !_systemInstances.CatalogManager.ShowHiddenCatalogItems) return false;

            // Check if product already has been processed before
            if (processedProducts.Any(p => p.OrderCode == product.OrderCode && p.PartNumber == product.PartNumber))
            {
                return false;
            }

            // Filter product
            return product.Contains(searchText);
        }

        /// <summary>
        /// Polls every 250 ms while search mode is on. When a round is pending and the text has
        /// been unchanged for more than 500 ms, it drops the previous round's remote products and
        /// runs one online search. For example, text set at tick 10000 is searched at the first
        /// poll after tick 10500.
        /// </summary>
        private async Task RunIdlerAsync(CancellationToken ct)
        {
            try
            {
                _log.Debug("Enter RunIdlerAsync()");
                while (!ct.IsCancellationRequested)
                {
                    await Task.Delay(250, ct);
                    if (!_idle && Environment.TickCount - _lastTick > 500)
                    {
                        // Remove all online producst
                        foreach (var foundProduct in _foundProducts)
                        {
                            _products.Remove(foundProduct);
                        }

                        _foundProducts.Clear();
                        // _idle is set before searching, so a text change during the search clears
                        // it again and causes another round after this one.
                        _idle = true;
                        _skipped = false;
                        _ready = false;
                        OnPropertyChanged(nameof(SearchReady));
                        OnPropertyChanged(nameof(SearchRunning));
                        OnPropertyChanged(nameof(Searching));
                        // The searcher stops either when the SearchText setter cancels this source
                        // or when the idler's own token is cancelled.
                        using (_searcherCancellation = new CancellationTokenSource())
                        using (ct.Register(() => _searcherCancellation.Cancel()))
                            await RunSearcherAsync(_searcherCancellation.Token);
                        // Cleared after disposal, so the SearchText setter's null-conditional
                        // Cancel no longer reaches the disposed source.
                        _searcherCancellation = null;
                        _ready = true;
                        OnPropertyChanged(nameof(SearchRunning));
                        OnPropertyChanged(nameof(SearchReady));
                        OnPropertyChanged(nameof(Searching));
                    }
                }
            }
            catch (OperationCanceledException)
            {
                _log.Debug("Cancelled RunIdlerAsync()");
            }
            finally
            {
                // Leaving search mode removes every remote product; i-- keeps the index on the
                // item that moved into the freed slot.
                for (var i = 0; i < _products.Count; i++)
                {
                    if (_products[i].IsRemote) _products.RemoveAt(i--);
                }

                _foundProducts.Clear();
                _log.Debug("Leave RunIdlerAsync()");
            }
        }

        /// <summary>
        /// Sends the search phrase after 3 seconds without another change; each change cancels the
        /// pending send. The phrase is read from SearchText when the send happens.
        /// </summary>
        private void TrackSearchEvent()
        {
            _searchUnchangedTokenSource?.Cancel();

            if (string.IsNullOrWhiteSpace(SearchText)) return;

            _searchUnchangedTokenSource = new CancellationTokenSource();

            Task.Factory.StartNew(async () =>
            {
                await Task.Delay(3000, _searchUnchangedTokenSource.Token);

                _systemInstances.TelemetryManager.TrackEvent(TelemetryNames.RightSidebarCatalogSearch,
                    new Dictionary<string, string>
                    {
                        [TelemetryNames.SearchPhrase] = SearchText
                    });
            }, _searchUnchangedTokenSource.Token);
        }

        /// <summary>
        /// Collects device repositories from every function tool, one tool after another; tools
        /// that return no repository service add nothing.
        /// </summary>
        private async Task<ICollection<IDeviceRepository>> GetRepositoriesAsync()
        {
            var repositoryList = new List<IDeviceRepository>();
            foreach (var toolMonitor in _systemInstances.ToolManager
                .FunctionToolMonitors)
            {
                var repositories = (await toolMonitor.Instance.GetServiceAsync<IDeviceRepositoryService>())?.DeviceRepositories;
                if (repositories != null) repositoryList.AddRange(repositories);
            }

            return repositoryList;
        }

        /// <summary>
        /// Searches all repositories at once; each reported device goes straight to
        /// AddNewProductItemsAsync. WhenAll rethrows one failure: a cancellation reaches
        /// RunSearcherAsync, while any other error is only logged and the search ends normally.
        /// </summary>
        private async Task SearchForDevicesAsync(string searchText, CancellationToken cancellationToken)
        {
            var repositories = await GetRepositoriesAsync();
            List<Task> searchTasks = new List<Task>(repositories.Count);
            foreach (var deviceRepository in repositories)
            {
                var progress = new SearchDeviceAsyncProgress(device => AddNewProductItemsAsync(searchText, device,
                    deviceRepository, cancellationToken));
                searchTasks.Add(deviceRepository.SearchAsync(
                    searchText, progress, cancellationToken));
            }

            try
            {
                await Task.WhenAll(searchTasks);
            }
            catch (OperationCanceledException)
            {
                throw;
            }
            catch (Exception e)
            {
                _log.Warn("unexpected exception", e);
            }
        }

        /// <summary>
        /// Wraps a repository catalog item as a remote product that keeps its repository, so
        /// InstallMissingDeviceAsync can install it later.
        /// </summary>
        private ProductViewModel CreateProductViewModelFromCatalogItemData(CatalogItemData2 catalogItem,
            IDeviceRepository repository)
        {
            var suiteCatalogItem =
                new SuiteCatalogItem(catalogItem);
            return new ProductViewModel(this, suiteCatalogItem)
            {
                IsRemote = true,
                RequiredTool = catalogItem.ToolGuid,
                Repository = repository,
            };
        }

        /// <summary>
        /// Adapts a delegate to IAsyncProgress: each reported device description goes to the
        /// delegate, and suspend and resume do nothing.
        /// </summary>
        private class SearchDeviceAsyncProgress : IAsyncProgress<IDeviceDescription>
        {
            private readonly Func<IDeviceDescription, Task> _process;

            public SearchDeviceAsyncProgress(Func<IDeviceDescription, Task> process)
            {
                _process = process;
            }

            public Task ReportAsync(IDeviceDescription value) => _process?.Invoke(value);
            public Task SupendAsync() => Task.CompletedTask;
            public Task ResumeAsync() => Task.CompletedTask;
        }

        /// <summary>
        /// Builds and adds each catalog item of a reported device on the UI thread. The first item
        /// rejected by ShouldAbortFillProductView stops the rest of that device's items, as does
        /// cancellation.
        /// </summary>
        private async Task AddNewProductItemsAsync(string searchText, IDeviceDescription devices,
            IDeviceRepository repositoryName, CancellationToken ct)
        {
            foreach (var catalogItem in devices.CatalogItems.Safe())
            {
                if (ct.IsCancellationRequested) break;

                // begin UI Context
                var abort = await _dispatcher.InvokeAsync(() =>
                {
                    var productView = CreateProductViewModelFromCatalogItemData(catalogItem, repositoryName);

                    if (ShouldAbortFillProductView(searchText, productView)) return true;

                    // Add new item to the views
                    _products.Add(productView);
                    _foundProducts.Add(productView);
                    // end UI Context

                    return false;
                });

                if (abort) break;
            }
        }

        /// <summary>
        /// Compares the search text of the round to the current SearchText by reference.
        /// SyncCatalog assigns the same string object back, which still counts as unchanged, while
        /// retyping the same text creates a new object and counts as changed. Products already
        /// present with the same part number and device identification, and hidden ones, are also
        /// rejected.
        /// </summary>
        private bool ShouldAbortFillProductView(string searchText, ProductViewModel productView)
        {
            return
            // Abort if the search text has changed before adding the product view
                !ReferenceEquals(searchText, SearchText)
            || _products.Any(model => model.PartNumber == productView.PartNumber && model.DeviceIdentification == productView.DeviceIdentification)
            || productView.IsHidden;
        }

        /// <summary>
        /// Captures SearchText once and runs the device repository search and the product handler
        /// search together. Cancellation is logged at debug level, and other errors are logged as
        /// errors without being rethrown.
        /// </summary>
        private async Task RunSearcherAsync(CancellationToken ct)
        {
            var searchText = SearchText;
            try
            {
                _log.Debug("Enter RunSearcherAsync()");
                _errorOccurred = false;
                OnPropertyChanged(nameof(Searching));
                OnPropertyChanged(nameof(ErrorOccurred));
                var searchTasks = new List<Task>(2);
                var productHandler = _systemInstances.Create<IProductHandler>();
                searchTasks.Add(SearchForDevicesAsync(searchText, ct));
                // The product handler delivers results in batches through this callback; 5 is
                // passed on unchanged.
                searchTasks.Add(productHandler.SearchForProductsAsync(searchText, 5, products =>
                    {
                        foreach (var product in products)
                        {
                            // Throwing TaskCanceledException stops the batch; it derives from
                            // OperationCanceledException, which the catch below treats as a
                            // cancellation.
                            if (ct.IsCancellationRequested) throw new TaskCanceledException();
                            var productView = new ProductViewModel(this)
                            {
                                PartNumber = product.PartNumber,
                                OrderCode = product.TypeCode,
                                Description = product.TypeCode,
                                Vendor = VendorZalleviaName,
                                IsRemote = true,
                                RequiredTool = product.ToolGuid,
                                CatalogItem = { ImageKey = product.Url }
                            };

                            // A changed search text, a duplicate or a hidden product ends the
                            // batch, so the rest of its products are not added.
                            if (ShouldAbortFillProductView(searchText, productView)) throw new TaskCanceledException();

                            _foundProducts.Add(productView);
                            _products.Add(productView);
                        }
                    }, null, ct)
                );
                await Task.WhenAll(searchTasks);
                return;
            }
            catch (OperationCanceledException)
            {
                _log.Debug("Cancelled RunSearcherAsync()");
                return;
            }
            catch (Exception ex)
            {
                _log.Error("Unexpected errors during online product search", ex);
            }
            finally
            {
                _log.Debug("Leave RunSearcherAsync()");
            }
        }

        public string ErrorText
        {
            get { return _errorText; }
            private set { SetProperty(ref _errorText, value); }
        }

        /// <summary>
        /// Rebuilds local products and _products, clears found results, and brings the static
        /// Catalog in line with the catalog manager key by key. Inner dictionaries that still exist
        /// are kept, so their KeyCollections stay valid cache keys and the cached lists are updated
        /// in place. Cache entries of removed categories are dropped, and then either the search is
        /// rerun or the navigation level is resolved again.
        /// </summary>
        public void SyncCatalog()
        {
            // This method could be called from the CatalogManager via event (outside the UI context). Therefore the "Invoke"
            if (!_systemInstances.Dispatcher.CheckAccess())
            {
                _systemInstances.Dispatcher.Invoke(SyncCatalog);
                return;
            }

            // get catalog from registry
            var (registryProducts, registryCatalog) = _catalogManager.LocalProductsAndUICatalog;

            // Refresh LocalProducts
            LocalProducts.Clear();
            _products.Clear();
            _foundProducts.Clear();

            // The set merges registry products that compare equal, so each appears once.
            var products = registryProducts.ToHashSet();

            foreach (var product in products.Select(product => new ProductViewModel(this, product)))
            {
                LocalProducts.Add(product);
                _products.Add(product);
            }

            var catalogKeys = registryCatalog.Keys.ToHashSet();
            var vmKeys = Catalog.Keys.ToHashSet();

            // Removes categories that the catalog manager no longer has.
            foreach (var key in vmKeys.Where(k => !catalogKeys.Contains(k)))
            {
                Catalog.Remove(key);
            }

            // New categories start empty; SyncProducts fills them in the loop below.
            foreach (var key in catalogKeys.Where(k => !vmKeys.Contains(k)))
            {
                Catalog.Add(key, new Dictionary<CatalogPath, ProductViewModel>());
            }

            // Collects the KeyCollections still in use; cache entries under any other key belong
            // to removed categories.
            var cacheKeys = new HashSet<Dictionary<CatalogPath, ProductViewModel>.KeyCollection>();
            foreach (var key in Catalog.Keys)
            {
                var vmCatalog = Catalog[key];
                SyncProducts(vmCatalog, registryCatalog[key]);
                var catalogKey = vmCatalog.Keys;
                cacheKeys.Add(catalogKey);
                if (_categoryListViewModelCache.TryGetValue(catalogKey, out var cachedCategories))
                    cachedCategories?.Update(catalogKey.ToHashSet());
                if (_productListViewModelCache.TryGetValue(catalogKey, out var cachedProducts))
                    cachedProducts?.Update(vmCatalog.Values.ToHashSet());
            }

            // ToArray takes a snapshot, because the dictionary cannot be changed while it is
            // enumerated.
            foreach (var key in _categoryListViewModelCache.Keys.Where(key => !cacheKeys.Contains(key)).ToArray())
            {
                _categoryListViewModelCache.Remove(key);
            }

            foreach (var key in _productListViewModelCache.Keys.Where(key => !cacheKeys.Contains(key)).ToArray())
            {
                _productListViewModelCache.Remove(key);
            }

            if (!string.IsNullOrWhiteSpace(SearchText))
            {
                // Assigning the same string runs the setter again: it refilters, cancels any
                // running search and marks a new round, without toggling the mode.
                SearchText = _searchText;
            }
            else
            {
                // Keeps the current selections while picking the list for the possibly changed
                // catalog.
                AdjustDepth();
                OnPropertyChanged(nameof(IsNotRootLevel));
                OnPropertyChanged(nameof(LastListTitle));
                OnPropertyChanged(nameof(CurrentList));
            }
        }

        /// <summary>
        /// Matches entries by key only: stale keys are removed and new ones added. Existing entries
        /// keep their view model even if the catalog item behind them changed. A null catalog item
        /// becomes a null entry, which marks a sub-category.
        /// </summary>
        private void SyncProducts(Dictionary<CatalogPath, ProductViewModel> vmCatalog,
            Dictionary<CatalogPath, SuiteCatalogItem> catalog)
        {
            var vmKeys = vmCatalog.Keys.ToHashSet();
            var keys = catalog.Keys.ToHashSet();

            foreach (var key in vmKeys.Where(k => !keys.Contains(k)))
            {
                vmCatalog.Remove(key);
            }

            foreach (var key in keys.Where(k => !vmKeys.Contains(k)))
            {
                var product = catalog[key];
                vmCatalog.Add(key, product == null ? null : new ProductViewModel(this, product));
            }
        }

        public ICommand ActivateSelectedPathCommand { get; }
        public ICommand AddComponentWithSearchBoxAndEnterCommand { get; }
        public ICommand AddComponentWithListAndEnterCommand { get; }
        public ICommand AddComponentWithHeroButtonCommand { get; }
        public ICommand AddComponentWithDoubleClickCommand { get; }
        public ICommand AddComponentWithDropCommand { get; }
        public ICommand FocusListCommand { get; }
        public ICommand BackCommand { get; }
        public ICommand BackToRootCommand { get; }
        public ICommand SkipCommand { get; }

        /// <summary>
        /// The callback gets the old and new depth: an increase means forward navigation.
        /// AdjustDepth then picks the list for the new path, keeps the cached selections and
        /// focuses the list.
        /// </summary>
        public int Depth
        {
            get { return _depth; }
            set
            {
                SetProperty(ref _depth, value, (oldDepth, newDepth) =>
                {
                    GoForward = newDepth > oldDepth;
                    OnPropertyChanged(nameof(GoForward));
                    AdjustDepth(false, true);
                    OnPropertyChanged(nameof(IsNotRootLevel));
                    OnPropertyChanged(nameof(LastListTitle));
                    OnPropertyChanged(nameof(CurrentList));
                });
            }
        }

        /// <summary>
        /// Full reset that leaves focus in the search box.
        /// </summary>
        public void Reset() => Reset(true);

        /// <summary>
        /// Clearing the text may leave search mode asynchronously. The Depth assignment rebuilds
        /// only if the depth changed, so AdjustDepth(true, …) runs afterwards anyway and selects
        /// the first item; the list is focused only when the search box is not.
        /// </summary>
        public void Reset(bool focusToSearchBox)
        {
            GoForward = true;
            SearchText = "";
            _selectedPath = RootCatalogPath;
            Depth = 0;
            AdjustDepth(true, !focusToSearchBox);

            if (focusToSearchBox) FocusToSearchBox();
        }

        /// <summary>
        /// Writes _depth directly and notifies by hand, which skips the Depth setter's GoForward
        /// update and list focus.
        /// </summary>
        public void ResetCatalog()
        {
            GoForward = true;
            SearchText = string.Empty;
            _selectedPath = RootCatalogPath;
            _depth = 0;
            AdjustDepth();
            OnPropertyChanged(nameof(IsNotRootLevel));
            OnPropertyChanged(nameof(LastListTitle));
            OnPropertyChanged(nameof(CurrentList));
        }

        /// <summary>
        /// True only once per search round, for the first found product, compared by reference; the
        /// flag it sets ends the Searching indicator.
        /// </summary>
        public bool IsFirstFoundItem(ProductViewModel product)
        {
            if (ReferenceEquals(product, _foundProducts.FirstOrDefault()) && !_skipped)
            {
                _skipped = true;
                OnPropertyChanged(nameof(Searching));
                return true;
            }

            return false;
        }

        /// <summary>
        /// Selects the first item of the Items default view, so sorting and filtering there decide
        /// which item that is. It writes both the list's selection and _selectedProduct; an empty
        /// or null list changes nothing.
        /// </summary>
        private void InitialProductListSelection(ProductListViewModel productListViewModel, bool focus = true)
        {
            if (productListViewModel == null) return;
            if (productListViewModel.Items.Count <= 0) return;
            // update selected
            var itemsView = (ListCollectionView)CollectionViewSource.GetDefaultView(productListViewModel.Items);
            itemsView.MoveCurrentToFirst();
            productListViewModel.SelectedItem =
                _selectedProduct = itemsView.CurrentItem as ProductViewModel;
            if (focus) FocusToProductList();
        }

        private void InitialCategoryListSelection(CategoryListViewModel categoryListViewModel, bool focus = true)
        {
            if (categoryListViewModel == null) return;
            if (categoryListViewModel.Items.Count <= 0) return;
            // update selected
            var itemsView = (ListCollectionView)CollectionViewSource.GetDefaultView(categoryListViewModel.Items);
            itemsView.MoveCurrentToFirst();
            categoryListViewModel.SelectedItem =
                _catalogListSelection = itemsView.CurrentItem as CatalogPath;
            if (focus) FocusToCatalogList();
        }

        /// <summary>
        /// Resolves _selectedPath and _depth to the list to show. It climbs while the path is
        /// missing, falls back to the root when nothing is found, and shows products when the first
        /// entry is a product. A single sub-category is passed through in the direction of
        /// GoForward; otherwise a category list is shown. For example, going forward from Root into
        /// A, whose only child is B, ends on B's list at depth 2.
        /// </summary>
        private void AdjustDepth(bool resetToInitialSelection = false, bool focus = false)
        {
            while (true)
            {
                // A missing path is climbed only below the top and while the path is non-empty; at
                // depth 0 listItems stays null and the next check takes over.
                if (!Catalog.TryGetValue(_selectedPath, out var listItems) && _depth > 0 && !_selectedPath.IsEmpty)
                {
                    _selectedPath = _selectedPath.PreviousPath;
                    _depth--;
                    continue;
                }

                if (listItems == null)
                {
                    _depth = 0;
                    _selectedPath = RootCatalogPath;
                    CurrentList = DefaultCategories;
                    break;
                }

                // The first entry decides the kind of the whole level, so a level holds either
                // only products or only sub-categories.
                if (listItems.Count > 0)
                {
                    var firstItem = listItems.First();

                    if (firstItem.Value != null)
                    {
                        var productKey = listItems.Keys;
                        if (_productListViewModelCache.TryGetValue(productKey, out var cachedProducts))
                        {
                            CurrentList = cachedProducts;
                            if (resetToInitialSelection)
                            {
                                InitialProductListSelection((ProductListViewModel)CurrentList, focus);
                            }
                            else
                            {
                                _selectedProduct = ((ProductListViewModel)CurrentList).SelectedItem;
                                if (focus) FocusToProductList();
                            }
                        }
                        else
                        {
                            CurrentList = new ProductListViewModel(listItems.Values, model => _selectedProduct = model)
                            { Title = _selectedPath.ToString(GetSkipDistance(_selectedPath), 1) };
                            _productListViewModelCache.Add(productKey, (ProductListViewModel)CurrentList);
                            InitialProductListSelection((ProductListViewModel)CurrentList, focus);
                        }

                        break;
                    }

                    // A single sub-category is not shown as a one-entry list; the loop moves
                    // through it.
                    if (listItems.Count == 1)
                    {
                        var depth = _depth;
                        if (GoForward)
                        {
                            _selectedPath = firstItem.Key;
                            _depth++;
                        }
                        else if (_selectedPath.PreviousElement != LocalizedIdentifier.Empty)
                        {
                            _selectedPath = _selectedPath.PreviousPath;
                            _depth--;
                        }
                        else
                        {
                            // Nothing above to climb into, so the direction turns forward; the
                            // depth did not change, so this level's list is shown.
                            GoForward = true;
                        }

                        // Restarts only when the level changed; otherwise this level's category
                        // list is shown.
                        if (_depth != depth) continue;
                    }
                }

                var catalogKey = listItems.Keys;
                if (_categoryListViewModelCache.TryGetValue(catalogKey, out var cachedCategories))
                {
                    CurrentList = cachedCategories;
                    if (resetToInitialSelection)
                    {
                        // The first category is selected without moving focus, even when focus was
                        // requested.
                        InitialCategoryListSelection((CategoryListViewModel)CurrentList, false);
                    }
                    else
                    {
                        _catalogListSelection = ((CategoryListViewModel)CurrentList).SelectedItem;
                        if (focus) FocusToCatalogList();
                    }
                }
                else
                {
                    CurrentList = new CategoryListViewModel(listItems.Keys, s => _catalogListSelection = s)
                    {
                        Title = _selectedPath.ToString(GetSkipDistance(_selectedPath), 1)
                    };
                    _categoryListViewModelCache.Add(catalogKey, (CategoryListViewModel)CurrentList);
                    InitialCategoryListSelection((CategoryListViewModel)CurrentList, focus);
                }

                break;
            }
        }

        /// <summary>
        /// Direction of the last move, read by AdjustDepth at single-child levels;
        /// ToggleResultAsync sets it true while searching.
        /// </summary>
        public bool GoForward { get; set; }
        /// <summary>
        /// The back link is hidden at the root and whenever search text is present.
        /// </summary>
        public bool IsNotRootLevel => _depth > 0 && string.IsNullOrWhiteSpace(_searchText);

        /// <summary>
        /// Skips the same single-child ancestors that a back step passes through, so the label
        /// names the level Back will show. It is empty when that level has no last element.
        /// </summary>
        public string LastListTitle
        {
            get
            {
                var path = _selectedPath.PreviousPath;
                for (; Catalog.ContainsKey(path) && Catalog[path].Count == 1; path = path.PreviousPath)

                {
                }

                return path.LastElement != LocalizedIdentifier.Empty ? "< " + path.ToString(GetSkipDistance(path), 1) : "";
            }
        }

        /// <summary>
        /// Counts the level plus its single-child ancestors, and titles pass the count to ToString
        /// so they span the skipped levels. For Root/A/B/C, where A and B each have one child and
        /// Root has two, it returns 3.
        /// </summary>
        public int GetSkipDistance(CatalogPath path)
        {
            var steps = 1;
            path = path.PreviousPath;
            while (Catalog.ContainsKey(path) && Catalog[path].Count == 1)
            {
                path = path.PreviousPath;
                steps++;
            }

            return steps;
        }

        public ICatalogListViewModel CurrentList
        {
            get { return _currentList; }
            set { SetProperty(ref _currentList, value); }
        }

        /// <summary>
        /// Switches between search mode (idler started, search result list shown) and browse mode
        /// (idler cancelled and awaited, catalog list restored); the search box gets focus in both
        /// cases.
        /// </summary>
        private async Task ToggleResultAsync()
        {
            _log.Debug("Enter ToggleResult()");
            await _toggleRunner.Run(async () =>
            {
                _log.Debug("Enter _toggleRunner.Run()");
                if (_idler != null)
                {
                    _idlerCancellation.Cancel();
                    // Awaiting lets the idler's finally remove the remote products before
                    // AdjustDepth rebuilds the catalog list.
                    await _idler;
                    _idler = null;
                    _idlerCancellation.Dispose();
                    _idlerCancellation = null;
                }
                else
                {
                    _idlerCancellation = new CancellationTokenSource();
                    _idler = RunIdlerAsync(_idlerCancellation.Token);
                }

                GoForward = _idler != null;
                OnPropertyChanged(nameof(GoForward));

                if (_idler != null)
                {
                    // A new list over the filtered _products each time; search lists are not
                    // cached.
                    CurrentList = new ProductListViewModel(_products, model => _selectedProduct = model)
                    { Title = ToolSuite.Properties.Resources.Suite_ListTitleSearchResults };
                    InitialProductListSelection((ProductListViewModel)CurrentList, false);
                }
                else
                {
                    AdjustDepth();
                }

                OnPropertyChanged(nameof(IsNotRootLevel));
                OnPropertyChanged(nameof(LastListTitle));
                OnPropertyChanged(nameof(CurrentList));
                FocusToSearchBox();
                _log.Debug("Leave _toggleRunner.Run()");
            });
            _log.Debug("Leave ToggleResult()");
        }

        /// <summary>
        /// Every assignment, even of an equal value, refilters, restarts the quiet timer, cancels a
        /// running online search, marks a round pending and restarts the telemetry delay. The mode
        /// toggles only between blank and non-blank text: "" to "a" enters search, "a" to "ab"
        /// stays, "ab" to " " leaves.
        /// </summary>
        public string SearchText
        {
            get { return _searchText; }
            set
            {
                var oldValue = _searchText;
                SetProperty(ref _searchText, value);
                _productsView.Refresh();
                _lastTick = Environment.TickCount;
                _searcherCancellation?.Cancel();
                _idle = false;
                OnPropertyChanged(nameof(Searching));
                TrackSearchEvent();
                if (string.IsNullOrWhiteSpace(oldValue) == string.IsNullOrWhiteSpace(_searchText)) return;
                ToggleResultAsync().ApplyExceptionHandler();
            }
        }

        /// <summary>
        /// An error is shown only once the searching indicator is off.
        /// </summary>
        public bool ErrorOccurred => _errorOccurred && !Searching;

        /// <summary>
        /// Shown while a started round is still running, or after it finished with found products
        /// whose first one has not been reported yet. For example: _idle true, _ready true, two
        /// found, _skipped false gives true.
        /// </summary>
        public bool Searching => _idle && (!_ready || _foundProducts.Count > 0 && !_skipped);
        public bool SearchReady => _ready;
        public bool SearchRunning => !_ready;

        /// <summary>
        /// Focus pulse properties: the view reacts to the change to true, and the reset to false
        /// lets the next pulse change the value again.
        /// </summary>
        public bool SetFocusSearchBox
        {
            get { return _setFocusSearchBox; }
            set { SetProperty(ref _setFocusSearchBox, value); }
        }

        public bool SetFocusToProductList
        {
            get { return _setFocusToProductList; }
            set { SetProperty(ref _setFocusToProductList, value); }
        }

        public bool SetFocusToCatalogList
        {
            get { return _setFocusToCatalogList; }
            set { SetProperty(ref _setFocusToCatalogList, value); }
        }

        /// <summary>
        /// Pulses the flag true then false at Input priority; the shared focus runner orders this
        /// pulse with the other focus requests.
        /// </summary>
        public void FocusToSearchBox()
        {
            _focusRunner.Run(async () =>
            {
                _log.Debug(() => _name + ": FocusToSearchBox()");
                await _dispatcher.InvokeAsync(() => SetFocusSearchBox = true, DispatcherPriority.Input);
                await _dispatcher.InvokeAsync(() => SetFocusSearchBox = false, DispatcherPriority.Input);
                _log.Debug(() => _name + ": FocusToSearchBox() finished");
            });
        }

        private void FocusToProductList()
        {
            _focusRunner.Run(async () =>
            {
                _log.Debug(() => _name + ": FocusToProductList()");
                await _dispatcher.InvokeAsync(() => SetFocusToProductList = true, DispatcherPriority.Input);
                await _dispatcher.InvokeAsync(() => SetFocusToProductList = false, DispatcherPriority.Input);
                _log.Debug(() => _name + ": FocusToProductList() finished");
            });
        }

        private void FocusToCatalogList()
        {
            _focusRunner.Run(async () =>
            {
                _log.Debug(() => _name + ": FocusToCatalogList()");
                await _dispatcher.InvokeAsync(() => SetFocusToCatalogList = true, DispatcherPriority.Input);
                await _dispatcher.InvokeAsync(() => SetFocusToCatalogList = false, DispatcherPriority.Input);
                _log.Debug(() => _name + ": FocusToCatalogList() finished");
            });
        }

        /// <summary>
        /// Writes _ready directly and notifies only SearchReady, even though SearchRunning and
        /// Searching also read _ready.
        /// </summary>
        public void HideHyperlink(bool hide)
        {
            if (hide)
            {
                _ready = false;
                OnPropertyChanged(nameof(SearchReady));
            }
            else
            {
                _ready = true;
                OnPropertyChanged(nameof(SearchReady));
            }
        }
    }
}
