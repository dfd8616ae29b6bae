/*
 * Shows one device repository as a sorted, searchable tree of node view models and keeps that tree
 * matched to the repository. The constructor sets up commands, images and three repository event
 * handlers. It then queues work on the dispatcher at background priority that loads the existing
 * root nodes and, if settings allow, runs an update search. Repository events carry a Guid sender
 * and are passed to the UI dispatcher. There they either change the root list (empty Guid) or go
 * to the matching node or item, found by flattening the tree. Typed search text is debounced and
 * sent to the repository's online search, and each new search cancels the one before it through a
 * shared cancellation source.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Threading;
using Zallevia.Common.Contract;
using Zallevia.ComponentData.Contract;
using Zallevia.ComponentData.Contract.Device;
using Zallevia.DialogService;
using Zallevia.ToolManagement;
using Zallevia.ToolSuite.AutomationIds;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Core.Constants;
using Zallevia.ToolSuite.Core.Managers.DeviceRepository;
using Zallevia.ToolSuite.Core.Managers.Settings;
using Zallevia.ToolSuite.Infrastructure;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.ToolSuite.SDK.Workflows;

namespace Zallevia.ToolSuite.ViewModels.Backstage.Repositories
{
	public class DeviceRepositoryViewModel : DeviceRepositoryViewModelBase
	{
		private static readonly Log Log = new Log("DeviceRepositoryViewModel");
		private readonly IDeviceRepository _repository;

		/// <summary>
		/// Captured at construction so every repository event handler can send its work to this
		/// context's dispatcher.
		/// </summary>
		private readonly UIContext _uiContext;

		private readonly IToolToken _toolToken;

		/// <summary>
		/// True only while InstallFromFileAsync runs. The event handlers read it to expand the path
		/// to newly added nodes and select them.
		/// </summary>
		private bool _installingDevice;

		/// <summary>
		/// Cancellation source of the pending or running text search. It is swapped with
		/// Interlocked.Exchange so that starting a search cancels and disposes the previous one.
		/// </summary>
		private CancellationTokenSource _idlerCancellation;

		/// <summary>
		/// Set while a delayed update-count refresh is queued, so a burst of IsNotificationEnabled
		/// changes queues only one refresh.
		/// </summary>
		private bool _delayedRefreshingUpdateCount;

		public bool InstallingDevice
		{
			get
			{
				return _installingDevice;
			}
		}

		public string Disclaimer { get; }

		public DeviceRepositoryViewModel(IDialogService dialogService, ISettingsManager settingsManager, IDeviceRepository repository, IToolToken toolToken, bool isOnlineSearchSupported, bool isFileInstallationSupported)
			: base(dialogService, isOnlineSearchSupported, isFileInstallationSupported)
		{
			_uiContext = UIContext.FromCurrentThread();
			// The APExtension tool gets the AP devices automation id. Every other tool gets the
			// IO-Link id.
			base.AutomationId = ((toolToken.Manifest.ToolGuid == ToolSuiteConstants.ToolGuid.APExtension) ? BackstageAutomationIds.RepositoriesApDevicesId : BackstageAutomationIds.RepositoriesIoLinkId);
			_repository = repository;
			_toolToken = toolToken;
			base.Caption = repository.Name;
			// Keeps IsNodesEmpty in step with later collection changes. The next line sets the
			// starting value, because the handler fires only on changes.
			base.Nodes.CollectionChanged += delegate
			{
				base.IsNodesEmpty = base.Nodes.Count == 0;
			};
			base.IsNodesEmpty = base.Nodes.Count == 0;
			base.SearchForUpdatesCommand = new AsyncRelayCommand(SearchForUpdatesAsync);
			base.InstallFromFileCommand = new AsyncRelayCommand(InstallFromFileAsync);
			Disclaimer = GetDisclaimer(toolToken.Manifest.Metadata);
			if (repository is IDeviceRepository2 deviceRepository)
			{
				base.EmptyRepositoryInformation = deviceRepository.EmptyRepositoryInformation;
				// The usage text is a format string. Its placeholders receive the captions of the
				// search-for-updates and install-local-file actions. Repositories that are not
				// IDeviceRepository2 leave both texts at their defaults.
				base.RepositoryUsageInformation = string.Format(deviceRepository.RepositoryUsageInformation, Zallevia.ToolSuite.Core.Properties.Resources.SuiteCore_TextBlockSearchForUpdates, Zallevia.ToolSuite.Properties.Resources.Suite_InstallLocalFile);
			}
			// Sorting is applied to the default collection view, not to Nodes, so Nodes itself
			// keeps insertion order.
			CollectionViewSource.GetDefaultView(base.Nodes).SortDescriptions.Add(new SortDescription("Title", ListSortDirection.Ascending));
			// An image that fails to load is logged and left unset rather than failing
			// construction. The small icon below is handled the same way.
			try
			{
				base.ImageSource = ImageHelper.GetBitmapImageFromByteArray(_repository.GetLargeImage());
			}
			catch (Exception ex)
			{
				Log.Error(ex.Message, ex);
			}
			try
			{
				base.Icon = new Image
				{
					Source = ImageHelper.GetBitmapImageFromByteArray(_repository.GetSmallImage()),
					Margin = new System.Windows.Thickness(-3.0, -3.0, -3.0, -3.0)
				};
			}
			catch (Exception ex2)
			{
				Log.Error(ex2.Message, ex2);
			}
			EventHelper.AddHandler(_repository.EventHost.ChildrenChanged, new EventHandler<ItemListEventArgs<IDeviceDescriptionNode>>(OnRemoteChildrenChanged));
			EventHelper.AddHandler(_repository.EventHost.DeviceDescriptionChanged, new EventHandler<ItemListEventArgs<IDeviceDescription>>(OnRemoteDeviceDescriptionsChanged));
			EventHelper.AddHandler(_repository.EventHost.PropertyChanged, new EventHandler<string>(OnRemoteItemPropertyChanged));
			// Deferred at background priority, so nodes are filled in after the constructor
			// returns. AddDeviceDescriptionNode skips ids already present, so a node that also
			// arrives through an early ChildrenChanged event is not added twice.
			_uiContext.Dispatcher.InvokeAsync(async delegate
			{
				foreach (IDeviceDescriptionNode item in _repository.DeviceDescriptionNodes.Items)
				{
					AddDeviceDescriptionNode(item);
				}
				if (settingsManager.AutoSearchForUpdatesEnable && IsOnlineSearchEnabled)
				{
					// NotImplementedException is swallowed here without logging and without the
					// not-supported dialog that the command path shows.
					await SearchForUpdatesAsync(true).ApplyExceptionHandler(delegate(Exception e)
					{
						if (!(e is NotImplementedException))
						{
							Log.Error("SearchForUpdatesAsync failed. " + e.Message, e);
						}
					});
				}
			}, DispatcherPriority.Background);
		}

		protected override void OnChangingSearchText()
		{
			// Runs on every text change without being awaited. Exceptions go to
			// ApplyExceptionHandler.
			SearchForSearchTextAsync(searchTextContext: true).ApplyExceptionHandler();
		}

		/// <summary>
		/// With searchTextContext true (typed text), the search is debounced, the searching state
		/// is shown, NotImplementedException opens a dialog, and node visibility is recomputed.
		/// With false (called after an update search), there is no delay, NotImplementedException
		/// is rethrown to the caller, and visibility is left alone.
		/// </summary>
		private async Task SearchForSearchTextAsync(bool searchTextContext)
		{
			if (base.SelectedItem != null && !base.SelectedItem.IsVisible)
			{
				base.SelectedItem = null;
			}
			// The older search is cancelled before the early returns below, so even a too-short
			// query stops it.
			CancellationTokenSource previous = Interlocked.Exchange(ref _idlerCancellation, null);
			if (previous != null)
			{
				previous.Cancel();
				previous.Dispose();
			}
			string searchText = base.SearchText;
			try
			{
				// A non-empty query shorter than three characters, such as "ab", does not search.
				// Empty or whitespace text continues. Both returns still pass through the outer
				// finally, so node visibility is refreshed.
				if (!string.IsNullOrWhiteSpace(searchText) && searchText.Length < 3)
				{
					return;
				}
				if (!IsOnlineSearchEnabled)
				{
					return;
				}
				CancellationTokenSource cts = new CancellationTokenSource();
				CancellationToken ct = cts.Token;
				// Any source stored by another call after the exchange above is cancelled here
				// too.
				CancellationTokenSource replaced = Interlocked.Exchange(ref _idlerCancellation, cts);
				if (replaced != null)
				{
					replaced.Cancel();
					replaced.Dispose();
				}
				try
				{
					// Only non-empty typed text waits 1000 ms. A keystroke within that time
					// cancels ct, Task.Delay throws OperationCanceledException, and this call
					// returns without reaching the server.
					if (!string.IsNullOrEmpty(searchText) & searchTextContext)
					{
						await Task.Delay(1000, ct);
						base.IsSearching = true;
						base.StatusText = Zallevia.ToolSuite.Properties.Resources.Suite_SearchingOnServer;
					}
				}
				catch (OperationCanceledException)
				{
					return;
				}
				try
				{
					try
					{
						// The repository search runs through Task.Run, and ct cancels both the
						// scheduling and the search itself.
						await Task.Run(() => _repository.SearchForDevicesAsync(searchText, ct), ct);
						base.StatusText = Zallevia.ToolSuite.Core.Properties.Resources.SuiteCore_TextBlockSearchForUpdates;
					}
					catch (NotImplementedException)
					{
						base.StatusText = Zallevia.ToolSuite.Core.Properties.Resources.SuiteCore_TextBlockSearchForUpdates;
						// In update context the exception is rethrown to
						// SearchForUpdatesAsync(bool), which resets its own state. Typed searches
						// show the one-time not-supported dialog instead.
						if (!searchTextContext)
						{
							throw;
						}
						await OnOnlineSearchNotImplementedAsync();
					}
					catch (OperationCanceledException)
					{
						base.StatusText = Zallevia.ToolSuite.Core.Properties.Resources.SuiteCore_TextBlockSearchForUpdates;
					}
					catch (Exception exception)
					{
						Log.Error(exception.Message, exception);
						// A recognised status message becomes the status text with no dialog. Any
						// other error becomes "server not available" and opens an error dialog,
						// unless the message is classed as a failed search operation.
						if (!DeviceRepositoryHelper.TryGetStatusMessage(exception.Message, out var message))
						{
							if (!DeviceRepositoryHelper.IsSearchOperationFailed(exception.Message))
							{
								await _dialogService.ShowMessageDialogAsync(exception.Message, Zallevia.ToolSuite.Properties.Resources.Suite_Error, DialogIcon.Error, DialogButtons.Ok);
							}
							base.StatusText = Zallevia.ToolSuite.Properties.Resources.Suite_ServerNotAvailiable;
						}
						else
						{
							base.StatusText = message;
						}
					}
				}
				finally
				{
					// The update path owns IsSearching and clears it in its own finally, so only
					// typed searches clear it here.
					if (searchTextContext)
					{
						base.IsSearching = false;
					}
					RefreshUpdateCount();
				}
			}
			finally
			{
				if (searchTextContext)
				{
					// Visibility and expansion of each root node are recomputed from the captured
					// text, also after early returns and failures.
					foreach (DeviceRepositoryNodeViewModel item in base.Nodes.OfType<DeviceRepositoryNodeViewModel>())
					{
						item.RefreshIsVisible(searchText);
						item.RefreshIsExpanded(searchText);
					}
				}
			}
		}

		/// <summary>
		/// Shows the dialog at most once: clearing IsOnlineSearchEnabled makes later searches and
		/// this method return at once.
		/// </summary>
		private async Task OnOnlineSearchNotImplementedAsync()
		{
			if (IsOnlineSearchEnabled)
			{
				await _dialogService.ShowMessageDialogAsync(string.Format(Zallevia.ToolSuite.Properties.Resources.Suite_PleaseCheckForUpdatesOfExtension, _toolToken.Manifest.Id, _toolToken.Manifest.Version), string.Format(Zallevia.ToolSuite.Properties.Resources.Suite_OnlineSearchNotSupportedByRepository, _repository.Name), DialogIcon.Information, DialogButtons.Ok);
				IsOnlineSearchEnabled = false;
			}
		}

		/// <summary>
		/// Command entry point. It turns a NotImplementedException from the update search into the
		/// not-supported dialog.
		/// </summary>
		private async Task SearchForUpdatesAsync(object arg)
		{
			try
			{
				await SearchForUpdatesAsync();
			}
			catch (NotImplementedException)
			{
				await OnOnlineSearchNotImplementedAsync();
			}
		}

		/// <summary>
		/// enableNotifications is true only for the automatic search queued by the constructor.
		/// </summary>
		private async Task SearchForUpdatesAsync(bool enableNotifications = false)
		{
			if (!IsOnlineSearchEnabled)
			{
				return;
			}
			base.IsSearching = true;
			base.StatusText = Zallevia.ToolSuite.Properties.Resources.Suite_SearchingOnServer;
			await TaskContext.ToThreadPool();
			try
			{
				await _repository.SearchForUpdatesAsync(CancellationToken.None, enableNotifications);
				// After the update search, the text search is repeated with the current text in
				// non-typing mode, so there is no debounce and no visibility refresh.
				await SearchForSearchTextAsync(searchTextContext: false);
				base.StatusText = Zallevia.ToolSuite.Core.Properties.Resources.SuiteCore_TextBlockSearchForUpdates;
			}
			catch (NotImplementedException)
			{
				base.StatusText = Zallevia.ToolSuite.Core.Properties.Resources.SuiteCore_TextBlockSearchForUpdates;
				// Rethrown so the command wrapper can show the not-supported dialog. The
				// constructor's handler drops it.
				throw;
			}
			catch (OperationCanceledException)
			{
				base.StatusText = Zallevia.ToolSuite.Core.Properties.Resources.SuiteCore_TextBlockSearchForUpdates;
			}
			catch (HttpRequestException ex)
			{
				// HTTP failures set the status and log the exception and any inner exception, with
				// no dialog.
				base.StatusText = Zallevia.ToolSuite.Properties.Resources.Suite_ServerNotAvailiable;
				Log.Error(ex.Message, ex);
				if (ex.InnerException != null)
				{
					Log.Error(ex.InnerException.Message, ex.InnerException);
				}
			}
			catch (Exception exception)
			{
				Log.Error(exception.Message, exception);
				// With no recognised status message, a message classed as a failed search shows a
				// no-internet warning. Any other message is shown as an error.
				if (!DeviceRepositoryHelper.TryGetStatusMessage(exception.Message, out var message))
				{
					base.StatusText = Zallevia.ToolSuite.Properties.Resources.Suite_ServerNotAvailiable;
					if (!DeviceRepositoryHelper.IsSearchOperationFailed(exception.Message))
					{
						await _dialogService.ShowMessageDialogAsync(exception.Message, Zallevia.ToolSuite.Properties.Resources.Suite_Error, DialogIcon.Error, DialogButtons.Ok);
					}
					else
					{
						await _dialogService.ShowMessageDialogAsync(Zallevia.ToolSuite.Properties.Resources.Suite_AutomaticallySearchForUpdateNotPossible, Zallevia.ToolSuite.Properties.Resources.Suite_NoInternetConnection, DialogIcon.Warning, DialogButtons.Ok);
					}
				}
				else
				{
					base.StatusText = message;
				}
			}
			finally
			{
				base.IsSearching = false;
				RefreshUpdateCount();
			}
		}

		protected override void RefreshUpdateCountImpl()
		{
			// Only IDeviceRepository3 repositories report a count. For others, UpdateCount keeps
			// its last value.
			if (_repository is IDeviceRepository3 deviceRepository)
			{
				base.UpdateCount = deviceRepository.GetUpdateCount(Guid.Empty, true, true, false);
			}
		}

		private async Task InstallFromFileAsync(object arg)
		{
			if (!IsLocalFileInstallationSupported)
			{
				return;
			}
			// Set before leaving the current thread, so events raised during the workflow see it.
			// The finally clears it on success, failure or cancellation.
			_installingDevice = true;
			try
			{
				await TaskContext.ToThreadPool();
				InstallDeviceDescriptionFromFileWorkflow workflow = new InstallDeviceDescriptionFromFileWorkflow(_repository);
				await workflow.ExecuteAsync();
			}
			finally
			{
				_installingDevice = false;
			}
		}

		private void AddDeviceDescriptionNode(IDeviceDescriptionNode node)
		{
			Guid id = node.Id;
			// A node whose id is already at root level is ignored.
			if (!base.Nodes.OfType<DeviceRepositoryNodeViewModel>().Any((DeviceRepositoryNodeViewModel n) => n.Id == id))
			{
				base.Nodes.Add(new DeviceRepositoryNodeViewModel(id, this, _dialogService, node));
			}
		}

		private void RemoveDeviceDescriptionNode(IDeviceDescriptionNode node)
		{
			RemoveDeviceDescriptionNode(base.Nodes.OfType<DeviceRepositoryNodeViewModel>().FirstOrDefault((DeviceRepositoryNodeViewModel n) => n.Id == node.Id));
		}

		private void RemoveDeviceDescriptionNode(DeviceRepositoryNodeViewModel nodeViewModel)
		{
			if (nodeViewModel == null)
			{
				return;
			}
			// Clears the selection when the removed node or any of its descendants is selected, so
			// SelectedItem never keeps a disposed view model.
			if (IsNodeOrChildrenSelected(nodeViewModel))
			{
				base.SelectedItem = null;
			}
			nodeViewModel.Dispose();
			base.Nodes.Remove(nodeViewModel);
		}

		private bool IsNodeOrChildrenSelected(DeviceRepositoryNodeViewModel nodeViewModel)
		{
			if (!nodeViewModel.Equals(base.SelectedItem))
			{
				// Recurses through child nodes and returns true on the first selected match.
				return nodeViewModel.Nodes.OfType<DeviceRepositoryNodeViewModel>().Any(IsNodeOrChildrenSelected);
			}
			return true;
		}

		private void OnRemoteChildrenChanged(object sender, ItemListEventArgs<IDeviceDescriptionNode> e)
		{
			// Senders that are not a Guid are ignored. An empty Guid means the root list changed.
			// Any other id names the node whose children changed.
			if (sender is Guid)
			{
				Guid nodeId = (Guid)sender;
				if (nodeId == Guid.Empty)
				{
					// Invoke blocks the raising thread until the dispatcher has applied the
					// change.
					_uiContext.Dispatcher.Invoke(delegate
					{
						OnDeviceDescriptionNodeListChanged(e);
					}, DispatcherPriority.Background);
				}
				else
				{
					_uiContext.Dispatcher.Invoke(delegate
					{
						DeviceRepositoryNodeViewModel nodeViewModel = GetNode((DeviceRepositoryNodeViewModel n) => n.Id == nodeId);
						// During an install, an Add under a node not yet in the tree expands its
						// ancestors from the top down, then searches again. Example: for B under A
						// under R, the ancestors are yielded as A, R and reversed to R, A. R is
						// found and expanded, then A is searched below R and expanded, and then B
						// is looked up again.
						if (nodeViewModel == null && _installingDevice && e.Action == ItemListChangeAction.Add)
						{
							IDeviceDescriptionNode node = _repository.GetNode(nodeId);
							DeviceRepositoryNodeViewModel pathNodeViewModel = null;
							foreach (Guid item in GetRootPathNodeIds(node).Reverse())
							{
								// Passing the previous ancestor limits the search to its subtree.
								// In the first pass it is null, so the whole tree is searched.
								pathNodeViewModel = GetNode((DeviceRepositoryNodeViewModel n) => n.Id == item, pathNodeViewModel);
								if (pathNodeViewModel == null)
								{
									break;
								}
								pathNodeViewModel.IsExpanded = true;
							}
							nodeViewModel = GetNode((DeviceRepositoryNodeViewModel n) => n.Id == nodeId);
						}
						if (nodeViewModel != null)
						{
							nodeViewModel.OnDeviceDescriptionNodesChanged(e);
						}
						else
						{
							IDeviceDescriptionNode changedNode = _repository.GetNode(nodeId);
							// If no view model exists, the topmost ancestor's root node refreshes
							// its visibility for the current text. A node with no parent yields
							// Guid.Empty here.
							Guid rootNodeId = GetRootPathNodeIds(changedNode).LastOrDefault();
							GetNode((DeviceRepositoryNodeViewModel n) => n.Id == rootNodeId)?.RefreshIsVisible(SearchText);
						}
					}, DispatcherPriority.Background);
				}
			}
		}

		/// <summary>
		/// Lazily yields ancestor ids from the direct parent up to the top, without the start node.
		/// It yields nothing when there is no parent.
		/// </summary>
		private IEnumerable<Guid> GetRootPathNodeIds(IDeviceDescriptionNode startNode)
		{
			IDeviceDescriptionNode parent = startNode.Parent;
			while (parent != null)
			{
				yield return parent.Id;
				parent = parent.Parent;
			}
		}

		public DeviceRepositoryNodeViewModel GetNode(Predicate<DeviceRepositoryNodeViewModel> predicate, DeviceRepositoryNodeViewModel startNode = null)
		{
			// With startNode set, only its descendants are tested, not startNode itself. With
			// null, all root nodes and their descendants are searched.
			return (((startNode != null) ? startNode.Nodes.OfType<DeviceRepositoryNodeViewModel>() : null) ?? Nodes.OfType<DeviceRepositoryNodeViewModel>()).Flatten((DeviceRepositoryNodeViewModel n) => n.Nodes.OfType<DeviceRepositoryNodeViewModel>()).FirstOrDefault((DeviceRepositoryNodeViewModel n) => predicate(n));
		}

		private string GetDisclaimer(Dictionary<string, string> metadata)
		{
			// Returns an empty string when the Disclaimer key is missing or empty. Otherwise it
			// returns the localized value.
			string result = string.Empty;
			if (metadata.ContainsKey("Disclaimer"))
			{
				string disclaimer = metadata["Disclaimer"];
				if (!string.IsNullOrEmpty(disclaimer))
				{
					result = ToolHelper.GetLocalizedString(disclaimer);
				}
			}
			return result;
		}

		private void OnRemoteDeviceDescriptionsChanged(object sender, ItemListEventArgs<IDeviceDescription> e)
		{
			// Invoke at default priority blocks the raising thread. During an install, an added
			// description expands the path to its node and selects it. The node may still not be
			// found, in which case SelectedItem becomes null.
			_uiContext.Dispatcher.Invoke(delegate
			{
				if (sender is Guid)
				{
					Guid nodeId = (Guid)sender;
					DeviceRepositoryNodeViewModel deviceRepositoryNodeViewModel = GetNode((DeviceRepositoryNodeViewModel n) => n.Id == nodeId);
					if (_installingDevice && e.Action == ItemListChangeAction.Add)
					{
						if (deviceRepositoryNodeViewModel == null)
						{
							IDeviceDescriptionNode node = _repository.GetNode(nodeId);
							DeviceRepositoryNodeViewModel pathNodeViewModel = null;
							foreach (Guid item in GetRootPathNodeIds(node).Reverse())
							{
								pathNodeViewModel = GetNode((DeviceRepositoryNodeViewModel n) => n.Id == item, pathNodeViewModel);
								if (pathNodeViewModel == null)
								{
									break;
								}
								pathNodeViewModel.IsExpanded = true;
							}
							deviceRepositoryNodeViewModel = GetNode((DeviceRepositoryNodeViewModel n) => n.Id == nodeId);
						}
						else
						{
							foreach (DeviceRepositoryNodeViewModel parent in deviceRepositoryNodeViewModel.GetParents())
							{
								parent.IsExpanded = true;
							}
						}
						base.SelectedItem = deviceRepositoryNodeViewModel;
					}
					deviceRepositoryNodeViewModel?.OnDeviceDescriptionsChanged(e);
				}
			});
		}

		private void OnRemoteItemPropertyChanged(object sender, string propertyName)
		{
			// InvokeAsync does not block the raising thread. The id is matched against nodes
			// first, then against items, but only in nodes whose ItemsCreated is true.
			_uiContext.Dispatcher.InvokeAsync(delegate
			{
				if (sender is Guid)
				{
					Guid itemId = (Guid)sender;
					// Materialised into an array because the flattened list is searched up to
					// twice.
					DeviceRepositoryNodeViewModelBase[] allNodes = Nodes.Flatten(delegate(DeviceRepositoryNodeViewModelBase n)
					{
						return n.Nodes.OfType<DeviceRepositoryNodeViewModel>();
					}).ToArray();
					DeviceRepositoryNodeViewModel deviceRepositoryNodeViewModel = allNodes.OfType<DeviceRepositoryNodeViewModel>().FirstOrDefault((DeviceRepositoryNodeViewModel n) => n.Id == itemId);
					if (deviceRepositoryNodeViewModel != null)
					{
						deviceRepositoryNodeViewModel.OnRemoteDeviceDescriptionNodePropertyChanged(propertyName);
					}
					else
					{
						allNodes.OfType<DeviceRepositoryNodeViewModel>().SelectMany((DeviceRepositoryNodeViewModel n) => n.ItemsCreated ? n.Items : Enumerable.Empty<DeviceRepositoryItemViewModel>()).FirstOrDefault((DeviceRepositoryItemViewModel i) => i.Id == itemId)
							?.OnDeviceDescriptionPropertyChanged(propertyName);
					}
					// The first notification change queues a refresh 100 ms later. Changes within
					// that window queue nothing more, and the flag is cleared once the refresh has
					// run.
					if (propertyName == "IsNotificationEnabled" && !this._delayedRefreshingUpdateCount)
					{
						this._delayedRefreshingUpdateCount = true;
						RefreshUpdateCountDelayedAsync().ApplyExceptionHandler();
					}
				}

				async Task RefreshUpdateCountDelayedAsync()
				{
					try
					{
						await Task.Delay(100);
					}
					catch (OperationCanceledException)
					{
						return;
					}
					RefreshUpdateCount();
					this._delayedRefreshingUpdateCount = false;
				}
			});
		}

		private void OnDeviceDescriptionNodeListChanged(ItemListEventArgs<IDeviceDescriptionNode> e)
		{
			// Add and Remove work on each listed node by id, Clear removes every root node, and
			// other actions are ignored.
			switch (e.Action)
			{
			case ItemListChangeAction.Add:
				foreach (IDeviceDescriptionNode newNode in e.NewItems)
				{
					AddDeviceDescriptionNode(newNode);
				}
				break;
			case ItemListChangeAction.Remove:
				foreach (IDeviceDescriptionNode oldNode in e.OldItems)
				{
					RemoveDeviceDescriptionNode(oldNode);
				}
				break;
			case ItemListChangeAction.Clear:
				{
					// ToArray takes a snapshot, because RemoveDeviceDescriptionNode changes Nodes
					// while the loop runs.
					foreach (DeviceRepositoryNodeViewModel deviceRepositoryNodeViewModel in base.Nodes.OfType<DeviceRepositoryNodeViewModel>().ToArray())
					{
						RemoveDeviceDescriptionNode(deviceRepositoryNodeViewModel);
					}
					break;
				}
			}
		}
	}
}
