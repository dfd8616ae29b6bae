/*
 * Base class for plugin workspaces that builds page navigation for a terminal device: a terminal
 * page, a modules node and one child link per device, kept in step with the device manager's
 * collection changes. Dependencies arrive through the INeed property setters. PluginTypeManager
 * must be set before DeviceManager and before InitializePageNavigation, because both read its type
 * to decide whether the terminal tree is built at all. On a navigation selection change, the
 * selected device is taken from the terminal view model or from a device link, the right sidebars
 * are reevaluated and subclasses are told through OnSelectedModuleChanged. Device page keys are
 * recomputed from device indices whenever the modules node reports an insert, move or removal.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Collections.Specialized;
using System.Linq;
using Zallevia.Common.Logging;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.HostDialogService;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.NavigationService;
using Zallevia.Commissioning.DataModel.DataIssues;
using Zallevia.Commissioning.DataModel.Interfaces;
using Zallevia.Commissioning.DataModel.Interfaces.DataIssueHandler;
using Zallevia.Commissioning.DataModel.Modules;
using Zallevia.Commissioning.DataModel.Modules.Interfaces;
using Zallevia.Commissioning.PlugInEssentials.Interfaces.AutomationSuite;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Contexts;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Interfaces;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages;
using Zallevia.Plugin.CPX_AP.Common;
using Zallevia.Plugin.CPX_AP.Common.Navigation;
using Zallevia.Plugin.CPX_AP.Data.Serialization;
using Zallevia.Plugin.CPX_AP.Interfaces;
using Zallevia.Plugin.CPX_AP.Interfaces.Common;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;
using Zallevia.Plugin.CPX_AP.Interfaces.Logic;
using Zallevia.Plugin.CPX_AP.Interfaces.Messenger;
using Zallevia.Plugin.CPX_AP.Interfaces.Messenger.MessageArgs;
using Zallevia.Plugin.CPX_AP.Localization;
using Zallevia.Plugin.CPX_AP.UI.Helper;
using Zallevia.Plugin.CPX_AP.UI.PageLinks;
using Zallevia.Plugin.CPX_AP.UI.ViewModels;
using Zallevia.Plugin.CPX_AP.UI.Views;
using Zallevia.SuiteUI.Contract;
using Zallevia.SuiteUI.Contract.ToolView;
using Zallevia.SuiteUI.PlugInSide.ToolView;
using Zallevia.ToolSuite.SDK.Threading;

namespace Zallevia.Plugin.CPX_AP.UI.Workspaces
{
	public abstract class StandardWorkspaceBase : WorkspaceBase, INeedDeviceManager, INeedPluginTypeManager, INeedNavigationService,
        INeedDeviceComponentConfigurationManager, INeedOperatingModeManager, INeedDataModelManager, INeedHostDialogService, INeedDialogManager
    {
		/// <summary>
		/// Created only when the plugin type is a terminal device; stays null otherwise.
		/// </summary>
		protected GenericPluginPage<TerminalView, TerminalViewModel> TerminalPage;
	    /// <summary>
	    /// Called for each device page added, so the host can set that page's help key.
	    /// </summary>
	    private readonly Action<IPluginPage> _updateHelpKey;
	    private ILazyRequest<IDeviceManager> _deviceManager;
	    private readonly IModuleConfigurationSerializer _moduleConfigurationSerializer;
        /// <summary>
        /// Modules node that holds the device links. It is null unless InitializePageNavigation
        /// took the terminal branch, and the device link methods below rely on it being set.
        /// </summary>
        private LinkListPageLink _modulesPageLinkWrapper;
	    /// <summary>
	    /// Created once, on first need, by ManageNavigationSidebarAvailability and then reused for
	    /// adding and removing.
	    /// </summary>
	    private Sidebar _navigationSidebar;

		protected abstract string NavigationSidebarName { get; }

        /// <summary>
        /// Called after each selection change, after the right sidebars were reevaluated, with the
        /// device before and after; either may be null.
        /// </summary>
        protected abstract void OnSelectedModuleChanged(IApDevice previouslySelectedDevice,
            IApDevice currentlySelectedDevice);

        /// <summary>
        /// Factory for one device's link; resolveNeeds injects needs with that device attached, via
        /// ResolveNeedsIncludingDevice.
        /// </summary>
        protected abstract PluginPageLink CreateDevicePageLink(IApDevice device, Action<object> resolveNeeds);

        protected RightSidebarContainer RightSidebarArea { get; private set; }

		protected virtual IApDevice SelectedDevice { get; set; }

        protected StandardWorkspaceBase(
            Action<object> resolveNeeds,
            IModuleConfigurationSerializer moduleConfigurationSerializer,
            string contextName,
            string contextKey,
            Action<IPluginPage> updateHelpKey
            ) 
            : base(resolveNeeds, contextName, contextKey)
        {
            // Both arguments are required; null throws ArgumentNullException.
            _updateHelpKey = updateHelpKey ?? throw new ArgumentNullException(nameof(updateHelpKey));
            _moduleConfigurationSerializer = moduleConfigurationSerializer ??
                                             throw new ArgumentNullException(nameof(moduleConfigurationSerializer));
        }

        protected void UpdateHelpKey(IPluginPage page)
	    {
	        _updateHelpKey(page);
	    }

		protected virtual bool IsNavigationSidebarNeeded => true;

        /// <summary>
        /// Hook called with the old and new mode when the messenger reports an operating mode
        /// change; empty by default.
        /// </summary>
        protected virtual void OnOperatingModeChanged(OperatingMode old, OperatingMode @new)
        {
        }

        protected override void RegisterMessenger(IMessenger messenger)
        {
            base.RegisterMessenger(messenger);
            // The same method group is passed to Deregister below, so the subscription can be
            // removed again.
            messenger.Register<DataChangedMessageArgs<OperatingMode>>(MessageTypes.OperatingModeChanged,
                OnOperatingModeChanged); 
        }

        void OnOperatingModeChanged(object sender, DataChangedMessageArgs<OperatingMode> args) =>
            OnOperatingModeChanged(args.OldData, args.Data);

        protected override void DeregisterMessenger(IMessenger messenger)
        {
            base.DeregisterMessenger(messenger);
            messenger.Deregister<DataChangedMessageArgs<OperatingMode>>(MessageTypes.OperatingModeChanged,
                OnOperatingModeChanged);
        }

        public ILazyRequest<IDeviceComponentConfigurationManager> DeviceComponentConfigurationManager { get; set; }

        public ILazyRequest<IDeviceManager> DeviceManager
        {
            get => _deviceManager;
            set
            {
                // Assigning the same request again is ignored, which prevents a double
                // subscription.
                if (_deviceManager == value)
                    return;

                if (_deviceManager?.Value != null)
                {
                    _deviceManager.Value.ConfigurationChanged -= DeviceManagerOnConfigurationChanged;
                }

                _deviceManager = value;

                // Reads PluginTypeManager.Value, so PluginTypeManager must already be set when a
                // non-null device manager is assigned; non-terminal types get no subscription.
                if (_deviceManager?.Value != null &&
                    PluginTypeHelper.IsTerminalDevice(PluginTypeManager.Value.Type))
                {
                    _deviceManager.Value.ConfigurationChanged +=
                        DeviceManagerOnConfigurationChanged;
                }
                    
            }
        }

        public Func<IToolNavigationService> NavigationService { get; set; }

        public ILazyRequest<IPluginTypeManager> PluginTypeManager { get; set; }

        protected override void InitializePageNavigation(Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.PluginPageNavigation pageNavigation, IPageManager pageManager, Action<object> resolveNeeds)
        {
			// Subscribed for every plugin type, while the rest of the tree is built only for
			// terminal devices.
			pageNavigation.SelectedLinkChanged += NavigationSelectedLinkChangedBase;

			if (PluginTypeHelper.IsTerminalDevice(PluginTypeManager.Value.Type))
			{
				TerminalPage = CreateTerminalPage(resolveNeeds);
				pageManager.AddPage(TerminalPage);
				pageNavigation.AddPageLink(new PluginPageLink(TerminalPage) { IsExpanded = true });

				_modulesPageLinkWrapper = new LinkListPageLink(NavigationService?.Invoke(), ContextKey, LocalizedTexts.CPX_AP_CtxParam_Modules,
					NavigationKeys.Modules, null, null, resolveNeeds);
				resolveNeeds?.Invoke(_modulesPageLinkWrapper);
				pageManager.AddPage(_modulesPageLinkWrapper.Link.PluginPage);
				pageNavigation.AddPageLink(_modulesPageLinkWrapper.Link);

				// Initial device links are added before the insert, move and remove handlers are
				// attached below, so building the list does not trigger key recomputation.
				foreach (var device in DeviceManager.Value.Devices)
				{
					InsertDevicePageLink(device);
				}

				_modulesPageLinkWrapper.Link.IsExpanded = true;
				// Each of these handlers recomputes the device page keys from device indices.
				_modulesPageLinkWrapper.Link.PageLinkRemoved += ModulesPageLinkOnPageLinkRemoved;
				_modulesPageLinkWrapper.Link.PageLinkMoved += ModulesPageLinkOnPageLinkMoved;
				_modulesPageLinkWrapper.Link.PageLinkInserted += ModulesPageLinkOnPageLinkInserted;
            }
        }

        protected virtual void NavigationSelectedLinkChanged(object sender, EventArgs e)
        {
			var selectedPageLink = PageNavigation.SelectedLink;
			// Looks the page up in the page manager by the selected link's page id; the result is
			// null if no page matches.
			var page = PageManager.PageList.FirstOrDefault(x => Equals(selectedPageLink.Page.Id, x.Id));

			var id = selectedPageLink.Id;
			var previouslySelectedDevice = SelectedDevice;

			// Selecting the terminal page takes the device of the module selected in its view
			// model. Selecting a device link nested anywhere in the tree takes that link's device.
			// Any other link clears the selection.
			if (page is GenericPluginPage<TerminalView, TerminalViewModel> terminalPage)
			{
				var viewModel = terminalPage.GetOrCreateViewModel() as TerminalViewModel;
				var device = viewModel?.GetDeviceFromModule(viewModel.SelectedModule);
				SelectedDevice = device;
			}
			else if (GetPageLink(id, PageNavigation.Links) is DevicePageLink deviceLink)
			{
				SelectedDevice = deviceLink.Device;
			}
			else
			{
				SelectedDevice = null;
			}

            ReevaluateRightSidebars(SelectedDevice);
            OnSelectedModuleChanged(previouslySelectedDevice, SelectedDevice);
        }

        private void NavigationSelectedLinkChangedBase(object sender, EventArgs e) => 
            NavigationSelectedLinkChanged(sender, e);

        /// <summary>
        /// Depth-first search in which each link is checked before its children, so the first match
        /// in that order wins; returns null when no link in the tree has the id.
        /// </summary>
        protected IPageLink GetPageLink(Guid id, IEnumerable<IPageLink> pageLinks)
        {
            foreach (var pageLink in pageLinks)
            {
                if (pageLink.Id == id)
                    return pageLink;

                var foundLink = GetPageLink(id, pageLink.Children);
                if (foundLink != null)
                    return foundLink;
            }

            return null;
        }

        protected virtual GenericPluginPage<TerminalView, TerminalViewModel> CreateTerminalPage(
            Action<object> resolveNeeds)
        {
            var page = new GenericPluginPage<TerminalView, TerminalViewModel>(LocalizedTexts.CPX_AP_CtxParam_Terminal,
                NavigationKeys.Terminal, resolveNeeds: resolveNeeds);

			// The view model is configured before resolveNeeds runs on the page.
			var viewModel = (TerminalViewModel) page.GetOrCreateViewModel();
            viewModel.ModuleConfigurationSerializer = _moduleConfigurationSerializer;
			viewModel.ModuleDoubleClickedAction = OnDeviceDoubleClicked;

			resolveNeeds?.Invoke(page);

			return page;
        }

        protected void ResolveNeedsIncludingDevice(object needyObject, IApDevice device)
        {
            // Device-related needs are resolved first, then the generic ones.
            ResolveDeviceRelatedNeedsHelper.Resolve(new LazyRequest<IApDevice>(() => device), needyObject);
            ResolveNeeds(needyObject);

            if (needyObject is INeedDataIssueManagers needsManagers)
            {
                var manager = new DataIssueManager(device.DeviceDataModel);
                ResolveNeeds(manager);

                // Each call of the factory returns a new list, but that list always holds the same
                // manager created here, whose issues come from this device's data model.
                needsManagers.DataIssueManagers =
                    () => new List<DataIssueManager> { manager };
            }
        }

        private void OnDeviceRenamed(IApDevice device)
        {
            var link = _modulesPageLinkWrapper.Link.Children.FirstOrDefault(x =>
                x is DevicePageLink d && Equals(d.Device, device));
        }

        /// <summary>
        /// Navigates to the device page for the given index; does nothing when no navigation
        /// service is available.
        /// </summary>
        private async void OnDeviceDoubleClicked(int deviceIndex) {
            if (NavigationService?.Invoke() is { } navigationService)
            {
                // context may not be activated, but (only) the NavigationService will automatically activates all context it passes through
                await TaskContext.ToThreadPool();

                // The URI combines this workspace's context key with the device key built from the
                // index.
                await navigationService.NavigateToAsync(
                    new Uri($"local:{ContextKey}/{NavigationKeys.GetDeviceNavigationKey(deviceIndex)}"));
            }
        }

        protected override void InitializeSidebars(ISidebarManager leftSidebarManager, ISidebarManager rightSidebarManager, Action<object> resolveNeeds)
        {
            // The right area is created before the left navigation sidebar is set up; until then
            // ReevaluateRightSidebars does nothing.
            RightSidebarArea = CreateRightSidebarArea(rightSidebarManager, resolveNeeds);
            ManageNavigationSidebarAvailability();
        }

        protected virtual RightSidebarContainer CreateRightSidebarArea(ISidebarManager rightSidebarManager, Action<object> resolveNeeds) =>
            new RightSidebarContainer(rightSidebarManager);

		/// <summary>
		/// Passes whether a device is selected, plus the online state; a no-op until
		/// InitializeSidebars has created the area.
		/// </summary>
		protected void ReevaluateRightSidebars(IApDevice device) => 
			RightSidebarArea?.ReevaluateSidebars(device != null, IsOnline);

        /// <summary>
        /// Can be called again whenever IsNavigationSidebarNeeded may have changed: it adds the
        /// sidebar only if missing and removes it only if present.
        /// </summary>
        protected void ManageNavigationSidebarAvailability()
        {
            if (IsNavigationSidebarNeeded)
            {
                if (_navigationSidebar == null)
                {
                    _navigationSidebar = CreateNavigationSidebar();
                }

                if (!LeftSidebarManager.SidebarList.Contains(_navigationSidebar))
                {
                    LeftSidebarManager.AddSidebar(_navigationSidebar);
                }
            }
            else if (LeftSidebarManager.SidebarList.Contains(_navigationSidebar))
            {
                LeftSidebarManager.RemoveSidebar(_navigationSidebar);
            }
        }

        private Sidebar CreateNavigationSidebar()
        {
            return new Sidebar
            {
                Name = NavigationSidebarName,
                Content = ViewReferences.NavigationView,
                IsVisible = true
            };
        }

        /// <summary>
        /// Searches only the direct children of the modules node, matching either a plain device
        /// link or a link list whose Device is the given device; throws InvalidOperationException
        /// when the device has no link.
        /// </summary>
        private void RemoveDevicePageLink(IApDevice device)
        {
            PluginPageLink devicePageLink = null;

            foreach (IPageLink child in _modulesPageLinkWrapper.Link.Children)
            {
                if (child is DevicePageLink devicePageLnk && devicePageLnk.Device == device)
                {
                    devicePageLink = devicePageLnk;
                    break;
                }

                if (child is DeviceLinkListPageLink linkListPageLink && linkListPageLink.Device == device)
                {
                    devicePageLink = linkListPageLink.Link;
                    break;
                }
            }

            if (devicePageLink == null)
            {
                throw new InvalidOperationException();
            }

            // Page cleanup runs before the link is detached from the modules node.
            RemoveDevicePageLink(devicePageLink);
            _modulesPageLinkWrapper.Link.RemoveChildLink(devicePageLink);
        }

        /// <summary>
        /// Unhooks the rename watch for plain device links, then unregisters and disposes the page;
        /// a null link is ignored.
        /// </summary>
        private void RemoveDevicePageLink(PluginPageLink devicePageLink)
        {
            if (devicePageLink == null)
            {
                return;
            }

            if (devicePageLink is DevicePageLink devicePageLnk)
            {
                devicePageLnk.Device.PropertyChanged -= DeviceOnPropertyChanged;
            }

            PageManager.RemovePage(devicePageLink.PluginPage);
            devicePageLink.PluginPage?.Dispose();
        }

        private async void DeviceManagerOnConfigurationChanged(object sender,
			NotifyCollectionChangedEventArgs args)
		{
			// Add handles only the first new item, at NewStartingIndex; Remove handles every
			// removed device; Move shifts the link by the same indices; other actions such as
			// Replace and Reset are not handled.
			switch (args.Action)
			{
				case NotifyCollectionChangedAction.Add:
					var device = (IApDevice) args.NewItems[0];
					InsertDevicePageLink(device, args.NewStartingIndex);
					break;
				case NotifyCollectionChangedAction.Remove:
					foreach (var oldDevice in args.OldItems.Cast<IApDevice>())
					{
						RemoveDevicePageLink(oldDevice);
					}
					break;
				case NotifyCollectionChangedAction.Move:
					_modulesPageLinkWrapper.Link.MoveChildLink(args.OldStartingIndex, args.NewStartingIndex);
					break;
			}

            Messenger?.Logger?.Info("I am here in the DeviceManagerChanged of StandardWorkspace");
        }

		/// <summary>
		/// Example: with three child links, index 1 inserts at position 1, while index 3 or the
		/// default -1 appends at the end.
		/// </summary>
		private void InsertDevicePageLink(IApDevice device, int index = -1)
		{
			PluginPageLink pageLink = CreateDevicePageLink(device,needyObject => ResolveNeedsIncludingDevice(needyObject, device));

			if (index > -1 && index < _modulesPageLinkWrapper.Link.Children.Count())
			{
				_modulesPageLinkWrapper.Link.InsertChildLink(index, pageLink);
			}
			else
			{
                _modulesPageLinkWrapper.Link.AddChildLink(pageLink);
			}

			PageManager.AddPage(pageLink.PluginPage);

            UpdateHelpKey(pageLink.PluginPage);

			// Subscribed for each inserted device so renames are noticed; DeviceOnPropertyChanged
			// reacts only to the Name property.
			device.PropertyChanged += DeviceOnPropertyChanged;
		}

		private void DeviceOnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			if (e.PropertyName == nameof(IApDevice.Name))
			{
				OnDeviceRenamed((IApDevice)sender);
			}
		}

        /// <summary>
        /// Any insert below the modules node recomputes the keys of all device links, since indices
        /// may have shifted.
        /// </summary>
        private void ModulesPageLinkOnPageLinkInserted(PluginPageLink arg1, int arg2,
            PluginPageLink arg3)
        {
            UpdateDevicePageNavigationKeys();
        }

        private void ModulesPageLinkOnPageLinkMoved(PluginPageLink movedLink, int oldIndex,
			int newIndex)
		{
            UpdateDevicePageNavigationKeys();
        }

		private void ModulesPageLinkOnPageLinkRemoved(PluginPageLink parentLink,
			PluginPageLink removedLink)
		{
            UpdateDevicePageNavigationKeys();
        }

		protected override void DisposeManaged()
        {
            // this is needed because on error view, some clean up code is available
            // so wht this method is called more than one time.
            base.DisposeManaged();

            // The link is null when the workspace is not a terminal device or its navigation was
            // never built, so this check lets disposal run in that case too.
            if(_modulesPageLinkWrapper?.Link != null)
            {
                _modulesPageLinkWrapper.Link.PageLinkRemoved -= ModulesPageLinkOnPageLinkRemoved;
                _modulesPageLinkWrapper.Link.PageLinkMoved -= ModulesPageLinkOnPageLinkMoved;
                _modulesPageLinkWrapper.Link.PageLinkInserted -= ModulesPageLinkOnPageLinkInserted;

                // Only plain device links are unhooked here.
                foreach (DevicePageLink devicePageLink in _modulesPageLinkWrapper.Link.Children.Where(x => x is DevicePageLink).Cast<DevicePageLink>())
                {
                    devicePageLink.Device.PropertyChanged -= DeviceOnPropertyChanged;
                }
            }
            
            if (_deviceManager?.Value != null)
            {
                _deviceManager.Value.ConfigurationChanged -= DeviceManagerOnConfigurationChanged;
            }

            PageNavigation.SelectedLinkChanged -= NavigationSelectedLinkChangedBase;
        }
        
        private void UpdateDevicePageNavigationKeys()
        {
            // Keys come from each device's Index, not from the link's position; ToList takes a
            // snapshot of the children before any keys change.
            foreach (var devicePageLink in _modulesPageLinkWrapper.Link.Children
                .OfType<DevicePageLink>().ToList())
            {
                var navigationKey = GetDevicePageLinkNavigationKey(devicePageLink.Device);
                // Keys are written only when they differ from the current value.
                if (devicePageLink.PluginPage.PageKey != navigationKey)
                {
                    devicePageLink.PluginPage.PageKey = navigationKey;
                }

                foreach (var page in devicePageLink.Children.OfType<PluginPageLink>().ToList())
                {
                    // NavigationKeys.UpdateModuleIndex rewrites the device index into the child
                    // page keys.
                    var newKey = NavigationKeys.UpdateModuleIndex(devicePageLink.Device.Index,
                        page.PluginPage.PageKey);
                    if (newKey != page.PluginPage.PageKey)
                    {
                        page.PluginPage.PageKey = newKey;
                    }
                }
            }
        }

        /// <summary>
        /// Subclasses can override this to change the key scheme used by
        /// UpdateDevicePageNavigationKeys.
        /// </summary>
        protected virtual string GetDevicePageLinkNavigationKey(IApDevice device)
        {
            return NavigationKeys.GetDeviceNavigationKey(device.Index);
        }

        /// <summary>
        /// These dependencies are supplied through the INeed interfaces this class implements.
        /// </summary>
        public ILazyRequest<IOperatingModeManager> OperatingModeManager { get; set; }
        public Func<IDataModelManager> DataModelManager { get; set; }
        public Func<IToolHostDialogService> HostDialogService { get; set; }
        public Func<IDialogManager> DialogManager { get; set; }
    }
}
