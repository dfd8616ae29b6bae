/*
 * Maintains a tree of device-description nodes whose derived values (installation state, local
 * flag, whether notification is possible, and a tri-state notification setting) are recomputed
 * from each node's own descriptions and children, then pushed up to the parent. Handlers on the
 * description list subscribe to and unsubscribe from item property changes and forward list and
 * property events to an event host, which a node inherits from its nearest ancestor that has one.
 * Import sets a flag that suppresses every refresh until it finishes and then refreshes all three
 * derived values once. Setting the notification flag pushes it down to children that can notify
 * and asks the parent to aggregate again.
 */
using QuickGraph;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using Zallevia.ComponentData.Contract;
using Zallevia.ComponentData.Contract.Device;
using Zallevia.Common.Contract;

namespace Zallevia.ComponentData.Device
{
#pragma warning disable CS0618 // Type or member is obsolete
    public class DeviceDescriptionNode : HierarchicalItem<DeviceDescriptionNode, IDeviceDescriptionNode, DeviceDescriptionNodeData>, IDeviceDescriptionNode2
    {
        /// <summary>
        /// Null means the children that can notify disagree. Starts as false, so a node never
        /// touched by a refresh reports false rather than null.
        /// </summary>
        private bool? _isNotificationEnabled = false;
        private bool _canNotify;
        /// <summary>
        /// True only while ImportDataImpl runs; RefreshIsLocal, RefreshCanNotify and
        /// RefreshIsNotificationEnabled return early while it is set.
        /// </summary>
        private bool _importing;
        private IAsyncAction<DeviceProgress> _action;
        private LocalizedString _updateState;
        private bool _isLocal;
        private InstallationState _state;
        private DeviceDescriptionList _deviceDescriptions;
        /// <summary>
        /// The node's own host; when null the getter falls back to the parent's.
        /// </summary>
        private DeviceRepositoryEventHost _eventHost;
        private LocalizedIdentifier _name;
        private DateTime? _timeStamp;
        private LocalizedString _notificationOptionToolTip;

        public DeviceDescriptionNode()
        {
            // Reading DeviceDescriptions here creates the list through the virtual
            // CreateDeviceDescriptions, so a derived override runs before the derived constructor
            // body.
            AttachCollectionEventHandlers();
        }

        public DeviceDescriptionNode(Guid id) : base(id)
        {
            AttachCollectionEventHandlers();
        }

        protected bool Importing => _importing;

        public DeviceRepositoryEventHost EventHost
        {
            get
            {
                // Walks up the parents until a node has its own host; gives null if none does.
                return _eventHost ?? Parent?.EventHost;
            }
            set
            {
                _eventHost = value;
            }
        }

        protected override ItemList<DeviceDescriptionNode, IDeviceDescriptionNode, DeviceDescriptionNodeData> CreateChildren(IItemBase item)
        {
            // The child list reports its own changes as ChildrenChanging and ChildrenChanged
            // through this node's event host.
            return new DeviceDescriptionNodeList(item);
        }

        protected virtual DeviceDescriptionList CreateDeviceDescriptions()
        {
            return new DeviceDescriptionList();
        }

        protected override DeviceDescriptionNodeData CreateData()
        {
            return new DeviceDescriptionNodeData(Id);
        }

        private void AttachCollectionEventHandlers()
        {
            DeviceDescriptions.Changing += DeviceDescriptions_Changing;
            DeviceDescriptions.Changed += DeviceDescriptions_Changed;
        }

        /// <summary>
        /// New items are hooked before the change takes effect, while removed items are unhooked in
        /// DeviceDescriptions_Changed, so a description is watched for as long as it is in the
        /// list.
        /// </summary>
        private void DeviceDescriptions_Changing(object sender, ItemListEventArgs<DeviceDescription> e)
        {
            if (e.NewItems != null)
            {
                foreach (var newItem in e.NewItems)
                {
                    newItem.PropertyChanged += DeviceDescriptionPropertyChanged;
                }
            }

            OnDeviceDescriptionsChanging(e);

            // The element arrays are converted to the interface type; null arrays stay null.
            EventHost?.RaiseDeviceDescriptionChanging(this, new ItemListEventArgs<IDeviceDescription>(e.Action, e.OldItems?.ToArray<IDeviceDescription>(), e.NewItems?.ToArray<IDeviceDescription>()));
        }

