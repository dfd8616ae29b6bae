/*
 * Shows a product catalog as a tree of category lists and product lists, together with a live
 * search that mixes local products with results fetched online. SyncCatalog copies the catalog
 * manager's snapshot into _catalog and updates the cached list view models. AdjustDepth then turns
 * _selectedPath and _depth into CurrentList, and it passes through levels that have a single
 * child. Setting SearchText filters _products; when the text switches between blank and non-blank,
 * ToggleResultAsync starts or stops the idler loop, which runs online searches once typing pauses.
 * The instance must be created on the UI thread, because it captures that thread's dispatcher and
 * task scheduler.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Data;
using System.Windows.Threading;
using Zallevia.Theme.Infrastructure;
using Zallevia.Cloud.Interfaces;
using Zallevia.ToolManagement;
using Zallevia.ComponentData.Contract;
using Zallevia.ComponentData.Contract.Device;
using Zallevia.Common.Contract;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.Core.Managers.Catalog;
using Zallevia.ToolSuite.Core.Managers.Telemetry;
using Zallevia.MyProjects.Facade.Interfaces;
using Zallevia.ToolSuite.Properties;
using Zallevia.ToolSuite.SDK;
using static Zallevia.ToolSuite.SDK.Extensions;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.ToolSuite.TopologyEditor.Helpers;
using ICommand = System.Windows.Input.ICommand;
using CatalogPath = Zallevia.ToolSuite.Core.Data.CatalogPath;

namespace Zallevia.ToolSuite.ViewModels.Catalog
{
	public class CatalogViewModel : BindableBase, IDisposable
	{
		/// <summary>
		/// Vendor assigned to every result built from the product handler search in
		/// RunSearcherAsync.
		/// </summary>
		private const string VendorZalleviaName = "Zallevia";
		private static readonly Log _log = new Log(typeof (AddDeviceBehavior));
		/// <summary>
		/// Single-element path holding the catalog manager's UI root; it is both the starting point
		/// of navigation and its fallback.
		/// </summary>
		public static readonly CatalogPath RootCatalogPath = new CatalogPath(new LocalizedIdentifier[]
			{Core.Managers.Catalog.CatalogManager.UIRootPath});

		/// <summary>
		/// Empty placeholder list, shown whenever no ancestor of the selected path exists in
		/// _catalog; its selection callback does nothing.
		/// </summary>
		private static readonly CategoryListViewModel DefaultCategories =
			new CategoryListViewModel(Array.Empty<CategoryViewModel>(), _ => { })
			{
				Title = RootCatalogPath.ToString(RootCatalogPath.Elements.Length - 1)
			};

		private bool _setFocusToProductList;
		private bool _setFocusToCatalogList;
		private readonly ListCollectionViewEx<ProductViewModel> _productsView;
		/// <summary>
		/// Maps each catalog path to its children. In AdjustDepth, a child whose value is a
		/// ProductViewModel makes the level a product list, and a null value marks a subcategory.
		/// </summary>
		private readonly Dictionary<CatalogPath, Dictionary<CatalogPath, ProductViewModel>> _catalog =
			new Dictionary<CatalogPath, Dictionary<CatalogPath, ProductViewModel>>();

		/// <summary>
		/// Keyed by the inner dictionary's Keys instance. KeyCollection uses reference equality and
		/// a dictionary hands out the same instance every time, so each key stands for one inner
		/// dictionary for as long as that dictionary lives.
		/// </summary>
		private readonly Dictionary<Dictionary<CatalogPath, ProductViewModel>.KeyCollection, ProductListViewModel>
			_productListViewModelCache =
				new Dictionary<Dictionary<CatalogPath, ProductViewModel>.KeyCollection, ProductListViewModel>();

		private readonly Dictionary<Dictionary<CatalogPath, ProductViewModel>.KeyCollection, CategoryListViewModel>
			_categoryListViewModelCache =
				new Dictionary<Dictionary<CatalogPath, ProductViewModel>.KeyCollection, CategoryListViewModel>();

		private readonly string _name;

		/// <summary>
		/// Captured at construction; changes to the bound collections are marshalled to this
		/// dispatcher.
		/// </summary>
		private readonly UIContext _uiContext = UIContext.FromCurrentThread();
		/// <summary>
		/// Holds the local products and the remote search results; the constructor relies on its
		/// default view being a ListCollectionViewEx.
		/// </summary>
		private readonly ObservableCollectionEx<ProductViewModel> _products = new ObservableCollectionEx<ProductViewModel>(
			l => new ListCollectionViewEx<ProductViewModel>(l)
		);

		/// <summary>
		/// Remote results added during the current online round; cleared when a new idle round
		/// starts and when the idler stops.
		/// </summary>
		private readonly List<ProductViewModel> _foundProducts = new List<ProductViewModel>();
		private readonly SynchronizedTaskRunner _focusRunner;
		private readonly SynchronizedTaskRunner _toggleRunner;
		private readonly ICatalogViewModelBehavior _behavior;
		private string _searchText;
		/// <summary>
		/// Running idler; ToggleResultAsync alternately starts it and cancels it.
		/// </summary>
		private Task _idler;
		private CancellationTokenSource _idlerCancellation;
		private CancellationTokenSource _searcherCancellation;
		private CancellationTokenSource _searchUnchangedTokenSource;
		/// <summary>
		/// Tick count of the last SearchText change; the idler waits until more than 500 ms have
		/// passed since it.
		/// </summary>
		private int _lastTick;
		/// <summary>
		/// True once the idler has handled the current text; SearchText changes and
		/// ResetSearchResult clear it to request a new round.
		/// </summary>
		private bool _idle;
		/// <summary>
		/// False while an online search runs; Searching is derived as _idle &amp;&amp; !_ready.
		/// </summary>
		private bool _ready;
		/// <summary>
		/// Set only while SkipCommand selects a product, so that OnSelectionChanged raises
		/// Searching at once and returns true.
		/// </summary>
		private bool _skipCommandExecuting;
		private bool _setFocusSearchBox;
		private bool _disposed;

		/// <summary>
		/// Levels below the root. Writing the field directly, as AdjustDepth and ResetCatalog do,
		/// bypasses the Depth setter and its re-entry into AdjustDepth.
		/// </summary>
		private int _depth;
		private bool _errorOccurred;
		private string _errorText;
		private CategoryViewModel _selectedCategory;
		private ProductViewModel _selectedProduct;
		private CatalogPath _selectedPath = RootCatalogPath;
		/// <summary>
		/// Cleared while BackCommand runs, so its CanExecute reports false until the step finishes.
		/// </summary>
		private bool _readyGoingBack = true;
		private ICatalogListViewModel _currentList = DefaultCategories;
		private bool _isOnlineSearchEnabled = true;

		public CatalogViewModel(
			string name,
			SystemInstances systemInstances,
			Func<CatalogViewModel, ICatalogViewModelBehavior> createBehavior,
			Action close = null)
		{
			_name = name;
			Close = close;
			LocalProducts = new List<ProductViewModel>();
			SystemInstances = systemInstances;
			CatalogManager = systemInstances.CatalogManager;
			SystemInstances.Mediator.Register(this);
			// A token refresh makes the idler search again while search text is present.
			SystemInstances.ToolManager.TokensRefreshed += OnTokensRefreshed;

			_focusRunner = new SynchronizedTaskRunner(null, TaskScheduler.FromCurrentSynchronizationContext());
			_toggleRunner = new SynchronizedTaskRunner(null, TaskScheduler.FromCurrentSynchronizationContext());

			// Pops one path element and decrements Depth; the setter then sets GoForward to false
			// and AdjustDepth climbs past single-child levels. For example, from Root/A/B where A
			// has only child B, the step goes to Root/A, which has one child, so it continues to
			// Root at depth 0.
			BackCommand = new RelayCommand(o =>
			{
				if (Depth > 0)
				{
					try
					{
						ReadyGoingBack = false;
						_log.Info($"Selected path: {_selectedPath}");
						_log.Info($"Previous path: {_selectedPath?.PreviousPath}");
						_selectedPath = _selectedPath?.PreviousPath;
						Depth--;
					}
					finally
					{
						ReadyGoingBack = true;
					}
				}
			}, o => ReadyGoingBack);

			// Resets without focusing the search box, so AdjustDepth focuses the shown list
			// instead.
			BackToRootCommand = new RelayCommand(_ => Reset(false));

			// Selects the alphabetically first online result in the current product list, or null
			// if there is none; it does nothing while a category list is shown.
			SkipCommand = new RelayCommand(o =>
			{
				if (!(CurrentList is ProductListViewModel currentList))
				{
					return;
				}

				try
				{
					_skipCommandExecuting = true;
					currentList.SelectedItem = _foundProducts.OrderBy(p => p.Name).FirstOrDefault();
					FocusToProductList();
				}
				finally
				{
					_skipCommandExecuting = false;
				}
			});

			// The cast requires _products to provide a ListCollectionViewEx as its default view.
			_productsView = (ListCollectionViewEx<ProductViewModel>) CollectionViewSource.GetDefaultView(_products);
			// The filter receives the set of already processed items, so SearchFilter can drop
			// entries with the same order code and part number.
			_productsView.Filter = (ProductViewModel item, ISet<ProductViewModel> processedItems) =>
				SearchFilter(item, processedItems, SearchText);
			CatalogManager.Refreshed += _catalogManager_Refreshed;
			// Queued rather than run now, because SyncCatalog reaches AdjustDepth and CurrentList,
			// which use _behavior; _behavior is only assigned further down this constructor.
			_uiContext.Dispatcher.InvokeAsync(SyncCatalog);

			ActivateSelectedPathCommand = new RelayCommand(parameter => ActiveSelectedCatalogItem(null));
			FocusListCommand = new RelayCommand(o => FocusListAction());

			// The behavior must exist before the five commands below, which bind its methods.
			_behavior = createBehavior.Invoke(this);
			_behavior.CanExecuteChanged += OnBehaviorCanExecuteChanged;
			SearchBoxAndEnterCommand = new RelayCommand(_behavior.ExecuteSearchBoxAndEnter, CanExecute);
			ListAndEnterCommand = new RelayCommand(_behavior.ExecuteListAndEnter, CanExecute);
			HeroButtonCommand = new RelayCommand(_behavior.ExecuteHeroButton, CanExecute);
			DoubleClickCommand = new RelayCommand(_behavior.ExecuteDoubleClick, CanExecute);
			DropCommand = new RelayCommand(_behavior.ExecuteDrop, CanExecute);
		}

		/// <summary>
		/// Forwards the behavior's notification to every command that shares CanExecute.
		/// </summary>
		private void OnBehaviorCanExecuteChanged(object sender, EventArgs e)
		{
			SearchBoxAndEnterCommand.RaiseCanExecuteChanged();
			ListAndEnterCommand.RaiseCanExecuteChanged();
			HeroButtonCommand.RaiseCanExecuteChanged();
			DoubleClickCommand.RaiseCanExecuteChanged();
			DropCommand.RaiseCanExecuteChanged();
		}

		public SystemInstances SystemInstances { get; }

		public ICatalogManager CatalogManager { get; }

		public CategoryViewModel SelectedCategory
		{
			get { return _selectedCategory; }
			private set
			{
				SetProperty(ref _selectedCategory, value, (oldCategory, newCategory) => _behavior.Refresh());
			}
		}

		public ProductViewModel SelectedProduct
		{
			get { return _selectedProduct; }
			private set
			{
				SetProperty(ref _selectedProduct, value, (oldProduct, newProduct) => _behavior.Refresh());
			}
		}

		public bool IsOnlineSearchEnabled
		{
			get { return _isOnlineSearchEnabled; }
			set { SetProperty(ref _isOnlineSearchEnabled, value); }
		}

		public List<ProductViewModel> LocalProducts { get; }

		public Action Close { get; }

		private bool ReadyGoingBack
		{
			get { return _readyGoingBack; }
			set
			{
				if (SetProperty(ref _readyGoingBack, value))
				{
					((RelayCommand) BackCommand).RaiseCanExecuteChanged();
				}
			}
		}

		/// <summary>
		/// Uses the parameter when it is a product, otherwise SelectedProduct; it is false when
		/// neither exists, and it passes the original parameter on to the behavior.
		/// </summary>
		private bool CanExecute(object o)
		{
			if (!(o is ProductViewModel product))
			{
				product = SelectedProduct;
			}

			return product != null && _behavior.CanExecute(o);
		}


		/// <summary>
		/// The event may arrive on another thread; Invoke blocks that thread until the reset has
		/// run on the dispatcher.
		/// </summary>
		private void OnTokensRefreshed(object sender, IToolToken[] tokens)
		{
			if (!_uiContext.Dispatcher.CheckAccess())
			{
				_uiContext.Dispatcher.Invoke(() => { ResetSearchResult(); });
				return;
			}
			ResetSearchResult();
		}

		/// <summary>
		/// Clearing _idle makes the idler start a new search at its next check, but only when
		/// search text is present.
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
		/// Focuses whichever list is shown, and only if it has items; an empty list leaves focus
		/// unchanged.
		/// </summary>
		private void FocusListAction()
		{
			if ((CurrentList is ProductListViewModel productListViewModel && productListViewModel.Items.Count > 0))
			{
				FocusToProductList();
			}
			else if ((CurrentList is CategoryListViewModel categoryListVM && categoryListVM.Items.Count > 0))
			{
				FocusToCatalogList();
			}
		}

		/// <summary>
		/// Enters the selected category only when it is enabled; Depth++ makes the setter run
		/// AdjustDepth forward, which also passes through single-child levels.
		/// </summary>
		public void ActiveSelectedCatalogItem(object parameter)
		{
			if (SelectedCategory != null && SelectedCategory.IsEnabled)
			{
				_selectedPath = SelectedCategory.CatalogPath;
				Depth++;
			}
		}

		/// <summary>
		/// Blank text rejects every product, so the products view is empty when no search is
		/// active. Hidden products pass only when the catalog manager shows hidden items, and a
		/// product matching an already processed one by order code and part number is dropped.
		/// </summary>
		private bool SearchFilter(ProductViewModel product, ISet<ProductViewModel> processedProducts, string searchText)
		{
			if (string.IsNullOrWhiteSpace(searchText))
			{
				return false;
			}

			if (product.IsHidden && !SystemInstances.CatalogManager.ShowHiddenCatalogItems)
			{
				return false;
			}

			if (processedProducts.Any(p => (p.OrderCode == product.OrderCode) && (p.PartNumber == product.PartNumber)))
			{
				return false;
			}

			return product.Contains(searchText);
		}

		public void RefreshBehavior()
		{
			_uiContext.Dispatcher.VerifyAccess();           // double-check we are really on the UI context
			_behavior.Refresh();
		}

		public bool IsCategoryEnabled(CatalogPath categoryPath)
		{
			return _behavior.IsCategoryEnabled(categoryPath);
		}

		public void Reset()
		{
			Reset(true);
		}

		/// <summary>
		/// Clearing SearchText stops the idler if text was present. AdjustDepth is called
		/// explicitly with a reset selection, and the list gets focus only when the search box does
		/// not.
		/// </summary>
		public void Reset(bool focusToSearchBox)
		{
			GoForward = true;
			SearchText = "";
			_selectedPath = RootCatalogPath;
			Depth = 0;
			AdjustDepth(resetToInitialSelection: true, focus: !focusToSearchBox);

			if (focusToSearchBox)
			{
				FocusToSearchBox();
			}
		}

		/// <summary>
		/// Assigns _depth directly, so the Depth setter's AdjustDepth(focus: true) is skipped and
		/// no focus request is made; the notifications are raised here by hand.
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
		/// Returns false when the selected product is not an online result. For a user selection,
		/// the Searching notification is posted 200 ms later and false is returned; true comes back
		/// only during SkipCommand.
		/// </summary>
		public bool OnSelectionChanged()
		{
			var productViewModel = SelectedProduct;
			if (_foundProducts.Contains(productViewModel) == false)
			{
				return false;
			}

			if (_skipCommandExecuting == false)
			{
				_uiContext.Dispatcher.InvokeAsync(async () =>
				{
					await Task.Delay(200);
					OnPropertyChanged(nameof(Searching));
				});
				return false;
			}

			OnPropertyChanged(nameof(Searching));
			return true;
		}

		/// <summary>
		/// Selects the first item in the list's default view order and mirrors it into
		/// SelectedProduct; an empty or null list is ignored.
		/// </summary>
		private void InitialProductListSelection(ProductListViewModel productListViewModel, bool focus = true)
		{
			if ((productListViewModel != null) && (productListViewModel.Items.Count > 0))
			{
				var productsView = (ListCollectionView) CollectionViewSource.GetDefaultView(productListViewModel.Items);
				productsView.MoveCurrentToFirst();
				productListViewModel.SelectedItem = SelectedProduct = productsView.CurrentItem as ProductViewModel;
				if (focus)
				{
					FocusToProductList();
				}
			}
		}

		private void InitialCategoryListSelection(CategoryListViewModel categoryListViewModel,
			bool focus = true)
		{
			if ((categoryListViewModel != null) && (categoryListViewModel.Items.Count > 0))
			{
				var categoriesView = (ListCollectionView) CollectionViewSource.GetDefaultView(categoryListViewModel.Items);
				categoriesView.MoveCurrentToFirst();
				categoryListViewModel.SelectedItem = SelectedCategory = categoriesView.CurrentItem as CategoryViewModel;
				if (focus)
				{
					FocusToCatalogList();
				}
			}
		}

		/// <summary>
		/// Walks up until the path exists in _catalog, or falls back to DefaultCategories. It shows
		/// a product list when the first child carries a product, and passes through levels with
		/// exactly one child category, forward or back according to GoForward. Otherwise it shows a
		/// category list, reusing cached list view models where available.
		/// </summary>
		private void AdjustDepth(bool resetToInitialSelection = false, bool focus = false)
		{
			while (true)
			{
				Dictionary<CatalogPath, ProductViewModel> selectedCatalog;
				// When no ancestor down to depth 0 is found, TryGetValue leaves selectedCatalog
				// null, which selects the fallback below.
				while (!_catalog.TryGetValue(_selectedPath, out selectedCatalog) && _depth > 0 && !_selectedPath.IsEmpty)
				{
					_selectedPath = _selectedPath.PreviousPath;
					_depth--;
				}

				if (selectedCatalog == null)
				{
					_depth = 0;
					_selectedPath = RootCatalogPath;
					CurrentList = DefaultCategories;
					return;
				}

				// An empty level skips both branches and is shown as an empty category list.
				if (selectedCatalog.Count > 0)
				{
					var selectedCatalogEntry = selectedCatalog.First();

					// Only the first entry decides the kind of list, so a level is treated as all
					// products or all categories.
					if (selectedCatalogEntry.Value != null)
					{
						var keys = selectedCatalog.Keys;

						if (_productListViewModelCache.TryGetValue(keys, out var cachedProductList))
						{
							CurrentList = cachedProductList;
							if (resetToInitialSelection)
							{
								InitialProductListSelection((ProductListViewModel) CurrentList, focus);
							}
							else
							{
								// A cached list keeps its previous selection, which is restored
								// into SelectedProduct.
								SelectedProduct = ((ProductListViewModel) CurrentList).SelectedItem;
								if (focus)
								{
									FocusToProductList();
								}
							}
						}
						else
						{
							var productListViewModel = new ProductListViewModel(selectedCatalog.Values,
								model => { SelectedProduct = model; })
							{
								Title = _selectedPath.ToString(GetSkipDistance(_selectedPath), 1),
								IsDragDropEnabled = _behavior.IsDragDropEnabled
							};
							CurrentList = productListViewModel;
							_productListViewModelCache.Add(keys, (ProductListViewModel) CurrentList);
							InitialProductListSelection((ProductListViewModel) CurrentList, focus);
						}

						return;
					}

					// Collapses a single-child level. Moving forward, Root/A with only child
					// Root/A/B becomes Root/A/B and the loop runs again. Moving back at the top,
					// where PreviousElement is Empty, GoForward is set to true and the depth
					// stays, so the single child is shown as a list.
					if (selectedCatalog.Count == 1)
					{
						var depth = _depth;
						if (GoForward)
						{
							_selectedPath = selectedCatalogEntry.Key;
							_depth++;
						}
						else if (_selectedPath.PreviousElement != LocalizedIdentifier.Empty)
						{
							_selectedPath = _selectedPath.PreviousPath;
							_depth--;
						}
						else
						{
							GoForward = true;
						}

						// The loop repeats only when the depth moved; otherwise the level is shown
						// as a category list.
						if (_depth != depth)
						{
							continue;
						}
					}
				}

				var keys2 = selectedCatalog.Keys;

				if (_categoryListViewModelCache.TryGetValue(keys2, out var cachedCategoryList))
				{
					CurrentList = cachedCategoryList;
					if (resetToInitialSelection)
					{
						InitialCategoryListSelection((CategoryListViewModel) CurrentList, focus);
					}
					else
					{
						SelectedCategory = ((CategoryListViewModel) CurrentList).SelectedItem;
						if (focus)
						{
							FocusToCatalogList();
						}
					}
				}
				else
				{
					var categoryListViewModel = new CategoryListViewModel(
						selectedCatalog.Keys.Select(k => new CategoryViewModel(k)),
						s => { SelectedCategory = s; }) {Title = _selectedPath.ToString(GetSkipDistance(_selectedPath), 1)};
					CurrentList = categoryListViewModel;

					_categoryListViewModelCache.Add(keys2, (CategoryListViewModel) CurrentList);
					InitialCategoryListSelection((CategoryListViewModel) CurrentList, focus);
				}

				return;
			}
		}

		/// <summary>
		/// Runs on the UI thread, blocking any other caller through Invoke. Existing inner
		/// dictionaries are kept for paths that still exist, so their Keys instances stay valid
		/// cache keys. Caches for removed paths are dropped, and the search is then reapplied or
		/// the depth adjusted.
		/// </summary>
		public void SyncCatalog()
		{
			if (!_uiContext.Dispatcher.CheckAccess())
			{
				_uiContext.Dispatcher.Invoke(SyncCatalog);
				return;
			}

			var (products, suiteCatalog) = CatalogManager.LocalProductsAndUICatalog;

			// Clearing _products also drops remote results, so _foundProducts is cleared to match.
			LocalProducts.Clear();
			_products.Clear();
			_foundProducts.Clear();

			var localProducts = products.ToHashSet();
			var catalogKeys = suiteCatalog.Keys.ToHashSet();
			var vmKeys = _catalog.Keys.ToHashSet();
			foreach (var product in localProducts.Select(product => new ProductViewModel(this, product)))
			{
				LocalProducts.Add(product);
				_products.Add(product);
			}

			foreach (var key in vmKeys.Where(k => !catalogKeys.Contains(k)))
			{
				_catalog.Remove(key);
			}

			// Removing before adding leaves _catalog holding exactly the snapshot's keys, so the
			// suiteCatalog indexer below always finds them.
			foreach (var key in catalogKeys.Where(k => !vmKeys.Contains(k)))
			{
				_catalog.Add(key, new Dictionary<CatalogPath, ProductViewModel>());
			}

			var cacheKeys = new HashSet<Dictionary<CatalogPath, ProductViewModel>.KeyCollection>();

			foreach (var catalogPath in _catalog.Keys)
			{
				var vmCatalog = _catalog[catalogPath];
				SyncProducts(vmCatalog, suiteCatalog[catalogPath]);
				var keys = vmCatalog.Keys;
				cacheKeys.Add(keys);

				if (_categoryListViewModelCache.TryGetValue(keys, out var cacheListViewModel))
				{
					cacheListViewModel?.Update(keys.Select(k => new CategoryViewModel(k)).ToHashSet());
				}

				if (_productListViewModelCache.TryGetValue(keys, out var productListViewModel))
				{
					productListViewModel.Update(vmCatalog.Values.ToHashSet());
				}
			}

			// ToArray takes a copy of the keys, so the removals do not change the dictionary while
			// it is being enumerated.
			foreach (var key in _categoryListViewModelCache.Keys.Where(key => !cacheKeys.Contains(key)).ToArray())
			{
				_categoryListViewModelCache.Remove(key);
			}

			foreach (var key in _productListViewModelCache.Keys.Where(key => !cacheKeys.Contains(key)).ToArray())
			{
				_productListViewModelCache.Remove(key);
			}

			// Reassigning the same text reruns the setter: it refreshes the filter and clears
			// _idle, so the idler searches again; because blankness is unchanged, no toggle
			// happens.
			if (!string.IsNullOrWhiteSpace(SearchText))
			{
				SearchText = _searchText;
			}
			else
			{
				AdjustDepth();

				OnPropertyChanged(nameof(IsNotRootLevel));
				OnPropertyChanged(nameof(LastListTitle));
				OnPropertyChanged(nameof(CurrentList));
			}
		}

		/// <summary>
		/// Only adds and removes keys; a ProductViewModel already present for a path is kept even
		/// if the snapshot item changed. A null snapshot item is stored as a null value, which
		/// marks a category.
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
				var item = catalog[key];
				vmCatalog.Add(key, item != null
					? new ProductViewModel(this, item)
					: null);
			}
		}

		public ICommand ActivateSelectedPathCommand { get; }
		public RelayCommand SearchBoxAndEnterCommand { get; }
		public RelayCommand ListAndEnterCommand { get; }
		public RelayCommand HeroButtonCommand { get; }
		public RelayCommand DoubleClickCommand { get; }
		public RelayCommand DropCommand { get; }


		public virtual string HeroButtonTitle
		{
			get { return _behavior.Title; }
		}

		public ICommand FocusListCommand { get; }

		public ICommand BackCommand { get; }

		public ICommand BackToRootCommand { get; }

		public ICommand SkipCommand { get; }

		/// <summary>
		/// A change records the direction in GoForward before AdjustDepth runs with focus, because
		/// AdjustDepth reads that direction when it collapses single-child levels.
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
					AdjustDepth(focus: true);
					OnPropertyChanged(nameof(IsNotRootLevel));
					OnPropertyChanged(nameof(LastListTitle));
					OnPropertyChanged(nameof(CurrentList));
				}, nameof(Depth));
			}
		}

		public bool GoForward { get; set; }

		/// <summary>
		/// Back navigation is hidden while a search is active.
		/// </summary>
		public bool IsNotRootLevel
		{
			get { return _depth > 0 && string.IsNullOrWhiteSpace(_searchText); }
		}

		/// <summary>
		/// Climbs past single-child ancestors so that the label names the level Back actually lands
		/// on; it returns an empty string when that path's last element is Empty.
		/// </summary>
		public string LastListTitle
		{
			get
			{
				var path = _selectedPath.PreviousPath;
				while (_catalog.ContainsKey(path) && (_catalog[path].Count == 1))
				{
					path = path.PreviousPath;
				}

				return path.LastElement != LocalizedIdentifier.Empty ? "< " + path.ToString(GetSkipDistance(path), 1) : "";
			}
		}

		/// <summary>
		/// Returns 1 plus the number of single-child ancestors directly above. For example, if Root
		/// has children A and C and A's only child is B, Root/A/B gives 1, then Root/A counts,
		/// giving 2, and Root with two children stops the walk at 2.
		/// </summary>
		public int GetSkipDistance(CatalogPath path)
		{
			var distance = 1;
			path = path.PreviousPath;
			while (_catalog.ContainsKey(path) && _catalog[path].Count == 1)
			{
				path = path.PreviousPath;
				distance++;
			}

			return distance;
		}

		public ICatalogListViewModel CurrentList
		{
			get { return _currentList; }
			set { SetProperty(ref _currentList, value, (oldList, newList) => { _behavior.Refresh(); }); }
		}

		/// <summary>
		/// Stopping awaits the idler, so its finally block removes the remote products before
		/// AdjustDepth restores the catalog view. Starting shows a new, uncached results list over
		/// _products. Both paths end by focusing the search box.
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

				// The direction follows whether the idler is now running: into the results list,
				// or back to the catalog.
				var goForward = _idler != null;
				GoForward = goForward;
				OnPropertyChanged(nameof(GoForward));

				if (goForward)
				{
					CurrentList = new ProductListViewModel(_products, model => { SelectedProduct = model; })
					{
						Title = Resources.Suite_ListTitleSearchResults,
						IsDragDropEnabled = _behavior.IsDragDropEnabled
					};
					InitialProductListSelection((ProductListViewModel) CurrentList, focus: false);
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
		/// The order of steps matters: the value is stored, the filter refreshed, the tick stamped
		/// for the idler's debounce, any running searcher cancelled and _idle cleared so a new
		/// round follows. Only a switch between blank and non-blank text toggles the idler.
		/// </summary>
		public string SearchText
		{
			get { return _searchText; }
			set
			{
				var oldValue = _searchText;
				SetProperty(ref _searchText, value, nameof(SearchText));
				_productsView.Refresh();

				_lastTick = Environment.TickCount;

				_searcherCancellation?.Cancel();
				_idle = false;
				OnPropertyChanged(nameof(Searching));
				TrackSearchEventAsync().ApplyExceptionHandler();

				// For example, going from "ab" to "abc" returns here, while going from "" to "a"
				// starts the idler and going from "a" to "" stops it.
				if (string.IsNullOrWhiteSpace(oldValue) == string.IsNullOrWhiteSpace(_searchText))
				{
					return;
				}

				OnPropertyChanged(nameof(ProductsAreFound));
				OnPropertyChanged(nameof(FoundItemsAreShown));
				OnPropertyChanged(nameof(FoundItemsText));
				ToggleResultAsync().ApplyExceptionHandler();
			}
		}

		public bool ErrorOccurred
		{
			// Errors are hidden while a search is in progress.
			get { return _errorOccurred && !Searching; }
		}

		public string ErrorText
		{
			get { return _errorText; }
			private set { SetProperty(ref _errorText, value); }
		}

		public bool Searching
		{
			get { return _idle && !_ready; }
		}

		public bool SearchReady
		{
			get { return _ready; }
		}

		public bool ProductsAreFound
		{
			// True only after a finished search on non-blank text that added at least one online
			// result.
			get { return _ready && !string.IsNullOrWhiteSpace(_searchText) && (_foundProducts?.Count > 0); }
		}

		public string NewProductsText
		{
			get { return string.Format(Resources.Suite_HyperlinkNewDevicesFound, _foundProducts?.Count); }
		}

		public bool FoundItemsAreShown
		{
			get { return !Searching && !ProductsAreFound; }
		}

		public string FoundItemsText
		{
			get
			{
				// The count comes from the filtered products view.
				return string.IsNullOrWhiteSpace(_searchText)
					? Resources.Suite_AvailableDeviceTypes
					: string.Format(Resources.Suite_InfoNumberOfDevicesFound, _productsView?.Count);
			}
		}

		/// <summary>
		/// These focus properties act as pulses: each is set to true for the view and then back to
		/// false, so the next request changes the value again.
		/// </summary>
		public bool SetFocusSearchBox
		{
			get { return _setFocusSearchBox; }
			set { SetProperty(ref _setFocusSearchBox, value, nameof(SetFocusSearchBox)); }
		}

		public bool SetFocusToProductList
		{
			get { return _setFocusToProductList; }
			set { SetProperty(ref _setFocusToProductList, value, nameof(SetFocusToProductList)); }
		}

		public bool SetFocusToCatalogList
		{
			get { return _setFocusToCatalogList; }
			set { SetProperty(ref _setFocusToCatalogList, value, nameof(SetFocusToCatalogList)); }
		}

		/// <summary>
		/// The true and false steps are separate awaited dispatcher operations at Input priority,
		/// so bindings observe both changes; the task returned by Run is not awaited.
		/// </summary>
		public void FocusToSearchBox()
		{
			_focusRunner.Run(async () =>
			{
				_log.Debug(() => _name + ": FocusToSearchBox()");
				await _uiContext.Dispatcher.InvokeAsync(() => SetFocusSearchBox = true,
					DispatcherPriority.Input);
				await _uiContext.Dispatcher.InvokeAsync(() => SetFocusSearchBox = false,
					DispatcherPriority.Input);
				_log.Debug(() => _name + ": FocusToSearchBox() finished");
			});
		}

		private void FocusToProductList()
		{
			_focusRunner.Run(async () =>
			{
				_log.Debug(() => _name + ": FocusToProductList()");
				await _uiContext.Dispatcher.InvokeAsync(() => SetFocusToProductList = true,
					DispatcherPriority.Input);
				await _uiContext.Dispatcher.InvokeAsync(() => SetFocusToProductList = false,
					DispatcherPriority.Input);
				_log.Debug(() => _name + ": FocusToProductList() finished");
			});
		}

		private void FocusToCatalogList()
		{
			_focusRunner.Run(async () =>
			{
				_log.Debug(() => _name + ": FocusToCatalogList()");
				await _uiContext.Dispatcher.InvokeAsync(() => { SetFocusToCatalogList = true; },
					DispatcherPriority.Input);
				await _uiContext.Dispatcher.InvokeAsync(() => { SetFocusToCatalogList = false; },
					DispatcherPriority.Input);
				_log.Debug(() => _name + ": FocusToCatalogList() finished");
			});
		}

		/// <summary>
		/// Checks every 250 ms and acts only when _idle is false and more than 500 ms have passed
		/// since the last text change. For example, with the change at 1000 ms, a check at 1400
		/// waits because 400 ≤ 500, and a check at 1650 runs. Cancellation exits through the catch,
		/// and the finally block removes every remote product.
		/// </summary>
		private async Task RunIdlerAsync(CancellationToken ct)
		{
			try
			{
				_log.Debug("Enter RunIdlerAsync()");
				while (!ct.IsCancellationRequested)
				{
					// Cancelling ct makes the delay throw OperationCanceledException, which ends
					// the loop.
					await Task.Delay(250, ct);

					// Test every quarter of a second if the control has to idle or not
					if (_idle || (Environment.TickCount - _lastTick <= 500))
					{
						continue;
					}

					// Removes the previous round's results before a new round adds its own.
					foreach (var item in _foundProducts)
					{
						_products.Remove(item);
					}

					_foundProducts.Clear(); // clear list of found products
					_idle = true;

					if (IsOnlineSearchEnabled)
					{
						_ready = false;
						OnPropertyChanged(nameof(SearchReady));
						OnPropertyChanged(nameof(Searching));
						OnPropertyChanged(nameof(ProductsAreFound));
						OnPropertyChanged(nameof(FoundItemsAreShown));
						OnPropertyChanged(nameof(FoundItemsText));
						OnPropertyChanged(nameof(NewProductsText));

						// The registration cancels the searcher when the idler stops; the
						// SearchText setter also cancels it directly through the field, which is
						// cleared again after disposal.
						using (_searcherCancellation = new CancellationTokenSource())
						using (ct.Register(() => { _searcherCancellation.Cancel(); }))
						{
							await RunSearcherAsync(_searcherCancellation.Token);
						}

						_searcherCancellation = null;
					}

					// Also reached when online search is disabled, so Searching ends at once.
					_ready = true;
					OnPropertyChanged(nameof(SearchReady));
					OnPropertyChanged(nameof(Searching));
					OnPropertyChanged(nameof(ProductsAreFound));
					OnPropertyChanged(nameof(FoundItemsAreShown));
					OnPropertyChanged(nameof(FoundItemsText));
					OnPropertyChanged(nameof(NewProductsText));
				}
			}
			catch (OperationCanceledException _)
			{
				_log.Debug("Cancelled RunIdlerAsync()");
			}
			finally
			{
				for (var i = 0; i < _products.Count; i++)
				{
					if (_products[i].IsRemote)
					{
						// Decrementing i makes up for the shift caused by RemoveAt, so no item is
						// skipped.
						_products.RemoveAt(i--);
					}
				}

				_foundProducts.Clear();
				_log.Debug("Leave RunIdlerAsync()");
			}
		}

		/// <summary>
		/// Debounces telemetry: each call cancels the previous pending delay, so an event is sent
		/// only for text left unchanged for 3 seconds. A cancelled delay throws out of this method
		/// to the caller's ApplyExceptionHandler wrapper.
		/// </summary>
		private async Task TrackSearchEventAsync()
		{
			_searchUnchangedTokenSource?.Cancel();
			_searchUnchangedTokenSource = null;

			// Capture text at start to monitor during delay
			var searchText = SearchText;
			if (string.IsNullOrWhiteSpace(searchText))
			{
				return; //No tracking when search text empty
			}

			var searchCts = new CancellationTokenSource();
			_searchUnchangedTokenSource = searchCts;

			try
			{
				// Wait for input to be unchanged for 3 seconds
				await Task.Delay(3000, searchCts.Token);
				SystemInstances.TelemetryManager.TrackEvent(TelemetryNames.RightSidebarScanSearch, new Dictionary<string, string>{ { TelemetryNames.SearchPhrase, searchText }});
			}
			finally
			{
				// Cleanup
				searchCts.Dispose();
				// A newer call may already have stored its own source, so the field is cleared
				// only if it still refers to this one.
				if (ReferenceEquals(searchCts, _searchUnchangedTokenSource))
				{
					_searchUnchangedTokenSource = null;
				}
			}
		}

		/// <summary>
		/// Monitors are queried one after another; those without the service or without
		/// repositories add nothing.
		/// </summary>
		private async Task<ICollection<IDeviceRepository>> GetRepositoriesAsync()
		{
			var repositoryList = new List<IDeviceRepository>();
			foreach (var toolMonitor in SystemInstances.ToolManager.FunctionToolMonitors)
			{
				var service = await toolMonitor.Instance.GetServiceAsync<IDeviceRepositoryService>();
				var repositories = service?.DeviceRepositories;
				if (repositories != null)
				{
					repositoryList.AddRange(repositories);
				}
			}

			return repositoryList;
		}

		/// <summary>
		/// Starts one search per repository concurrently, and each reported device is added through
		/// AddNewProductItemsAsync. Cancellation is rethrown to the caller, while any other failure
		/// is only logged.
		/// </summary>
		private async Task SearchForDevicesAsync(string searchText, CancellationToken cancellationToken)
		{
			var repositories = await GetRepositoriesAsync();
			var tasks = new List<Task>(repositories.Count);
			foreach (var deviceRepository in repositories)
			{
				var progress = new SearchDeviceAsyncProgress(device =>
					AddNewProductItemsAsync(searchText, device, deviceRepository, cancellationToken));
				tasks.Add(deviceRepository.SearchAsync(searchText, progress, cancellationToken));
			}

			try
			{
				await Task.WhenAll(tasks);
			}
			catch (OperationCanceledException _)
			{
				throw;
			}
			catch (Exception e)
			{
				_log.Warn("unexpected exception", e);
			}
		}

		/// <summary>
		/// Adapts the callback to the progress interface: reports are forwarded, and suspend and
		/// resume complete at once.
		/// </summary>
		private class SearchDeviceAsyncProgress : IAsyncProgress<IDeviceDescription>
		{
			private readonly Func<IDeviceDescription, Task> _process;

			public SearchDeviceAsyncProgress(Func<IDeviceDescription, Task> process)
			{
				_process = process;
			}

			public Task ReportAsync(IDeviceDescription value)
			{
				return _process?.Invoke(value);
			}

			public Task SupendAsync()
			{
				return Task.CompletedTask;
			}

			public Task ResumeAsync()
			{
				return Task.CompletedTask;
			}
		}

		private ProductViewModel CreateProductViewModelFromCatalogItemData(CatalogItemData2 catalogItem,
			IDeviceRepository repository)
		{
			var suiteCatalogItem = new SuiteCatalogItem(catalogItem);
			// IsRemote makes the idler's finally block remove this product when the search ends.
			return new ProductViewModel(this, suiteCatalogItem)
			{
				IsRemote = true,
				RequiredTool = catalogItem.ToolGuid,
				Repository = repository
			};
		}

		/// <summary>
		/// Builds and adds each item on the UI dispatcher, because _products is bound to the view.
		/// It stops on cancellation or when ShouldAbortFillProductView reports changed text, and
		/// skips duplicates and hidden products.
		/// </summary>
		private async Task AddNewProductItemsAsync(string searchText, IDeviceDescription devices,
			IDeviceRepository repositoryName, CancellationToken ct)
		{
			foreach (var catalogItem in devices.CatalogItems.Safe())
			{
				if (ct.IsCancellationRequested)
				{
					break;
				}

				var shouldStop = await _uiContext.Dispatcher.InvokeAsync(() =>
				{
					var productView =
						CreateProductViewModelFromCatalogItemData(catalogItem, repositoryName);
					if (ShouldAbortFillProductView(searchText, productView))
					{
						return true;
					}

					if (IsItemAlreadyAdded(productView))
					{
						return false;
					}

					_products.Add(productView);
					_foundProducts.Add(productView);
					return false;
				});
				if (shouldStop)
				{
					break;
				}
			}
		}

		/// <summary>
		/// Returning true ends the rest of this report. Only changed search text does that.
		/// </summary>
		private bool ShouldAbortFillProductView(string searchText, ProductViewModel productView)
		{
			var isNewSearchText = IsSearchTextChanged(searchText);
			return isNewSearchText;
		}

		/// <summary>
		/// Captures the text once and runs the device search and the product handler search
		/// concurrently. The handler callback throws TaskCanceledException on cancellation or
		/// changed text; that exception derives from OperationCanceledException, so the first catch
		/// logs it as cancelled. Other errors are logged.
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

				var searches = new List<Task>(2);

				var productHandler = SystemInstances.Create<IProductHandler>();
				searches.Add(SearchForDevicesAsync(searchText, ct));
				searches.Add(productHandler.SearchForProductsAsync(searchText, 5,
					products =>
					{
						foreach (var product in products)
						{
							if (ct.IsCancellationRequested)
							{
								throw new TaskCanceledException();
							}

							var productView = new ProductViewModel(this)
							{
								PartNumber = product.PartNumber,
								OrderCode = product.TypeCode,
								Description = product.TypeCode,
								Vendor = VendorZalleviaName,
								IsRemote = true,
								RequiredTool = product.ToolGuid,
								CatalogItem = {ImageKey = product.Url}
							};
							
							// Duplicates are skipped before the text check, so a duplicate never
							// stops the batch.
							if (IsItemAlreadyAdded(productView)) continue;
							if (IsSearchTextChanged(searchText))
							{
								throw new TaskCanceledException();
							}

							_foundProducts.Add(productView);
							_products.Add(productView);
						}
					}, null, ct));
				await Task.WhenAll(searches);
			}
			catch (OperationCanceledException _)
			{
				_log.Debug("Cancelled RunSearcherAsync()");
			}
			catch (Exception e) when ((e is TaskCanceledException) == false)
			{
				_log.Error("Unexpected errors during online product search", e);
			}

			_log.Debug("Leave RunSearcherAsync()");
		}

		/// <summary>
		/// A product counts as present when any product in _products has the same part number and
		/// order code. Hidden products always count as present, so they are never added, whatever
		/// ShowHiddenCatalogItems says.
		/// </summary>
		private bool IsItemAlreadyAdded(ProductViewModel productView)
		{
			return _products.Any(model => model.PartNumber == productView.PartNumber
			                              && model.OrderCode == productView.OrderCode)
			       || productView.IsHidden;
		}

		/// <summary>
		/// Compares references, not contents, so reassigning the same string instance, as
		/// SyncCatalog does, is not a change.
		/// </summary>
		private bool IsSearchTextChanged(string searchText)
		{
			return ReferenceEquals(searchText, SearchText) == false;
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Detaches the event handlers and disposes tokens and commands. It also cancels a
		/// running idler.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			// Makes repeated calls do nothing.
			if (_disposed)
			{
				return;
			}

			SystemInstances.ToolManager.TokensRefreshed -= OnTokensRefreshed;

			if (_behavior != null)
			{
				_behavior.CanExecuteChanged -= OnBehaviorCanExecuteChanged;
			}

			if (CatalogManager != null)
			{
				CatalogManager.Refreshed -= _catalogManager_Refreshed;
			}

			// Cancelling before disposal ends the idler's pending delay.
			_idlerCancellation?.Cancel();
			_idlerCancellation?.Dispose();
			_searcherCancellation?.Dispose();
			_searchUnchangedTokenSource?.Dispose();
			SearchBoxAndEnterCommand?.Dispose();
			ListAndEnterCommand?.Dispose();
			HeroButtonCommand?.Dispose();
			DoubleClickCommand?.Dispose();
			DropCommand?.Dispose();

			_disposed = true;
		}
	}
}
