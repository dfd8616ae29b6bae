/*
 * Shows the current item of a tool's item detail service in a component details view.
 * InitializeAsync fetches the service, subscribes to its ItemChanged event and imports once. Every
 * import runs on the UI context under a one-slot semaphore and reads title, part numbers, image
 * guid, content entries and auto-focus. Each import rebuilds the detail list from the content
 * entries, turning each into a function view model and appending the part number support list when
 * document access is shown. The details header is refreshed only when title, image or auto-focus
 * changed, with images decoded once and cached by guid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using Zallevia.Connection.Contract.Host;
using Zallevia.CustomWindow.WindowManagement.Daten;
using Zallevia.Documents.Contract;
using Zallevia.Documents.Contract.ToolService;
using Zallevia.DeviceServices.View.DeviceDialogs.ProductPage;
using Zallevia.DeviceServices.View.ViewModels.SidebarFunctionViewModels.Document;
using Zallevia.ProductImages;
using Zallevia.SuiteFundamentals.Presentation;
using Zallevia.SuiteFundamentals.Presentation.ViewProvider;
using Zallevia.Suite.Design.ComponentDetails.ViewModels;
using Zallevia.Suite.Design.ComponentDetails.ViewModels.Functions;
using Zallevia.Suite.Design.ComponentDetails.ViewModels.Functions.Document;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Core.Events;
using Zallevia.ToolSuite.Properties;
using Zallevia.ToolSuite.SDK.Threading;
using JetBrains.Annotations;
using Zallevia.SuiteUI.Contract;

namespace Zallevia.ToolSuite.Tool.ToolViews
{
    public class ItemDetailViewModel : INotifyPropertyChanged, IAsyncViewModel, IDisposable
    {
        private readonly SystemInstances _systemInstances;
        private ToolObjects _toolObjects;
        private IItemDetailService _itemDetailService;
        /// <summary>
        /// Adapts entries from older service interfaces, which carry only a title and a view
        /// reference, to IDefaultContentEntry with an empty automation id.
        /// </summary>
        public class DefaultConentEntry : IDefaultContentEntry
        {
            public DefaultConentEntry(string automationId, string title, ViewReference content)
            {
                AutomationId = automationId;
                Title = title;
                Content = content;
            }

            public string AutomationId { get; }
            public string Title { get; }
            public ViewReference Content { get; }
        }

        /// <summary>
        /// Captured on the constructing thread; imports switch to it before touching the list or
        /// building views.
        /// </summary>
        private readonly UIContext _uiContext = UIContext.FromCurrentThread();
        /// <summary>
        /// Decoded images by container guid; entries are only ever added when missing, never
        /// removed.
        /// </summary>
        private readonly Dictionary<Guid, BitmapSource> _cachedImages;
        private static readonly Log Log = new Log("ItemDetailViewModel");

        private string _itemTitle;
        private Zallevia.DeviceServices.View.ViewModels.SidebarFunctionViewModels.Document.SupportListFunctionViewModel _partnumberSupportListFunctionViewModel;
        private ListFunctionViewModel _detailMainList;
        /// <summary>
        /// Lets only one import run at a time, so two ItemChanged events cannot interleave clearing
        /// and refilling the detail list.
        /// </summary>
        private readonly SemaphoreSlim _itemChangedEventHandlerSemaphoreSlim;

        public ItemDetailViewModel(SystemInstances systemInstances)
        {
            _systemInstances = systemInstances;
            _cachedImages = new Dictionary<Guid, BitmapSource>();
            AutoFocus = false;
            // Must exist before InitComponentDetail, which passes it as host to the lists it
            // builds.
            ComponentDetailsViewModel = new ComponentDetailsViewModel();
            InitComponentDetail();
            _itemChangedEventHandlerSemaphoreSlim = new SemaphoreSlim(1, 1);
        }

        /// <summary>
        /// Unsubscribes from ItemChanged first so no new import starts while the lists are being
        /// disposed; ContentEntries becomes null, which makes a later fill return without adding
        /// anything.
        /// </summary>
        public void DestroyItemDetailViewModel()
        {
            if (_itemDetailService != null)
            {
                _itemDetailService.ItemChanged -= ItemDetailServiceOnItemChanged;
                _itemDetailService = null;
            }

            if (_detailMainList != null)
            {
                _detailMainList.Dispose();
                _detailMainList = null;
            }

            if (_partnumberSupportListFunctionViewModel != null)
            {
                _partnumberSupportListFunctionViewModel.Dispose();
                _partnumberSupportListFunctionViewModel = null;
            }

            _toolObjects = null;
            ContentEntries = null;
            ComponentDetailsViewModel?.Dispose();
        }

        public ComponentDetailsViewModel ComponentDetailsViewModel { get; }

        private void InitComponentDetail()
        {
            _detailMainList = new ListFunctionViewModel(ComponentDetailsViewModel, null, Resources.Suite_DetailMainList, "12345");

            // Starts as an empty list so the support list view model is built with a non-null
            // list; imports later hand it fresh lists through RefreshPartnumberList.
            Partnumbers = new List<string>();

            // The title is passed as a delegate, so the support list reads ItemTitle when it needs
            // it rather than the value at construction.
            _partnumberSupportListFunctionViewModel = new Zallevia.DeviceServices.View.ViewModels.SidebarFunctionViewModels.Document.SupportListFunctionViewModel(
                ComponentDetailsViewModel,
                _detailMainList,
                _systemInstances,
                _systemInstances.DialogService,
                _systemInstances.UpdateManager,
                _systemInstances.ProjectManager,
                _systemInstances.CodesysManager, 
                Partnumbers, () => { return ItemTitle; }, "7A6BC684-7627-4D93-8F3A-DA8B8196C6A2", null);

            ComponentDetailsViewModel.Init(null, _detailMainList, string.Empty, string.Empty);
        }

        private void ClearContentEntriesAsync()
        {
            // The part number support list is kept across rebuilds and re-added by
            // ClearAndFillContentEntries, so it is excluded here; every other disposable item is
            // disposed before the list is cleared.
            foreach (IDisposable item in _detailMainList.Items.OfType<IDisposable>().Where(i => !ReferenceEquals(i, _partnumberSupportListFunctionViewModel)))
            {
                item.Dispose();
            }

            _detailMainList.ClearItems();
        }

        private async Task FillContentEntriesAsync()
        {
            await _uiContext.SwitchToAsync();

            // Returns when there are no entries or after DestroyItemDetailViewModel has cleared
            // the list.
            if (ContentEntries == null || _detailMainList == null)
            {
                return;
            }

            foreach (IBaseContentEntry contentEntry in ContentEntries)
            {
                // Each entry has its own try, so one failing entry is logged and the rest are
                // still added.
                try
                {
                    // Cases are tried in order, so an entry implementing more than one entry
                    // interface is handled by the first match: default before action before
                    // toggle.
                    switch (contentEntry)
                    {
                        case IDefaultContentEntry defaultContentEntry:
                        {
                            // Awaiting here keeps list order equal to entry order, since each item
                            // is added only after its view exists.
                            FrameworkElement element = await _toolObjects.SuiteViewProvider.GetViewAsync(defaultContentEntry.Content);
                            SimpleContentFunctionViewModel itemFunctionViewModel = new SimpleContentFunctionViewModel(ComponentDetailsViewModel, contentEntry.Title, element, _detailMainList, contentEntry.AutomationId);
                            _detailMainList.AddItem(itemFunctionViewModel);
                            break;
                        }
                        case IActionContentEntry actionConenttEntry:
                        {
                            ActionFunctionViewModel itemFunctionViewModel = new ActionFunctionViewModel(ComponentDetailsViewModel, contentEntry.Title, actionConenttEntry.Action, _detailMainList, contentEntry.AutomationId);
                            _detailMainList.AddItem(itemFunctionViewModel);
                            break;
                        }
                        case IToggleButtonContentEntry toggleButtonContentEntry:
                        {
                            SuiteToggleButtonFunctionViewModel itemFunctionViewModel = new SuiteToggleButtonFunctionViewModel(ComponentDetailsViewModel, contentEntry.Title, _detailMainList, contentEntry.AutomationId, toggleButtonContentEntry);
                            _detailMainList.AddItem(itemFunctionViewModel);
                            break;
                        }
                        // A null entry and a plain IBaseContentEntry both throw, which the catch
                        // below turns into a log line.
                        case null:
                        {
                            throw new NotSupportedException("Interface-type not supported.");
                        }
                        default:
                        {
                            throw new NotSupportedException("The base Interface IBaseContentEntry is not directly supported. Please use a derived Interface.");
                        }
                    }
                }
                catch (Exception e)
                {
                    Log.Error(() => "FillContentEntriesAsync Error in Component: " + _toolObjects?.Component?.Name, e);
                }
            }
        }

        private BitmapSource GetCurrentImage()
        {
            if (ImageContainer == Guid.Empty)
            {
                return null;
            }

            if (_cachedImages.ContainsKey(ImageContainer))
            {
                return _cachedImages[ImageContainer];
            }

            // On a miss the preload list is decoded into the cache and looked up once more; for
            // example, for a guid G absent from the cache, if the service preloads G its image is
            // returned, otherwise null.
            CheckImageCache();
            if (_cachedImages.ContainsKey(ImageContainer))
            {
                return _cachedImages[ImageContainer];
            }
            return null;
        }

        /// <summary>
        /// Set only when the tool returns an item detail service; without one the view model stays
        /// uninitialized and is never subscribed to ItemChanged.
        /// </summary>
        public bool IsInitialized { get; private set; }

        public async Task InitializeAsync(ToolObjects toolObjects, SystemInstancesBase systemInstancesBase)
        {

            _toolObjects = toolObjects ?? throw new ArgumentNullException(nameof(toolObjects));

            _itemDetailService = await _toolObjects.Tool.GetServiceAsync<IItemDetailService>();
            if (_itemDetailService != null)
            {
                IsInitialized = true;
                _itemDetailService.ItemChanged += ItemDetailServiceOnItemChanged;
                await ImportItemDetailServiceDataAsync();
            }
        }

        private void ItemDetailServiceOnItemChanged(object sender, EventArgs e)
        {
            Log.Info(() => "ItemDetailServiceOnItemChanged of Component: " + _toolObjects.Component.Name);
            // The handler cannot await, so the import task runs on its own with
            // ApplyExceptionHandler attached to it.
            ImportItemDetailServiceDataAsync().ApplyExceptionHandler();
        }

        private async Task ImportItemDetailServiceDataAsync()
        {
            // The switch happens before the semaphore wait, so queued imports all continue on the
            // UI context.
            await _uiContext.SwitchToAsync();

            try
            {
                await _itemChangedEventHandlerSemaphoreSlim.WaitAsync();

                var refreshDataNeeded = false;
                // Local copy: DestroyItemDetailViewModel may set the field to null while this
                // import is waiting or running.
                var itemDetailService = _itemDetailService;
                if (itemDetailService == null)
                {
                    return;
                }

                // A null title becomes empty; on the first import ItemTitle is still null, so even
                // an empty title counts as a change and triggers a refresh.
                string newItemTitle = itemDetailService.CurrentItemTitle ?? string.Empty;
                if (!newItemTitle.Equals(ItemTitle))
                {
                    ItemTitle = newItemTitle;
                    refreshDataNeeded = true;
                }

                // Part numbers are passed on at every import, changed or not; a null list from the
                // service stays null.
                Partnumbers = itemDetailService.CurrentPartNumbers?.ToList();
                _partnumberSupportListFunctionViewModel?.RefreshPartnumberList(Partnumbers);

                Guid newImageContainer = itemDetailService.CurrentImageContainer;
                if (!newImageContainer.Equals(ImageContainer))
                {
                    ImageContainer = itemDetailService.CurrentImageContainer;
                    refreshDataNeeded = true;
                }

                // Checked from the highest-numbered interface down, so a service implementing
                // several is read through the first that matches.
                if (itemDetailService is IItemDetailService4 _service4)
                {
                    ContentEntries = _service4.CurrentContentEntries3;
                }
                else if (itemDetailService is IItemDetailService3 _service3)
                {
                    // Select is lazy: the wrappers are created when FillContentEntriesAsync
                    // enumerates the entries, and again on any later enumeration.
                    ContentEntries = _service3.CurrentContentEntries2.Select(entry => new DefaultConentEntry(string.Empty, entry.Title, entry.Content));
                }
                else
                {
                    ContentEntries = itemDetailService.CurrentContentEntries.Select(entry => new DefaultConentEntry(string.Empty, entry.Title, entry.Content));
                }

                // The list is rebuilt at every import, even when refreshDataNeeded stays false.
                await ClearAndFillContentEntries(itemDetailService);

                // Auto-focus is taken only from services that implement IItemDetailService2;
                // others leave the last value in place.
                if (itemDetailService is IItemDetailService2 _service && _service.AutoFocus != AutoFocus)
                {
                    AutoFocus = _service.AutoFocus;
                    refreshDataNeeded = true;
                }

                // Only title, image or auto-focus changes refresh the header; part numbers and
                // content entries alone do not.
                if (refreshDataNeeded)
                {
                    ComponentDetailsViewModel.RefreshData(GetCurrentImage(), ItemTitle, string.Empty, AutoFocus);
                }
            }
            catch (Exception e)
            {
                // Failures are logged and not rethrown, so a failed import leaves the view with
                // whatever was set before the exception.
                if (Log.IsErrorEnabled)
                {
                    Log.Error("Failed to update ItemDetailService", e);
                }
            }
            finally
            {
                _itemChangedEventHandlerSemaphoreSlim.Release();
            }
        }

        private async Task ClearAndFillContentEntries(IItemDetailService itemDetailService)
        {
            // Order matters: old items are disposed and cleared, the details model is reset, new
            // entries are added, and the support list is appended last so it appears after them.
            ClearContentEntriesAsync();

            ComponentDetailsViewModel?.Reset();

            await FillContentEntriesAsync();

            ShowDocumentAcess = itemDetailService.CurrentShowDocumentAcess;
            if (itemDetailService.CurrentShowDocumentAcess)
            {
                _detailMainList.AddItem(_partnumberSupportListFunctionViewModel);
            }
        }

        /// <summary>
        /// The only property here that raises PropertyChanged; the others change silently.
        /// </summary>
        public string ItemTitle
        {
            get => _itemTitle;
            private set
            {
                _itemTitle = value;
                OnPropertyChanged();
            }
        }
        public List<string> Partnumbers { get; private set; }
        public Guid ImageContainer { get; private set; }
        public IEnumerable<IBaseContentEntry> ContentEntries { get; private set; }
        public bool AutoFocus { get; private set; }

        /// <summary>
        /// Solves Getting Dispatcher-Thread problem
        /// </summary>
        /// <param name="viewReference"></param>
        /// <returns></returns>
        private async Task<FrameworkElement> GetViewFromToolAsync(ViewReference viewReference)
        {
            // Off the UI thread, the method calls itself on the dispatcher with a blocking Invoke
            // and awaits the task returned from there.
            if (!_uiContext.Dispatcher.CheckAccess())
            {
                return await _uiContext.Dispatcher.Invoke(() => GetViewFromToolAsync(viewReference));
            }

            return await _toolObjects.SuiteViewProvider.GetViewAsync(viewReference);
        }

        public bool ShowDocumentAcess { get; private set; }

        public event PropertyChangedEventHandler PropertyChanged;

        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private void CheckImageCache()
        {
            // Null when the service is gone or returns no list, and then nothing is cached.
            IEnumerable<ImageContainer> imageContainers = _itemDetailService?.PreLoadImageContainer();

            if (imageContainers != null)
            {
                foreach (ImageContainer itemDetailImage in imageContainers)
                {
                    // Only ids not yet cached are decoded, so a repeated id keeps its first image.
                    if (!_cachedImages.ContainsKey(itemDetailImage.Id))
                    {
                        _cachedImages.Add(itemDetailImage.Id,
                            (BitmapSource) ImageHelper.GetBitmapImageFromByteArray(itemDetailImage.Data));
                    }
                }
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            DestroyItemDetailViewModel();
        }
    }
}