        private void DeviceDescriptions_Changed(object sender, ItemListEventArgs<DeviceDescription> e)
        {
            if (e.OldItems != null)
            {
                foreach (var oldItem in e.OldItems)
                {
                    oldItem.PropertyChanged -= DeviceDescriptionPropertyChanged;
                }
            }

            // CanNotify depends on the descriptions' IsLocal, and IsNotificationEnabled depends on
            // CanNotify, so the refreshes run in this order.
            RefreshIsLocal();
            RefreshCanNotify();
            RefreshIsNotificationEnabled();

            OnDeviceDescriptionsChanged(e);

            EventHost?.RaiseDeviceDescriptionChanged(this, new ItemListEventArgs<IDeviceDescription>(e.Action, e.OldItems?.ToArray<IDeviceDescription>(), e.NewItems?.ToArray<IDeviceDescription>()));
        }

        protected virtual void OnDeviceDescriptionsChanging(ItemListEventArgs<DeviceDescription> e)
        {
        }

        protected virtual void OnDeviceDescriptionsChanged(ItemListEventArgs<DeviceDescription> e)
        {
        }

        /// <summary>
        /// Forwards every property change of a description with the description as the source, but
        /// only an IsLocal change recomputes this node's derived values.
        /// </summary>
        private void DeviceDescriptionPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            EventHost?.RaisePropertyChanged((ItemBase)sender, e.PropertyName);

            if (e.PropertyName == nameof(Zallevia.ComponentData.Contract.Device.IDeviceDescription.IsLocal))
            {
                RefreshIsLocal();
                RefreshCanNotify();
            }
        }

        protected override void RaisePropertyChanged(string propertyName = null)
        {
            // Every property change of the node is reported both to its own listeners and to the
            // event host.
            base.RaisePropertyChanged(propertyName);

            EventHost?.RaisePropertyChanged(this, propertyName);
        }

        protected override void OnChildrenChanged(ItemListEventArgs<DeviceDescriptionNode> e)
        {
            RefreshIsLocal();
            RefreshCanNotify();
            RefreshIsNotificationEnabled();

            base.OnChildrenChanged(e);
        }

        /// <summary>
        /// Writes the value stored in _isNotificationEnabled, which may be null, along with the
        /// name, time stamp and exported descriptions.
        /// </summary>
        protected override void ExportDataImpl(DeviceDescriptionNodeData data, Dictionary<object, object> exportCache)
        {
            base.ExportDataImpl(data, exportCache);

            data.IsNotificationEnabled = IsNotificationEnabled;
            data.Name = Name;
            data.TimeStamp = TimeStamp;
            data.DeviceDescriptions = DeviceDescriptions.ExportData(exportCache);
        }

        protected override void ImportDataImpl(
            DeviceDescriptionNodeData data,
            Dictionary<object, object> importCache,
            Func<ItemData, Guid> idOverrideFunc)
        {
            try
            {
                // Keeps the refreshes from running on half-imported data, since the descriptions
                // and the base data are imported one after the other.
                _importing = true;

                Name = data.Name;
                TimeStamp = data.TimeStamp;
                // Assigned to the field so the setter does not reject it: CanNotify is not yet
                // computed at this point.
                _isNotificationEnabled = data.IsNotificationEnabled;
                DeviceDescriptions.ImportData(data.DeviceDescriptions, importCache, null);
                base.ImportDataImpl(data, importCache, idOverrideFunc);
            }
            finally
            {
                // The finally block clears the flag and recomputes the derived values even if an
                // import step throws.
                _importing = false;

                RefreshIsLocal();
                RefreshCanNotify();
                RefreshIsNotificationEnabled();
            }
        }

        public bool? IsNotificationEnabled
        {
            get
            {
                return _isNotificationEnabled;
            }
            // A null value is ignored, and so is true while CanNotify is false. When the value
            // changes, the parent aggregates again.
            set
            {
                if (value == null) return;
                bool newValue = value.Value;
                if (!CanNotify && newValue) return;
                if (SetIsNotificationEnabled(newValue))
                    Parent?.RefreshIsNotificationEnabled();
            }
        }

