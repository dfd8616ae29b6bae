using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.Interfaces;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Interfaces.Messenger;
using Zallevia.Commissioning.PlugInEssentials.Interfaces.AutomationSuite;
using Zallevia.Commissioning.PlugInEssentials.Interfaces.Messenger;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Interfaces;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.RoleDefinition;
using Zallevia.SuiteUI.Contract.ToolView;
using MessengerMessageTypeDefines =   Zallevia.Commissioning.DataModel.Interfaces.Messenger.DataModelMessageTypeDefines;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.CustomSidebars
{
    /// <summary>
    /// Class that holds the sidebars of a plugin library.
    /// </summary>
    public class SidebarManager : DisposableBase, ISidebarManager
    {
        /// <summary>
        /// The online state.
        /// </summary>
        private bool _isOnline;

        /// <summary>
        /// The sidebar list and its synchronization root element.
        /// </summary>
        private readonly List<ISidebar> _sidebarList = new List<ISidebar>();
        /// <summary>
        /// Guards every read and write of _sidebarList. Readers copy the list inside the lock and
        /// iterate the copy outside it, so sidebar callbacks never run while the lock is held.
        /// </summary>
        private readonly object _sidebarListLock = new object();

        /// <summary>
        /// The messenger.
        /// </summary>
        private IMessenger _messenger;

        /// <summary>
        /// The object in the sidebar.
        /// </summary>
        private ISidebar _selectedSidebar;

        /// <summary>
        /// Gets a value indicating whether initialize.
        /// </summary>
        public bool IsInitialized { get; private set; }

        /// <summary>
        /// Gets the resolve needs method.
        /// </summary>
        public Action<object> ResolveNeeds { get; }

        /// <summary>
        /// Gets or sets a value indicating whether online.
        /// The setter calls OnlineStateChanged.
        /// </summary>
        public bool IsOnline
        {
            get { return _isOnline; }
            set
            {
                _isOnline = value;
                OnlineStateChanged(value);
            }
        }

        /// <summary>
        /// Method OnlineStateChanged.
        /// </summary>
        /// <param name="value">Is the value of onlineState.</param>
        private void OnlineStateChanged(bool value)
        {
            List<ISidebar> list;
            lock (_sidebarListLock)
            {
                list = _sidebarList.ToList();
            }
            foreach (var sidebar in list)
            {
                if (sidebar is IPluginSidebar pluginSidebar)
                    pluginSidebar.IsOnline = value;
            }
        }

        /// <summary>
        /// Gets the sidebarList.
        /// </summary>
        public IReadOnlyList<ISidebar> SidebarList
        {
            get
            {
                lock (_sidebarListLock)
                {
                    return _sidebarList.ToList();
                }
            }
        }

        /// <summary>
        /// Gets or sets the selectedView.
        /// </summary>
        public ISidebar SelectedSidebar
        {
            get => _selectedSidebar;
            set
            {
                // Re-entry guard. A nested set that comes in while the previous sidebar is still
                // being suspended or the new one resumed only raises the event; it does not change
                // the selection, so the outer assignment's value wins.
                if(Equals(_selectedSidebar, value)) return;
                if(_isInSidebarApply)
                {
                    SelectedSidebarChanged?.Invoke(this, EventArgs.Empty);
                    return;
                }
                // Suspend and resume are started but not awaited, so the event below fires before
                // either task finishes, and the flag is cleared again as soon as each call reaches
                // its first await.
                _isInSidebarApply = true;
                SuspendViewAsync(_selectedSidebar);
                _selectedSidebar = value;
                ResumeViewAsync(value);
                SelectedSidebarChanged?.Invoke(this, EventArgs.Empty);
                _isInSidebarApply = false;
            }
        }
        
        /// <summary>
        /// Gets or sets the messenger.
        /// </summary>
        public IMessenger Messenger
        {
            get => _messenger;
            set
            {
                // Assigning the same messenger again returns here and so never registers handlers
                // twice.
                if (_messenger == value) return;
                if (_messenger != null)
                {
                    // Deregistration runs in reverse order of registration, and the base handlers
                    // are removed before the derived class's DeregisterMessenger runs.
                    _messenger.Deregister<DataMessageArgs<IRoleDefinition>>(MessengerMessageTypeDefines.ActiveRoleChanged, ActiveRoleChangedMethod);
                    _messenger.Deregister<DataModelLoadedMessageArgs>(MessengerMessageTypeDefines.DataModelLoaded, DataModelLoadedMethod);
                    _messenger.Deregister<DataMessageArgs<IDataModel>>(MessengerMessageTypeDefines.DataModelAdded, DataModelChangedMethod);
                    _messenger.Deregister<DataMessageArgs<IDataModel>>(MessengerMessageTypeDefines.DataModelRemoved, DataModelChangedMethod);
                    _messenger.Deregister<MessageArgs>(PlugInEssentialsMessageTypeDefines.ClipboardChanged, HandleClipboardChanged);
                    DeregisterMessenger(_messenger);
                }
                _messenger = value;
                if (_messenger != null)
                {
                    // The derived class's handlers are registered first, then the base handlers
                    // for clipboard, data model and role messages.
                    RegisterMessenger(_messenger);
                    _messenger.Register<MessageArgs>(PlugInEssentialsMessageTypeDefines.ClipboardChanged, HandleClipboardChanged);
                    _messenger.Register<DataMessageArgs<IDataModel>>(MessengerMessageTypeDefines.DataModelRemoved, DataModelChangedMethod);
                    _messenger.Register<DataMessageArgs<IDataModel>>(MessengerMessageTypeDefines.DataModelAdded, DataModelChangedMethod);
                    _messenger.Register<DataModelLoadedMessageArgs>(MessengerMessageTypeDefines.DataModelLoaded, DataModelLoadedMethod);
                    _messenger.Register<DataMessageArgs<IRoleDefinition>>(MessengerMessageTypeDefines.ActiveRoleChanged, ActiveRoleChangedMethod);
                }
            }
        }

        /// <summary>
        /// Handles clipboard data changed from messenger.
        /// </summary>
        /// <param name="sender">Sender Object.</param>
        /// <param name="args">Is the value of args.</param>
        private void HandleClipboardChanged(object sender, MessageArgs args)
        {
            List<ISidebar> list;
            lock (_sidebarListLock)
            {
                list = _sidebarList.ToList();
            }
            foreach (var sidebar in list)
            {
                if (sidebar is IPluginSidebar pluginSidebar)
                    pluginSidebar.ClipboardChanged();
            }
        }

        /// <summary>
        /// Method ActiveRoleChangedMethod.
        /// </summary>
        /// <param name="sender">Is the value of sender.</param>
        /// <param name="args">Is the value of args.</param>
        private async void ActiveRoleChangedMethod(object sender, DataMessageArgs<IRoleDefinition> args)
        {
            // Role messages are forwarded only when the sender is a data model; any other sender
            // is ignored.
            if(sender is IDataModel dataModel)
            {
                // Any exception thrown here escapes an async void handler and is not seen by the
                // messenger.
                await ActiveRoleChangedAsync(dataModel, args.Data);
            }
        }

        /// <summary>
        /// Method DataModelLoadedMethod.
        /// </summary>
        /// <param name="sender">Is the value of messenger.</param>
        /// <param name="args">Is the value of args.</param>
        private async void DataModelLoadedMethod(object sender, DataModelLoadedMessageArgs args)
        {
            if (sender is IDataModel dataModel)
            {
                await DataModelChangedAsync(dataModel, args);
            }
        }

        /// <summary>
        /// Method DataModelChangedMethod.
        /// </summary>
        /// <param name="sender">Is the value of messenger.</param>
        /// <param name="args">Is the value of args.</param>
        private void DataModelChangedMethod(object sender, DataMessageArgs<IDataModel> args)
        {
            var dataModel = args.Data;
            // Added and removed models are both forwarded as a full load. The task is discarded,
            // so faults in the sidebars are not observed here. A null model is skipped.
            if (dataModel != null) _ = DataModelChangedAsync(dataModel, new FullDataModelLoadedMessageArgs());
        }
        
        /// <summary>
        /// Events that informs, that the list content has been changed.
        /// </summary>
        public event EventHandler SidebarsChanged;
        
        /// <summary>
        /// Events that informs, that the selected sidebar has been changed.
        /// </summary>
        public event EventHandler SelectedSidebarChanged;

        /// <summary>
        /// Resolves needs.
        /// </summary>
        /// <param name="resolveNeeds">Let the UI-Technology resolve dependency to PlugInHelperMethods.</param>
        public SidebarManager(Action<object> resolveNeeds)
        {
            ResolveNeeds = resolveNeeds;
        }

        /// <summary>
        /// Register to be called when a messenger reference is assigned in Messenger property.
        /// Derived class can override this function to register own messages.
        /// 
        /// There are some events that must be handled in manager or plugin base
        /// These must not be handled in the derived class. Otherwise priority might be wrong.
        /// Such messages must not be registered so it cannot be deregistered.
        /// DataModelChanged, ActiveRoleChanged
        /// 
        /// Derived class can Register and Deregister own message handling by overriding RegisterMessenger and DeregisterMessenger:
        /// Messenger.Register(PlugInMessageTypeDefines.SomeMessage, SomeMessageHandlerMethod);
        /// </summary>
        /// <param name="messenger">The messenger.</param>
        protected virtual void RegisterMessenger(IMessenger messenger)
        {
        }

        /// <summary>
        /// Deregister to be called before a messenger reference is deleted in Messenger property.
        /// Derived class can override this function to unregister own messages.
        /// 
        /// There are some events that must be handled in manager or plugin base
        /// These must not be handled in the derived class. Otherwise priority might be wrong.
        /// Such messages must not be registered so it cannot be deregistered.
        /// DataModelChanged, ActiveRoleChanged
        /// 
        /// Derived class can Register and Deregister own message handling by overriding RegisterMessenger and DeregisterMessenger:
        /// Messenger.Register(PlugInMessageTypeDefines.SomeMessage, SomeMessageHandlerMethod);
        /// </summary>
        /// <param name="messenger">The messenger.</param>
        protected virtual void DeregisterMessenger(IMessenger messenger)
        {
        }

        /// <summary>
        /// Initializes the module that all sidebar can be used.
        /// It will be called after RISE start and must return true when the module is correct initialized.
        /// </summary>
        public void Initialize()
        {
            IsInitialized = true;
        }

        /// <summary>
        /// Dispose managed resources ob this instance.
        /// </summary>
        protected override void DisposeManaged()
        {
            base.DisposeManaged();
            Messenger = null;
            // Each RemoveSidebar call takes the same lock again. That works because Monitor locks
            // are re-entrant, and the ToList copy keeps the loop valid while items are removed.
            lock (_sidebarListLock)
            {
                _selectedSidebar = null;
                foreach (var sidebar in _sidebarList.ToList())
                {
                    RemoveSidebar(sidebar);
                }

            }
        }

        /// <summary>
        /// Gets the view if it is added to the manager.
        /// </summary>
        /// <param name="guid">The guid.</param>
        public object GetView(Guid guid)
        {
            List<ISidebar> list;
            lock (_sidebarListLock)
            {
                list = _sidebarList.ToList();
            }
            foreach (var sidebar in list)
            {
                if (sidebar is IPluginSidebar pluginSidebar)
                {
                    // Both the content GUID and the menu header GUID are matched; the first
                    // sidebar that matches either one decides the result.
                    if (guid == pluginSidebar.Content.ViewGuid)
                    {
                        return pluginSidebar.GetView();
                    }

                    if (guid == pluginSidebar.ContentHeader.ViewGuid)
                    {
                        return pluginSidebar.GetMenuView();
                    }
                }
            }
            // Null means no plug-in sidebar holds the GUID, including plain ISidebar entries.
            return null;
        }

        /// <summary>
        /// Will be called when an active role changed.
        /// </summary>
        /// <param name="dataModel">Current dataModel.</param>
        /// <param name="role">New active role.</param>
        public async Task ActiveRoleChangedAsync(IDataModel dataModel, IRoleDefinition role)
        {
            List<ISidebar> list;
            lock (_sidebarListLock)
            {
                list = _sidebarList.ToList();
            }
            foreach (var sidebar in list)
            {
                if (sidebar is IPluginSidebar pluginSidebar)
                {
                    // Sidebars are notified one after another, each awaited in list order, so a
                    // slow sidebar delays the later ones.
                    await pluginSidebar.ActiveRoleChangedAsync(dataModel, role);
                }
            }
        }

        /// <summary>
        /// Will be called when an active DataModel changed.
        /// </summary>
        /// <param name="dataModel">Current dataModel.</param>
        /// <param name="args">Is the value of args.</param>
        public async Task DataModelChangedAsync(IDataModel dataModel, DataModelLoadedMessageArgs args)
        {
            List<ISidebar> list;
            lock (_sidebarListLock)
            {
                list = _sidebarList.ToList();
            }
            foreach (var sidebar in list)
            {
                if (sidebar is IPluginSidebar pluginSidebar)
                {
                    await pluginSidebar.DataModelChangedAsync(dataModel, args);
                }
            }
        }
        
        /// <summary>
        /// When the old SelectedSidebar received activation events.
        /// This flag prevent a closed loop when handling.
        /// </summary>
        private bool _isInSidebarApply;

        /// <summary>
        /// Removes the sidebar.
        /// </summary>
        /// <param name="sidebar">The view.</param>
        /// <param name="suspend">When true, all resources that are not needed anymore will be deleted when view is suspended.</param>
        /// <returns>True, if successful.</returns>
        public bool RemoveSidebar(ISidebar sidebar, bool suspend = true )
        {
            if (sidebar == null)
                return false;
            bool ret;
            lock (_sidebarListLock)
            {
                // ret is false when the sidebar was not in the list, but the suspend and the
                // SidebarsChanged event below still happen.
                ret = _sidebarList.Remove(sidebar);
            }
            if (sidebar is IPluginSidebar pluginSidebar && suspend)
                pluginSidebar.SuspendAsync();
            SidebarsChanged?.Invoke(this, EventArgs.Empty);
            if (Equals(_selectedSidebar, sidebar))
            {
                _selectedSidebar = null;
                SelectedSidebar = SidebarList.FirstOrDefault();
                if (_selectedSidebar == null)
                    SelectedSidebarChanged?.Invoke(this, EventArgs.Empty);
            }
            return ret;
        }

        /// <summary>
        /// Adds the and initializes the sidebar.
        /// </summary>
        /// <param name="sidebar">The view.</param>
        /// <param name="forceResume">Force the sidebar to resume.</param>
        /// <returns>True if successfull.</returns>
        public bool AddSidebar(ISidebar sidebar, bool forceResume = false)
        {
            if (sidebar == null)
                return false;
            lock (_sidebarListLock)
            {
                // Duplicates are not added, but a sidebar that is already present still gets its
                // online state reapplied and the change event raised, and the method still returns
                // true.
                if (_sidebarList.Contains(sidebar) == false)
                {
                    _sidebarList.Add(sidebar);
                }
            }
            if (sidebar is IPluginSidebar pluginSidebar)
            {
                // The new sidebar starts with the manager's current online state.
                pluginSidebar.IsOnline = IsOnline;
                ResolveNeeds?.Invoke(pluginSidebar);
                if (forceResume)
                    pluginSidebar.ResumeAsync();
            }
            SidebarsChanged?.Invoke(this, EventArgs.Empty);
            // The first sidebar added becomes the selected one, and selecting it suspends the
            // previous selection and resumes it.
            SelectedSidebar ??= SidebarList?.FirstOrDefault(); // Set the currently loaded view if empty
            return true;
        }

        /// <summary>
        /// Adds the and initializes the sidebar.
        /// </summary>
        /// <param name="index">The position in the list.</param>
        /// <param name="sidebar">The view.</param>
        /// <param name="forceResume">Force the sidebar to resume.</param>
        /// <returns>True if successfull.</returns>
        public bool InsertSidebar(int index, ISidebar sidebar, bool forceResume = false)
        {
            if (sidebar == null)
                return false;
            lock (_sidebarListLock)
            {
                // A duplicate sidebar is skipped before Insert, so the index is not checked in
                // that case. Otherwise an index outside 0..Count throws inside the lock.
                if (_sidebarList.Contains(sidebar) == false)
                {
                    _sidebarList.Insert(index, sidebar);
                }
            }

            if (sidebar is IPluginSidebar pluginSidebar)
            {
                // As in AddSidebar, ResolveNeeds is invoked for inserted sidebars.
                pluginSidebar.IsOnline = IsOnline;
                ResolveNeeds?.Invoke(pluginSidebar);
                if (forceResume)
                    pluginSidebar.ResumeAsync();
            }

            SidebarsChanged?.Invoke(this, EventArgs.Empty);
            SelectedSidebar ??= SidebarList?.FirstOrDefault(); // Set the currently loaded view if empty
            return true;
        }

        /// <summary>
        /// Resume all needed resources async.
        /// </summary>
        /// <param name="guid">Id of sidebar.</param>
        public async Task<bool> ResumeViewAsync(Guid guid)
        {
            var sidebar = GetSidebarById(guid);
            return await ResumeViewAsync(sidebar);
        }

        /// <summary>
        /// Resume all needed resources async.
        /// </summary>
        /// <param name="sidebar">The sidebar.</param>
        private async Task<bool> ResumeViewAsync(ISidebar sidebar)
        {
            if (sidebar is IPluginSidebar pluginSidebar)
            {
                // Online state is reapplied before resuming, so the sidebar resumes with the state
                // current at the time of the call.
                pluginSidebar.IsOnline = IsOnline;
                return await pluginSidebar.ResumeAsync();
            }
            // Null or a plain ISidebar gives false, as there is nothing to resume.
            return false;
        }


        /// <summary>
        /// Suspend all object async and stop all actions on UI.
        /// </summary>
        /// <param name="guid">Id of sidebar.</param>
        public async Task<bool> SuspendViewAsync(Guid guid)
        {
            var sidebar = GetSidebarById(guid);
            return await SuspendViewAsync(sidebar);
        }

        /// <summary>
        /// Suspend all object async and stop all actions on UI.
        /// </summary>
        /// <param name="sidebar">The sidebar.</param>
        private async Task<bool> SuspendViewAsync(ISidebar sidebar)
        {
            // Short-circuit: the result is false without any call when the sidebar is null or not
            // a plug-in sidebar.
            return sidebar is IPluginSidebar pluginSidebar && await pluginSidebar.SuspendAsync();
        }

        /// <summary>
        /// Suspends all.
        /// Must be called from external, when online state must be suspended:
        /// when interface changed to offline.
        /// </summary>
        public async Task<bool> DisposeViewAsync(Guid guid)
        {
            // Returns true for any known sidebar, even one that is not a plug-in sidebar and so
            // was not disposed. The sidebar stays in the list after disposal.
            var sidebar = GetSidebarById(guid);
            if (sidebar != null)
            {
                if (sidebar is IPluginSidebar pluginSidebar)
                {
                    await pluginSidebar.DisposeAsync();
                }

                return true;
            }
            return false;
        }

        /// <summary>
        /// Gets the sidebar by its guid.
        /// </summary>
        /// <param name="guid">The identifier.</param>
        private ISidebar GetSidebarById(Guid guid)
        {
            List<ISidebar> list;
            lock (_sidebarListLock)
            {
                list = _sidebarList.ToList();
            }
            foreach (var sidebar in list)
            {
                // Every entry's Content is dereferenced; the header GUID is only checked for
                // ISidebar2 entries.
                if(sidebar.Content.ViewGuid == guid)
                {
                    return sidebar;
                }
                if (sidebar is ISidebar2 sidebar2)
                {
                    if (sidebar2.ContentHeader.ViewGuid == guid)
                    {
                        return sidebar;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Suspend a plugin that notifications are not directly processed. Must be called before RISE connects to target,
        /// to prevent bad intervening behaviour
        /// 
        /// NOTE: Only for testing. Must not be used in runtime, or Rise might not handle plugin notifications.
        /// </summary>
        public virtual void SuspendNotifications()
        {
        }

        /// <summary>
        /// Resume a plugin that notifications are not directly processed.
        /// 
        /// NOTE: Only for testing. Must not be used in runtime, or Rise might not handle plugin notifications.
        /// </summary>
        public virtual void ResumeNotifications()
        {
        }
    }
}
