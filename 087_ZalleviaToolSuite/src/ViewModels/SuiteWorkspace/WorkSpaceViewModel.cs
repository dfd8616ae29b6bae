/*
 * Coordinates the topology workspace: the designer canvas, the left navigator tree, and a list of
 * right sidebar tabs (product catalog, an optional scan tab, the virtual assistant, and a detail
 * tab for the currently selected component). Selection changes swap the detail tab in and out of
 * RightSidebars, and removing sidebars re-points SelectedSidebar through the collection-changed
 * handler. Dialog open and close events hide and then restore the sidebar while the assistant tab
 * is showing. Keyboard arrow moves, tab-chained focus across three areas, and rename are routed
 * here, along with telemetry for connections, sidebar tabs, and zoom or scroll events that fire
 * only after 3 seconds without a newer one. Dispose detaches each event handler the constructor
 * attaches and cancels pending telemetry waits.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Zallevia.ComponentData.Contract;
using Zallevia.Theme.Infrastructure;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.Core.Managers.Telemetry;
using Zallevia.ToolSuite.Core.Mappers;
using Zallevia.ToolSuite.Managers.Messenger;
using Zallevia.ToolSuite.Managers.Selection;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.SDK.Finder;
using Zallevia.ToolSuite.SDK.Helpers;
using Zallevia.ToolSuite.SDK.Messenger;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.ToolSuite.SDK.Services;
using Zallevia.ToolSuite.TopologyEditor.ViewModels;
using Zallevia.ToolSuite.ViewModels.Catalog;
using Zallevia.ToolSuite.ViewModels.TopologyDesigner;
using Zallevia.ToolSuite.TopologyEditor.Helpers;
using Zallevia.Tool.Contract;

namespace Zallevia.ToolSuite.ViewModels.SuiteWorkspace
{
	public class WorkSpaceViewModel : BindableBase, IDisposable
	{
		/// <summary>
		/// The same six strings GetCurrentNavigationKey can return, apart from its empty-string
		/// result when no area is focused.
		/// </summary>
		public static readonly string[] AllWorkspaceNavigationKeys = new[]
		{
			"WorkSpace",
			"WorkSpaceNavigator",
			"WorkSpaceRightsidebar",
			"WorkSpaceRightsidebarCatalog",
			"WorkSpaceRightsidebarScan",
			"WorkSpaceRightsidebarComponentDetail"
		};
		private readonly SystemInstances _systemInstances;
		private ProductCatalogViewModel _productCatalogVm;

		/// <summary>
		/// Null unless the selection manager reports exactly one selected
		/// TopologyComponentViewModel; it is recomputed on every read, so it always reflects the
		/// current selection.
		/// </summary>
		public TopologyItemDetailViewModel SelectedItemDetails =>
			SelectionManager.Instance.SelectedItems != null &&
			SelectionManager.Instance.TryGetSingleSelectedItem<TopologyComponentViewModel>(out var
				 selectedItem)
				? selectedItem.Detail
				: null;

		private TopologyDesignerViewModel _topologyDesigner;
		/// <summary>
		/// Captured from the thread that constructs the view model; dialog handlers, focus setters
		/// and Reset marshal their work through this dispatcher, so construction must happen on the
		/// UI thread.
		/// </summary>
		private readonly UIContext _uiContext = UIContext.FromCurrentThread();
		private bool _navigatorExpanded;
		private bool _rightSidebarExpanded;
		private GridLength _rightSidebarWidth;
		private ISuiteWorkspaceRightSidebar _selectedSidebar;
		/// <summary>
		/// The detail tab currently added to RightSidebars for the selected component, kept so it
		/// can be removed when the selection changes or its component is deleted.
		/// </summary>
		private ISuiteWorkspaceRightSidebar _componentDetailSidebar;
		private bool _focusRightSidebar;
		private bool _focusLeftSidebar;
		private bool _focusMainContent;
		private GridLength _leftSidebarWidth;
		/// <summary>
		/// Pending 3-second telemetry wait for zoom; each new zoom call cancels the previous source
		/// and replaces it.
		/// </summary>
		private CancellationTokenSource _zoomUnchangedCancellationTokenSource;
		private CancellationTokenSource _unchangedViewportScrollingTokenSource;

		private bool _disposed;

		/// <summary>
		/// Set only when the first of possibly nested dialogs hides an expanded assistant sidebar,
		/// so the last close knows whether to re-expand it.
		/// </summary>
		private bool _rightSidebarExpandedBeforeDialog;
		private int _openDialogCount;

		public WorkSpaceViewModel(SystemInstances systemInstances)
		{
			_systemInstances = systemInstances;
			// Registration lets the mediator deliver the "FocusMainDiagram" message to the
			// FocusMainDiagram sink below.
			_systemInstances.Mediator.Register(this);

			ProductCatalogVm = new ProductCatalogViewModel(_systemInstances);
			TopologyDesigner = new TopologyDesignerViewModel(_systemInstances);
			// Handlers are attached right after the designer is created, so removals, selection
			// changes, connection requests and zoom-to-fit are all observed from the start.
			TopologyDesigner.Items.CollectionChanged += ItemsOnCollectionChanged;
			SelectionManager.Instance.SelectionChanged += SelectionManagerOnSelectedItemsChanged;
			TopologyDesigner.OnCreateConnectionsEvent += TopologyDesignerOnCreateConnectionEventHandler;
			TopologyDesigner.ZoomToFitExecuted += TopologyDesignerZoomToFitExecuted;
			NavigatorViewModel = new NavigatorViewModel(TopologyDesigner, systemInstances);
			ArrowNavigationCommand = new RelayCommand(ArrowNavigationAction);
			RenameCommand = new RelayCommand(ExecuteRename, CanExecuteRename);
			RightSidebars = new ObservableCollection<ISuiteWorkspaceRightSidebar>();
			// The handler is attached before any tab is added, but it reacts only to removals, so
			// the initial adds below pass through it untouched.
			RightSidebars.CollectionChanged += OnRightSidebarsOnCollectionChanged;
			// The catalog is added first, so it sits at index 0, the tab used as a fallback when
			// the selected tab is removed.
			RightSidebars.Add(ProductCatalogVm);
			RightSidebarWidth = new GridLength(260);
			LeftSidebarWidth = new GridLength(1, GridUnitType.Auto);
			ScanRightSidebarViewModel = new ScanRightSidebarViewModel(_systemInstances);

			// The scan tab is listed only when scanning is available, so tab order is catalog,
			// then scan if present, then the assistant, then any detail tab appended on selection.
			if (ScanRightSidebarViewModel.IsScanAvailable)
			{
				RightSidebars.Add(ScanRightSidebarViewModel);
			}

			VirtualAssistantViewModel = new VirtualAssistantViewModel(_systemInstances.VirtualAssistant,
				_systemInstances.MainNavigator, Guid.NewGuid());
			RightSidebars.Add(VirtualAssistantViewModel);

			_systemInstances.ComponentManager.ToolInitialized += OnToolInitialized;
			_systemInstances.DialogService.DialogOpening += DialogServiceOnDialogOpening;
			_systemInstances.DialogService.DialogClosed += DialogServiceOnDialogClosed;
		}

		private void DialogServiceOnDialogOpening(object sender, EventArgs e)
		{
			_uiContext.Dispatcher.Invoke(() =>
			{
				// The dialog will probably cover the whole UI so that the VA sidebar does not make sense
				// we close the sidebar so that no other views are show besides the dialog (which is more important here).
				// The sidebar will be reopened when the dialog is closed.
				if (_openDialogCount == 0 && SelectedSidebar is VirtualAssistantViewModel && RightSidebarExpanded)
				{
					RightSidebarExpanded = false;
					_rightSidebarExpandedBeforeDialog = true;
				}

				_openDialogCount++;
			});
		}

		private void DialogServiceOnDialogClosed(object sender, EventArgs e)
		{
			_uiContext.Dispatcher.Invoke(() =>
			{
				// Clamped at zero so a close without a matching open cannot push the count
				// negative.
				_openDialogCount = _openDialogCount > 0 ? _openDialogCount - 1 : _openDialogCount;

				// The sidebar is re-expanded only when the last open dialog closes and the first
				// one had collapsed it.
				if (_openDialogCount == 0 && _rightSidebarExpandedBeforeDialog)
				{
					RightSidebarExpanded = true;
					_rightSidebarExpandedBeforeDialog = false;
				}
			});
		}

		private void TopologyDesignerZoomToFitExecuted(object sender, EventArgs e)
		{
			// Fire and forget: the task is discarded and any exception, including the cancellation
			// a newer zoom causes, goes to ApplyExceptionHandler.
			_ = TrackZoomEventAsync("ZoomToFit").ApplyExceptionHandler();
		}

		private void OnRightSidebarsOnCollectionChanged(object sender,
			NotifyCollectionChangedEventArgs args)
		{
			// Only removals need handling; adds and other actions leave the selected tab alone.
			if (args.Action != NotifyCollectionChangedAction.Remove)
			{
				return;
			}

			if (RightSidebars.Count > 0)
			{
				if (args.OldItems == null)
				{
					return;
				}

				// Fallback goes to RightSidebars[0], which is the catalog unless the catalog
				// itself was removed.
				if (SelectedSidebar != null && args.OldItems.Contains(SelectedSidebar))
				{
					// Reset SelectedSidebar, since we've removed the one it was previously pointing to.
					SetSelectedSidebar(RightSidebars[0], false);
				}

				// Clearing the reference stops the next selection change from trying to remove a
				// tab that is no longer in the list.
				if (args.OldItems.Contains(_componentDetailSidebar))
				{
					_componentDetailSidebar = null;
				}
			}
			else
			{
				// This is the case after TopologyDesigner has been cleared, where there are cached
				// sidebars in the DetailsVm that need to get cleared as well.
				SetSelectedSidebar(default, false);
			}
		}

		private void ItemsOnCollectionChanged(object sender,
			NotifyCollectionChangedEventArgs e)
		{
			// When a component leaves the canvas, its detail tab is removed too; that removal runs
			// OnRightSidebarsOnCollectionChanged, which reselects a tab and clears
			// _componentDetailSidebar.
			if (e.Action == NotifyCollectionChangedAction.Remove)
			{
				var oldItems = e.OldItems?.OfType<TopologyComponentViewModel>();
				if (oldItems == null)
				{
					return;
				}

				foreach (var item in oldItems)
				{
					if (item.Detail == _componentDetailSidebar &&
						RightSidebars.Contains(_componentDetailSidebar))
					{
						RightSidebars.Remove(_componentDetailSidebar);
					}
				}
			}
		}

		private void OnToolInitialized(object sender,
			ValueTuple<SuiteComponent, ITool> e)
		{
			// Stores a ToolObjects wrapping the tool, its component and the shared system
			// instances in the component's metadata.
			e.Item1.MetaData.SetValue(
				new Zallevia.SuiteFundamentals.Presentation.ToolObjects(e.Item2, e.Item1, _systemInstances));
		}

		private void ArrowNavigationAction(object parameter)
		{
				// The parameter must be a Key name such as "Down"; arrows are ignored while the
				// right sidebar is focused, so its own controls keep receiving them.
				if (parameter is string key && !IsRightSidebarFocused && Enum.TryParse<Key>(key, out var result))
				{
					// With items present but nothing selected, any arrow just selects the first
					// item, whatever the direction.
					if (TopologyDesigner.Items.Count > 0 && SelectionManager.Instance.SelectedItemsCount == 0)
					{
						SelectionManager.Instance.SelectItem(this, TopologyDesigner.Items[0]);
						return;
					}
					// Moving needs exactly one selected component and at least one other item to
					// move to.
					if (SelectionManager.Instance.TryGetSingleSelectedItem<TopologyComponentViewModel>(out var selectedItem) &&
						TopologyDesigner.Items.Count > 1)
					{
						SelectableTopologyItemViewModelBase nextItemInDirection = null;
						switch (result)
						{
							// Down first looks in the same column (Left nearly equal) for the
							// nearest item below; e.g. from (Left 100, Top 50), A at (100, 200)
							// wins over B at (300, 80). Only when the column is empty does it take
							// the nearest lower row, leftmost first, which here is B.
							case Key.Down:
								nextItemInDirection = TopologyDesigner.Items.OfType<TopologyComponentViewModel>()
									.Where(item => item.Id != selectedItem.Id && 
												CanvasPositions.AreCloseEnoughToBeEqual(item.Left, selectedItem.Left) && 
												item.Top > selectedItem.Top)
									.OrderBy(item => item.Top)
									.FirstOrDefault();

								if (nextItemInDirection == null)
								{
									nextItemInDirection = TopologyDesigner.Items.OfType<TopologyComponentViewModel>()
										.Where(item => item.Id != selectedItem.Id && item.Top > selectedItem.Top)
										.OrderBy(item => item.Top).ThenBy(item => item.Left)
										.FirstOrDefault();
								}

								break;
							// Up mirrors Down, but its fallback has no Left tie-break, so items in
							// the same row keep their collection order.
							case Key.Up:
								nextItemInDirection = TopologyDesigner.Items.OfType<TopologyComponentViewModel>()
									.Where(item => item.Id != selectedItem.Id &&  
												CanvasPositions.AreCloseEnoughToBeEqual(item.Left, selectedItem.Left) && 
												item.Top < selectedItem.Top)
									.OrderByDescending(item => item.Top)
									.FirstOrDefault();
								if (nextItemInDirection == null)
								{
									nextItemInDirection = TopologyDesigner.Items.OfType<TopologyComponentViewModel>()
										.Where(item => item.Id != selectedItem.Id && item.Top < selectedItem.Top)
										.OrderByDescending(item => item.Top)
										.FirstOrDefault();
								}
								break;
							// Left and Right use the same row test on Top, then fall back to the
							// nearest item in that direction regardless of row.
							case Key.Left:
								nextItemInDirection = TopologyDesigner.Items.OfType<TopologyComponentViewModel>()
									.Where(item => item.Id != selectedItem.Id &&   
												CanvasPositions.AreCloseEnoughToBeEqual(item.Top, selectedItem.Top) && 
												item.Left < selectedItem.Left)
									.OrderByDescending(item => item.Left)
									.FirstOrDefault();
								if (nextItemInDirection == null)
								{
									nextItemInDirection = TopologyDesigner.Items.OfType<TopologyComponentViewModel>()
										.Where(item => item.Id != selectedItem.Id && item.Left < selectedItem.Left)
										.OrderByDescending(item => item.Left)
										.FirstOrDefault();

								}
								break;
							case Key.Right:
								nextItemInDirection = TopologyDesigner.Items.OfType<TopologyComponentViewModel>()
									.Where(item => item.Id != selectedItem.Id &&   
												CanvasPositions.AreCloseEnoughToBeEqual(item.Top, selectedItem.Top) && 
												item.Left > selectedItem.Left)
									.OrderBy(item => item.Left)
									.FirstOrDefault();
								if (nextItemInDirection == null)
								{
									nextItemInDirection = TopologyDesigner.Items.OfType<TopologyComponentViewModel>()
										.Where(item => item.Id != selectedItem.Id && item.Left > selectedItem.Left)
										.OrderBy(item => item.Left).FirstOrDefault();
								}
								break;
						}

						// At an edge no candidate exists and the selection stays as it is.
						if (nextItemInDirection != null)
						{
							SelectionManager.Instance.SelectItem(this, nextItemInDirection);
						}
					}
				}
		}

		/// <summary>
		/// Navigate forward (true) or backward (false) through the tabs of the right sidebar
		/// </summary>
		/// <param name="forward"></param>
		public void NavigateToNextTab(bool forward)
		{
			if (IsRightSidebarFocused && SelectedSidebar != null && RightSidebars.Count > 0)
			{
				var ix = RightSidebars.IndexOf(SelectedSidebar);
				var count = RightSidebars.Count;
				var delta = forward ? 1 : -1;
				// Wraps in both directions: with 3 tabs and the first selected, going backward
				// gives ((0 - 1) % 3 + 3) % 3 = 2, the last tab; if SelectedSidebar is not in the
				// list (index -1), going forward lands on index 0.
				var nextSidebar = RightSidebars[((ix + delta) % count + count) % count];

				SetSelectedSidebar(nextSidebar, true);
			}
		}

		/// <summary>
		/// Checks if right sidebar's elements are focused
		/// </summary>
		public bool IsRightSidebarFocused { get; set; } = false;

		/// <summary>
		/// Signals the UI that the right sidebar should get focused
		/// The property will always reset after the UI change was made by the View
		/// This has to be two-way bound to the View
		/// </summary>
		public bool FocusRightSidebar
		{
			get => _focusRightSidebar;
			set
			{
				_focusRightSidebar = value;

				// The notification is raised synchronously on the UI thread, so the view acts on
				// true before the reset below runs.
				_uiContext.Dispatcher.Invoke(() => { OnPropertyChanged(nameof(FocusRightSidebar)); });

				// Setting false again raises a second notification, so the view sees a
				// true-then-false pulse; the recursion stops because the false branch does not
				// recurse.
				if (_focusRightSidebar)
				{
					// We had a focus request and it was set to false at this point 
					FocusRightSidebar = false;
				}
			}
		}

		/// <summary>
		/// Checks if left sidebar's elements are focused
		/// </summary>
		public bool IsLeftSidebarFocused { get; set; } = false;

		/// <summary>
		/// Signals the UI that the left sidebar should get focused
		/// The property will always reset after the UI change was made by the View
		/// This has to be two-way bound to the View
		/// </summary>
		public bool FocusLeftSidebar
		{
			get => _focusLeftSidebar;
			set
			{
				_focusLeftSidebar = value;

				// Same true-then-false pulse as FocusRightSidebar, here for the left area.
				_uiContext.Dispatcher.Invoke(() => { OnPropertyChanged(nameof(FocusLeftSidebar)); });

				if (_focusLeftSidebar)
				{
					// We had a focus request and it was set to false at this point 
					FocusLeftSidebar = false;
				}
			}
		}

		/// <summary>
		/// Checks if the main content's elements are focused
		/// </summary>
		public bool IsMainContentFocused { get; set; } = false;

		/// <summary>
		/// Signals the UI that the main content should get focused
		/// The property will always reset after the UI change was made by the View
		/// This has to be two-way bound to the View
		/// </summary>
		public bool FocusMainContent
		{
			get => _focusMainContent;
			set
			{
				_focusMainContent = value;

				// Same true-then-false pulse as FocusRightSidebar, here for the main content area.
				_uiContext.Dispatcher.Invoke(() => { OnPropertyChanged(nameof(FocusMainContent)); });

				if (_focusMainContent)
				{
					// We had a focus request and it was set to false at this point 
					FocusMainContent = false;
				}
			}
		}

		/// <summary>
		/// Navigation to the maindiagram
		/// </summary>
		/// <param name="sender"></param>
		[MediatorMessageSink("FocusMainDiagram")]
		private void FocusMainDiagram(object sender)
		{
			// A request is sent only when the main content is not already focused, so repeated
			// messages cause no extra focus pulses.
			if (!IsMainContentFocused)
			{
				FocusMainContent = true;
			}
		}

		/// <summary>
		/// Returns the navigation of the current area focus
		/// or empty string when none of the areas is focused
		/// </summary>
		/// <returns></returns>
		public string GetCurrentNavigationKey()
		{
			// If several focus flags are set together, the left sidebar wins, then the right
			// sidebar, then the main content.
			if (IsLeftSidebarFocused)
			{
				return nameof(WorkSpaceNavigationAddress.WorkSpaceNavigator);
			}

			if (IsRightSidebarFocused)
			{
				if (ReferenceEquals(SelectedSidebar, ProductCatalogVm))
				{
					return nameof(WorkSpaceNavigationAddress.WorkSpaceRightsidebarCatalog);
				}

				if (ReferenceEquals(SelectedSidebar, ScanRightSidebarViewModel))
				{
					return nameof(WorkSpaceNavigationAddress.WorkSpaceRightsidebarScan);
				}

				// Compared with the detail of the current single selection, so a stale detail tab
				// falls through to the generic right sidebar key.
				if (ReferenceEquals(SelectedSidebar, SelectedItemDetails))
				{
					return nameof(WorkSpaceNavigationAddress.WorkSpaceRightsidebarComponentDetail);
				}

				return nameof(WorkSpaceNavigationAddress.WorkSpaceRightsidebar);
			}

			if (IsMainContentFocused)
			{
				return nameof(WorkSpaceNavigationAddress.WorkSpace);
			}

			return string.Empty;
		}

		/// <summary>
		/// Focuses the right sidebar from outside the ViewModel
		/// </summary>
		/// <param name="parameter"></param>
		public void TryFocusRightSidebar(bool parameter)
		{
			// The parameter is ignored; every call raises a focus pulse.
			FocusRightSidebar = true;
		}

		/// <summary>
		/// Sets the new focus when tab chaining
		/// Jumps arround in a three-state loop - desicion is made
		/// assuming the currently focused area
		/// </summary>
		/// <param name="forward"></param>
		public void FocusNextAreaOfWorkspace(bool forward)
		{
			// Forward cycles left, then main, then right, then back to left, and backward runs the
			// reverse; with no area focused, both directions go to the main content.
			if (IsLeftSidebarFocused)
			{
				if (forward)
				{
					FocusMainContent = true;
				}
				else
				{
					FocusRightSidebar = true;
				}
			}
			else if (IsMainContentFocused)
			{
				if (forward)
				{
					FocusRightSidebar = true;
				}
				else
				{
					FocusLeftSidebar = true;
				}
			}
			else if (IsRightSidebarFocused)
			{
				if (forward)
				{
					FocusLeftSidebar = true;
				}
				else
				{
					FocusMainContent = true;
				}
			}
			else
			{
				FocusMainContent = true;
			}
		}

		/// <summary>
		/// Required to access within the RightSidebar.xaml
		/// </summary>
		public ScanRightSidebarViewModel ScanRightSidebarViewModel { get; }
		public VirtualAssistantViewModel VirtualAssistantViewModel { get; }

		private void SelectionManagerOnSelectedItemsChanged(object sender,
			SelectionChangedEventArgs args)
		{
			// The new detail comes from the current selection, and the old one is captured before
			// any list changes.
			var detail = SelectedItemDetails;
			var detailViewModel = _componentDetailSidebar;

			if (detail is not null)
			{
				// The detail is reset before it is shown, so it does not keep state from its last
				// display.
				detail.Reset();
				// The new tab is added and selected before the old one is removed; if the old tab
				// were still selected when removed, the collection handler would fall back to the
				// first tab.
				RightSidebars.Add(detail);

				// KeepRightSidebarSelection keeps the current tab for one selection change only,
				// because it is cleared at the end of this method.
				if (!TopologyDesigner.KeepRightSidebarSelection)
				{
					SetSelectedSidebar(detail, true);
				}
			}

			// Remove old component detail view model
			if (RightSidebars.Contains(detailViewModel))
			{
				// This removal runs the collection handler, which may set _componentDetailSidebar
				// to null, so the assignment below has to come after it.
				RightSidebars.Remove(detailViewModel);
			}

			_componentDetailSidebar = detail;

			if (TopologyDesigner.KeepRightSidebarSelection == false)
			{
				// The catalog is reset on each ordinary selection change, but not when the
				// designer asked to keep the sidebar as it is.
				ProductCatalogVm.CatalogViewModel.ResetCatalog();
			}

			TopologyDesigner.KeepRightSidebarSelection = false;
		}

		private void TopologyDesignerOnCreateConnectionEventHandler(object sender, EventArgs e)
		{
			var connectedDeviceTypes = new List<string>();
			// The candidates are the navigator tree nodes, flattened in tree order, whose vertex
			// view model is selected; that order decides which component connects to which.
			var newComponents = NavigatorViewModel.TopologyTree.Items
				.Flatten(s => s.Items)
				.Where(i => SelectionManager.Instance.SelectedItems.Contains(i.Vertex.ViewModel)).ToList();
			for (var i = 0; i < newComponents.Count; i++)
			{
				var outComponent = newComponents[i].Vertex.ViewModel;
				// The free physical out connectors (those with no connection touching them) are
				// copied with ToList because adding a connection changes the component's
				// connections while the loop runs.
				foreach (var freeOutConnector in outComponent.Connectors
							 .Where(c => c.Connector.Role == ConnectorRole.PnPhysicalOut
										 && c.Connector.Attributes.HasFlag(ConnectorAttributes.Physical)
										 && outComponent.Connections.Any(con =>
											 con.SinkConnectorViewModel == c || con.SourceConnectorViewModel == c) ==
										 false).ToList())
				{
					var connected = false;
					// Only components later in the list are searched, and the first one with a
					// free physical in connector of the same Type is used; e.g. with A, B and C
					// selected, A's out connector goes to B if B has a match, otherwise to C.
					for (var j = i + 1; j < newComponents.Count; j++)
					{
						var inComponent = newComponents[j].Vertex.ViewModel;
						var freeInConnector = inComponent.Connectors
							.FirstOrDefault(c => c.Connector.Role == ConnectorRole.PnPhysicalIn
												 && c.Connector.Attributes.HasFlag(ConnectorAttributes.Physical)
												 && freeOutConnector.Type == c.Type
												 && inComponent.Connections.Any(con =>
													 con.SinkConnectorViewModel == c || con.SourceConnectorViewModel == c) ==
												 false);
						if (freeInConnector != null)
						{
							var connectionModel =
								TopologyDesigner.ConnectionFactory.CreateConnection(freeOutConnector, freeInConnector);
							TopologyDesigner.AddItemCommand.Execute(connectionModel);

							// After one connection, the outer break ends this component's
							// connector loop, so each component starts at most one connection per
							// call.
							connected = true;

							var sourceOrderCode = (connectionModel as TopologyConnectionViewModel)?.SourceComponent
								.MainEngineeringComponent.Product.OrderCode;
							var targetOrderCode = (connectionModel as TopologyConnectionViewModel)?.TargetComponent
								.MainEngineeringComponent.Product.OrderCode;

							// A connection with a missing order code is still created; it is just
							// left out of the telemetry list.
							if (sourceOrderCode is null || targetOrderCode is null)
							{
								break;
							}

							connectedDeviceTypes.Add(sourceOrderCode + " <=> " + targetOrderCode);

							break;
						}
					}

					if (connected)
					{
						break;
					}
				}
			}

			// Telemetry is sent only if a connection was recorded; "Amount" is the number of
			// selected components, not the number of connections made.
			if (connectedDeviceTypes.Any())
			{
				_systemInstances.TelemetryManager.TrackEvent(TelemetryNames.TopologyEditorWorkspaceDeviceCreateConnections,
					new Dictionary<string, string>
					{
						{"DeviceTypes", string.Join(Environment.NewLine, connectedDeviceTypes)},
					},
					new Dictionary<string, double> { { "Amount", newComponents.Count } }
				);
			}
		}

		internal void TrackTabEvent()
		{
			_systemInstances.TelemetryManager.TrackEvent(TelemetryNames.TabWorkspace);
		}

		internal void TrackSidebarEvent()
		{
			// Only the scan, catalog and detail tabs have telemetry events; any other tab, such as
			// the assistant, records nothing.
			if (SelectedSidebar is ScanRightSidebarViewModel)
			{
				_systemInstances.TelemetryManager.TrackEvent(TelemetryNames.RightSidebarTabScan);
			}
			else if (SelectedSidebar is ProductCatalogViewModel)
			{
				_systemInstances.TelemetryManager.TrackEvent(TelemetryNames.RightSidebarTabCatalog);
			}
			else if (SelectedSidebar is TopologyItemDetailViewModel)
			{
				_systemInstances.TelemetryManager.TrackEvent(TelemetryNames.RightSidebarTabDeviceDetails);
			}
		}

		internal void TrackRightSidebarEvent(bool isExpanded)
		{
			_systemInstances.TelemetryManager.TrackEvent(isExpanded
				? TelemetryNames.RightSidebarExpand
				: TelemetryNames.RightSidebarCollapse);
		}

		internal void TrackLeftSidebarEvent(bool isExpanded)
		{
			_systemInstances.TelemetryManager.TrackEvent(isExpanded
				? TelemetryNames.LeftSidebarExpand
				: TelemetryNames.LeftSidebarCollapse);
		}

		public ObservableCollection<ISuiteWorkspaceRightSidebar> RightSidebars { get; }

		public ISuiteWorkspaceRightSidebar SelectedSidebar
		{
			get => _selectedSidebar;
			set
			{
				// Assigning the same instance does nothing, so no refresh, notification or
				// telemetry happens.
				if (ReferenceEquals(_selectedSidebar, value))
				{
					return;
				}

				_selectedSidebar = value;

				OnPropertyChanged(nameof(SelectedSidebar));

				// The catalog is never refreshed through this setter, while every other tab
				// refreshes each time it is selected.
				if (_selectedSidebar is not ProductCatalogViewModel)
				{
					_selectedSidebar?.Refresh();
				}

				// The first assignment ever made (even a null one) only sets
				// IsInitialSidebarSelected, so the initial tab selection is not tracked.
				if (_selectedSidebar is not null && IsInitialSidebarSelected)
				{
					TrackSidebarEvent();
				}

				IsInitialSidebarSelected = true;
			}
		}

		private bool IsInitialSidebarSelected { get; set; }

		/// <summary>
		/// Unlike the setter, this always raises the change notification, refreshes any tab
		/// including the catalog only when asked, and tracks telemetry only when the reference
		/// actually changed.
		/// </summary>
		private void SetSelectedSidebar(ISuiteWorkspaceRightSidebar selectedSidebar, bool shouldRefresh)
		{
			var oldSidebar = _selectedSidebar;
			_selectedSidebar = selectedSidebar;
			OnPropertyChanged(nameof(SelectedSidebar));

			if (shouldRefresh)
			{
				_selectedSidebar?.Refresh();
			}

			if (_selectedSidebar is not null && IsInitialSidebarSelected && !ReferenceEquals(oldSidebar, _selectedSidebar))
			{
				TrackSidebarEvent();
			}

			IsInitialSidebarSelected = true;
		}

		public NavigatorViewModel NavigatorViewModel { get; }

		public ICommand ArrowNavigationCommand { get; }

		public ICommand RenameCommand { get; }

		public bool RightSidebarExpanded
		{
			get => _rightSidebarExpanded;
			set => SetProperty(ref _rightSidebarExpanded, value);
		}

		public GridLength RightSidebarWidth
		{
			get => _rightSidebarWidth;
			set => SetProperty(ref _rightSidebarWidth, value);
		}

		public GridLength LeftSidebarWidth
		{
			get => _leftSidebarWidth;
			set => SetProperty(ref _leftSidebarWidth, value);
		}

		public bool NavigatorExpanded
		{
			get => _navigatorExpanded;
			set => SetProperty(ref _navigatorExpanded, value);
		}

		public void Reset()
		{
			NavigatorExpanded = true;
			ProductCatalogVm.CatalogViewModel.Reset();
			TopologyDesigner.Reset();
			// Workaround, exforced by the way SetProperty is implemented.
			_ = Task.Run(() =>
			{
				Thread.Sleep(500); // Give the UI time to show the diagram
				// The sidebar is set through the dispatcher because the delay runs on a thread
				// pool thread.
				_uiContext.Dispatcher.Invoke(() => RightSidebarExpanded = true);
			});
		}

		public ProductCatalogViewModel ProductCatalogVm
		{
			get => _productCatalogVm;
			set => SetProperty(ref _productCatalogVm, value);
		}

		public TopologyDesignerViewModel TopologyDesigner
		{
			get => _topologyDesigner;
			set => SetProperty(ref _topologyDesigner, value);
		}

		/// <summary>
		/// Rename is enabled only for a single selected component that the component manager allows
		/// renaming; this also applies when ExecuteRename sends the rename to the navigator.
		/// </summary>
		private bool CanExecuteRename(object obj)
		{
			if (SelectionManager.Instance.TryGetSingleSelectedItem<TopologyComponentViewModel>(out var selectedItem))
			{
				return _systemInstances.ComponentManager.CheckRenameAllowed(selectedItem.Component);
			}

			return false;
		}

		private void ExecuteRename(object sender)
		{
			if (IsLeftSidebarFocused)
			{
				NavigatorViewModel.Rename();
				return;
			}

			if (SelectionManager.Instance.TryGetSingleSelectedItem<TopologyComponentViewModel>(
				out var selectedItem))
			{
				selectedItem.BeginRename();
			}
		}

		/// <summary>
		/// The async task used to track a zoom event with a timeout.
		/// </summary>
		/// <param name="zoomType"></param>
		/// <returns></returns>
		public async Task TrackZoomEventAsync(string zoomType)
		{
			// Debounce: each call cancels the pending one, so zooms at 0 s, 1 s and 2.5 s produce
			// a single event at about 5.5 s, carrying the zoom level at that moment.
			_zoomUnchangedCancellationTokenSource?.Cancel();
			_zoomUnchangedCancellationTokenSource = null;

			// The source is disposed when this call ends, and the finally block clears the field
			// only if it still holds this call's source, so a newer call's source is left alone.
			using var currentZoomUnchangedCancellationTokenSource = new CancellationTokenSource();
			_zoomUnchangedCancellationTokenSource = currentZoomUnchangedCancellationTokenSource;

			try
			{
				// A cancelled delay throws TaskCanceledException, which leaves the method after
				// the finally block without tracking.
				await Task.Delay(3000, currentZoomUnchangedCancellationTokenSource.Token);

				_systemInstances.TelemetryManager.TrackEvent(TelemetryNames.TopologyEditorWorkspaceZoom,
					new Dictionary<string, string>
					{
						{ TelemetryNames.ZoomType, zoomType },
						{ TelemetryNames.ZoomRate, Math.Round(TopologyDesigner.Zoom * 100).ToString() + "%" }
					}
				);
			}
			finally
			{
				if (ReferenceEquals(currentZoomUnchangedCancellationTokenSource, _zoomUnchangedCancellationTokenSource))
				{
					_zoomUnchangedCancellationTokenSource = null;
				}
			}
		}

		/// <summary>
		/// The async task used to track a viewport scrolling event with a timeout.
		/// </summary>
		/// <param name="scrollType"></param>
		/// <returns></returns>
		public async Task TrackViewportScrollingEventAsync(string scrollType)
		{
			// Same debounce as TrackZoomEventAsync: only a scroll followed by 3 seconds without
			// another scroll call is tracked.
			_unchangedViewportScrollingTokenSource?.Cancel();
			_unchangedViewportScrollingTokenSource = null;

			using var currentUnchangedViewportScrollingTokenSource = new CancellationTokenSource();
			_unchangedViewportScrollingTokenSource = currentUnchangedViewportScrollingTokenSource;

			try
			{
				await Task.Delay(3000, currentUnchangedViewportScrollingTokenSource.Token);

				_systemInstances.TelemetryManager.TrackEvent(TelemetryNames.TopologyEditorWorkspaceViewportScrolling,
					new Dictionary<string, string> { { TelemetryNames.ScrollType, scrollType } }
				);
			}
			finally
			{
				if (ReferenceEquals(currentUnchangedViewportScrollingTokenSource,
					_unchangedViewportScrollingTokenSource))
				{
					_unchangedViewportScrollingTokenSource = null;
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
			// Repeat calls do nothing once disposal has finished.
			if (_disposed)
			{
				return;
			}

			ProductCatalogVm?.Dispose();
			NavigatorViewModel?.Dispose();
			ScanRightSidebarViewModel?.Dispose();
			VirtualAssistantViewModel?.Dispose();
			// The designer's handlers are detached before the designer is disposed, so none of
			// them runs against it during or after its disposal.
			if (TopologyDesigner is not null)
			{
				TopologyDesigner.Items.CollectionChanged -= ItemsOnCollectionChanged;
				TopologyDesigner.OnCreateConnectionsEvent -= TopologyDesignerOnCreateConnectionEventHandler;
				TopologyDesigner.ZoomToFitExecuted -= TopologyDesignerZoomToFitExecuted;
				TopologyDesigner.Dispose();
			}

			SelectionManager.Instance.SelectionChanged -= SelectionManagerOnSelectedItemsChanged;
			RightSidebars.CollectionChanged -= OnRightSidebarsOnCollectionChanged;
			_systemInstances.ComponentManager.ToolInitialized -= OnToolInitialized;
			_systemInstances.DialogService.DialogOpening -= DialogServiceOnDialogOpening;
			_systemInstances.DialogService.DialogClosed -= DialogServiceOnDialogClosed;

			// Cancelling the pending waits stops any debounced zoom or scroll event from being
			// tracked after disposal.
			_zoomUnchangedCancellationTokenSource?.Cancel();
			_zoomUnchangedCancellationTokenSource?.Dispose();
			_unchangedViewportScrollingTokenSource?.Cancel();
			_unchangedViewportScrollingTokenSource?.Dispose();

			_disposed = true;
		}
	}
}