        public bool CanNotify
        {
            get
            {
                return _canNotify;
            }
            // When the value changes the parent recomputes its own CanNotify. Losing the ability
            // to notify also forces the setting to false for this node and its subtree, after
            // which the parent aggregates again.
            protected set
            {
                if (!SetProperty(ref _canNotify, value)) return;

                Parent?.RefreshCanNotify();

                if (!(_canNotify) && SetIsNotificationEnabled(false))
                    Parent?.RefreshIsNotificationEnabled();
            }
        }

        public LocalizedString NotificationOptionToolTip
        {
            get
            {
                return _notificationOptionToolTip;
            }
            protected set
            {
                SetProperty(ref _notificationOptionToolTip, value);
            }
        }

        /// <summary>
        /// Returns whether this node's value changed. The descent stops at any node that already
        /// holds the value. Example: setting true on a node whose child cannot notify gives that
        /// child false.
        /// </summary>
        private bool SetIsNotificationEnabled(bool value)
        {
            var result = SetProperty(ref _isNotificationEnabled, value, nameof(IsNotificationEnabled));
            if (!result)
            {
                return false;
            }

            foreach (DeviceDescriptionNode node in Children)
            {
                node.SetIsNotificationEnabled(value && node.CanNotify);
            }

            return true;
        }

        public LocalizedIdentifier Name
        {
            get
            {
                return _name;
            }
            set
            {
                SetProperty(ref _name, value);
            }
        }

        public DateTime? TimeStamp
        {
            get
            {
                return _timeStamp;
            }
            set
            {
                SetProperty(ref _timeStamp, value);
            }
        }

        public LocalizedString UpdateState
        {
            get
            {
                return _updateState;
            }
            set
            {
                SetProperty(ref _updateState, value);
            }
        }

        public bool IsLocal => _isLocal;

        public InstallationState State => _state;

        /// <summary>
        /// Creates the list lazily. CompareExchange returns null to the caller that stores its
        /// list, so the trailing ?? reads back the stored instance, and a list built by a losing
        /// caller is discarded.
        /// </summary>
        public DeviceDescriptionList DeviceDescriptions => _deviceDescriptions ?? Interlocked.CompareExchange(ref _deviceDescriptions, CreateDeviceDescriptions(), null) ?? _deviceDescriptions;

        IDeviceDescriptionNodeList IDeviceDescriptionNode.Children => (IDeviceDescriptionNodeList)Children;

        public IAsyncAction<DeviceProgress> Action
        {
            get
            {
                return _action;
            }
            set
            {
                SetProperty(ref _action, value);
            }
        }

        IDeviceDescriptionList IDeviceDescriptionNode.DeviceDescriptions => DeviceDescriptions;

        IDeviceDescriptionNode IDeviceDescriptionNode.Parent => Parent;

        protected virtual IComparer<string> GetVersionComparer()
        {
            return VersionStringComparer.Default;
        }

        /// <summary>
        /// The parent is asked to refresh only when State or IsLocal actually changed, so the walk
        /// up stops at the first node that does not change.
        /// </summary>
        protected virtual void RefreshIsLocal()
        {
            if (_importing)
            {
                return;
            }

            var state = GetInstallationState();
            var newIsLocal = state == InstallationState.Local;

            bool stateChanged, isLocalChanged;

            stateChanged = SetProperty(ref _state, state, nameof(State));
            isLocalChanged = SetProperty(ref _isLocal, newIsLocal, nameof(IsLocal));

            if (stateChanged || isLocalChanged)
            {
                Parent?.RefreshIsLocal();
                RefreshCanNotify();
            }
        }

        protected virtual InstallationState GetInstallationState()
        {
            // A node with children ignores its own DeviceDescriptions when working out its state.
            // Example: children in states Remote and Local give Local, while any Update
            // child gives Update.
            if (Children.Count > 0)
            {
                if (Children.All(c => c.State == InstallationState.Remote))
                {
                    return InstallationState.Remote;
                }
                else if (Children.Any(c => c.State == InstallationState.Update))
                {
                    return InstallationState.Update;
                }
                else
                {
                    return InstallationState.Local;
                }
            }
            else if (DeviceDescriptions.Count > 0)
            {
                var comparer = GetVersionComparer();
                // The newest version, by the version comparer, decides the state. If it is local
                // the state is Local. Otherwise the state is Remote if no version is local, or
                // Update if only older ones are.
                if (DeviceDescriptions.OrderByDescending(dd => dd.DeviceIdentification.Version, comparer).First().IsLocal)
                {
                    return InstallationState.Local;
                }
                else if (DeviceDescriptions.All(dd => !dd.IsLocal))
                {
                    return InstallationState.Remote;
                }
                else
                {
                    return InstallationState.Update;
                }
            }
            else
            {
                // A node with no children and no descriptions counts as Remote.
                return InstallationState.Remote;
            }
        }

        protected virtual void RefreshCanNotify()
        {
            if (_importing)
            {
                return;
            }

            // The CanNotify setter does the propagation to the parent.
            CanNotify = GetCanNotify();
        }

        /// <summary>
        /// True if any child can notify or any own description is local. Unlike
        /// GetInstallationState, a node with children still looks at its own descriptions.
        /// </summary>
        protected virtual bool GetCanNotify()
        {
            if (Children.Any(child => child.CanNotify))
            {
                return true;
            }

            return DeviceDescriptions.Any(dd => dd.IsLocal);
        }

        /// <summary>
        /// Without CanNotify the setting becomes false. Otherwise a node with children takes the
        /// value of its first child that can notify and becomes null if another child that can
        /// notify differs. Example: children true and false give null. A leaf keeps its value.
        /// </summary>
        protected virtual void RefreshIsNotificationEnabled()
        {
            if (_importing)
            {
                return;
            }

            bool flag;
            if (!CanNotify)
            {
                flag = SetProperty(ref _isNotificationEnabled, false, nameof(IsNotificationEnabled));
            }
            else
            {
                flag = Children.DoRead(() =>
                {
                    if (Children.Count > 0)
                    {
                        // If no child can notify, isEnabled stays null and the node's value
                        // becomes null.
                        bool? isEnabled = Children.FirstOrDefault(c => c.CanNotify)?.IsNotificationEnabled;
                        if (isEnabled != null)
                        {
                            for (int i = 1; i < Children.Count; ++i)
                            {
                                var child = Children[i];
                                if (child.CanNotify && isEnabled != child.IsNotificationEnabled)
                                {
                                    isEnabled = null;
                                    break;
                                }
                            }
                        }
                        return SetProperty(ref _isNotificationEnabled, isEnabled, nameof(IsNotificationEnabled));
                    }
                    return false;
                });
            }

            // The parent aggregates again only when this node's value changed.
            if (flag)
                Parent?.RefreshIsNotificationEnabled();
        }

        /// <summary>
        /// Matches the search text, ignoring case, against the node name, each description's vendor
        /// and family text and version string, and with recurse also against descendants.
        /// </summary>
        public virtual bool ContainsText(string searchText, bool recurse)
        {
            return
                ContainsText(Name, searchText) ||
                DeviceDescriptions.Any(dd => ContainsText(dd.Vendor, searchText) || ContainsText(dd.Family, searchText) || ContainsText(dd.Vendor, searchText) || dd.DeviceIdentification.Version.IndexOf(searchText, StringComparison.InvariantCultureIgnoreCase) >= 0) ||
                (recurse && Children.Any(c => c.ContainsText(searchText, recurse)));
        }

        private bool ContainsText(LocalizedIdentifier localizedString, string searchText)
        {
            // A null default text is treated as empty. Translations whose text is null are
            // skipped.
            if ((localizedString.Text.DefaultValue ?? string.Empty).IndexOf(searchText, StringComparison.InvariantCultureIgnoreCase) >= 0)
            {
                return true;
            }

            return localizedString.Text.GetTranslations().Select(t => t.Item2).Any(s => s != null && s.IndexOf(searchText, StringComparison.InvariantCultureIgnoreCase) >= 0);
        }
    }
}
