/*
 * Keeps an in-memory list of trace channel rows keyed by channel id, limited to ids below
 * MaxCount, and builds a cached tree of signal groups from the supplied data models. Adding,
 * replacing and removing rows moves this manager's PropertyChanged subscription between rows and
 * raises the list-changed event plus a messenger message; a row's IsChecked change raises the
 * active-flags event and message. SuspendNotifications and ResumeNotifications gate those two
 * events, and resuming raises both once along with a blanket property change. The signal tree
 * cache is cleared only by messenger messages for data models being added, removed or fully
 * loaded, so a Messenger must be assigned for the cache to be refreshed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Common.Interfaces.Modules;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.Modules.Interfaces;
using Zallevia.Commissioning.DataModel.Modules.Interfaces.TraceConfiguration;
using Zallevia.Commissioning.DataModel.Modules.Interfaces.TraceConfigurationProfiles.Profiles;
using Zallevia.Commissioning.DataModel.Modules.Interfaces.Signals;
using Zallevia.Commissioning.DataModel.Modules.Signals;
using Zallevia.ProductDefinition.Interfaces.Addresses;

namespace Zallevia.Commissioning.DataModel.Modules.TraceConfiguration
{
    public class SimpleTraceConfigurationManager : ObservableBase, ITraceConfigurationManager
    {
        private IMessenger _messenger;
        private readonly List<ITraceChannelRow> _traceChannelsList;
        /// <summary>
        /// Defaults to ushort.MaxValue; every accepted or generated channel id must be strictly
        /// below this value.
        /// </summary>
        private ushort _maxCount = 65535;

        /// <summary>
        /// Set by SuspendNotifications; while true, the two list events and their messenger
        /// messages are skipped.
        /// </summary>
        private bool _eventingDisabled;
        /// <summary>
        /// Null means GetSignalGroupTree rebuilds the tree on its next call.
        /// </summary>
        private IEnumerable<ISignalGroupTreeEntry> _signalGroupTreeCache;

        public event EventHandler TraceChannelsListChanged;
        public event EventHandler TraceChannelsListActiveFlagsChanged;

        public SimpleTraceConfigurationManager()
        {
            _traceChannelsList = new List<ITraceChannelRow>();
        }

        public virtual bool AllowSafetySignals => true;

        public bool HasTooManySafetySignals => false;

        public virtual ushort MaxAllowedSafetySignalCount => MaxCount;

        #region INeedMessenger Members

        /// <inheritdoc />
        public IMessenger Messenger
        {
            get => _messenger;
            set
            {
                // Assigning the same messenger again returns early, so its handlers are not
                // subscribed a second time.
                if (Equals(_messenger, value))
                {
                    return;
                }

                // Handlers are removed from the old messenger before the switch; the
                // null-conditional covers the first assignment, and DeregisterMessenger receives
                // the old value, which may be null.
                _messenger?.Deregister<DataMessageArgs<IDataModel>>(DataModelMessageTypeDefines.DataModelAdded, HandleDataModelChanged);
                _messenger?.Deregister<DataMessageArgs<IDataModel>>(DataModelMessageTypeDefines.DataModelRemoved, HandleDataModelChanged);
                _messenger?.Deregister<DataModelLoadedMessageArgs>(DataModelMessageTypeDefines.DataModelLoaded, HandleDataModelLoaded);
                DeregisterMessenger(_messenger);
                _messenger = value;

                // The hook gets the new value even when it is null, as happens during disposal.
                RegisterMessenger(value);

                _messenger?.Register<DataMessageArgs<IDataModel>>(DataModelMessageTypeDefines.DataModelAdded, HandleDataModelChanged);
                _messenger?.Register<DataMessageArgs<IDataModel>>(DataModelMessageTypeDefines.DataModelRemoved, HandleDataModelChanged);
                _messenger?.Register<DataModelLoadedMessageArgs>(DataModelMessageTypeDefines.DataModelLoaded, HandleDataModelLoaded);
            }
        }

        protected virtual void DeregisterMessenger(IMessenger messenger)
        {
        }

        protected virtual void RegisterMessenger(IMessenger messenger)
        {
        }

        #endregion

        private void HandleDataModelLoaded(object sender, DataModelLoadedMessageArgs args)
        {
            // Other kinds of load message leave the cached tree in place.
            if (!(args is FullDataModelLoadedMessageArgs))
            {
                return;
            }

            _signalGroupTreeCache = null;
        }

        private void HandleDataModelChanged(object sender, DataMessageArgs<IDataModel> args)
        {
            // Both added and removed data models invalidate the cached tree.
            _signalGroupTreeCache = null;
        }

        #region INeedDataModels Members

        /// <inheritdoc />
        public Func<IEnumerable<IDataModel>> DataModels { get; set; }

        #endregion

        #region INeedOnlineState Members

        /// <inheritdoc />
        public bool IsOnline { get; set; }

        #endregion

        #region INeedInitialization Members

        public void Initialize()
        {
            // Only sets the flag; no other setup happens here.
            IsInitialized = true;
        }

        /// <inheritdoc />
        public bool IsInitialized { get; private set; }

        #endregion

        /// <summary>
        /// Maximum amount of allowed signals
        /// </summary>
        public ushort MaxCount
        {
            get => _maxCount;
            set
            {
                if (value == _maxCount)
                {
                    return;
                }

                _maxCount = value;
                OnPropertyChanged(nameof(MaxCount));
                OnPropertyChanged(nameof(MaxAllowedSafetySignalCount));
                // Dependents are notified because the base MaxAllowedSafetySignalCount forwards
                // MaxCount and the error type depends on MaxCount being zero.
                OnPropertyChanged(nameof(TraceConfigurationManagerSignalErrorType));
            }
        }

        /// <summary>
        /// The wrapper reads the live list, so callers see later changes; code that mutates the
        /// list while iterating takes a ToList snapshot first.
        /// </summary>
        public IReadOnlyList<ITraceChannelRow> TraceChannelsList => _traceChannelsList.AsReadOnly();

        public TraceConfigurationManagerSignalErrorType TraceConfigurationManagerSignalErrorType
        {
            get
            {
                // With MaxCount zero no channel can be added or generated, since every id must be
                // below it.
                if (MaxCount == 0)
                {
                    return TraceConfigurationManagerSignalErrorType.MaxCountGreaterThanZero;
                }

                return TraceConfigurationManagerSignalErrorType.None;
            }
        }

        /// <summary>
        /// True when no rows are checked, because All is true on an empty sequence; unchecked rows
        /// without a signal do not count.
        /// </summary>
        public bool IsTraceSignalConfigurationValid => TraceChannelsList.Where(x => x.IsChecked).All(x => x.Signal != null);

        public bool AddOrUpdateTraceChannel(ITraceChannelRow newTraceChannelRow)
        {
            // A null row returns false, as does an id at or above the limit; for example, with
            // MaxCount 8 the id 8 is rejected and 7 is accepted.
            if (newTraceChannelRow != null && newTraceChannelRow.ChannelId < MaxCount)
            {
                // This method keeps channel ids unique, so at most one stored row matches.
                var entryToRemove = TraceChannelsList.SingleOrDefault(x => x.ChannelId == newTraceChannelRow.ChannelId);

                if (entryToRemove != null)
                {
                    // Unsubscribing before removal stops the replaced row from raising active-flag
                    // events.
                    entryToRemove.PropertyChanged -= TraceChannelRowApplyOnPropertyChanged;
                    _traceChannelsList.Remove(entryToRemove);
                }

                // The row is appended, so a replacement moves that channel id to the end of the
                // list; re-adding the same instance removes and unsubscribes it first, which
                // leaves a single subscription.
                _traceChannelsList.Add(newTraceChannelRow);
                newTraceChannelRow.PropertyChanged += TraceChannelRowApplyOnPropertyChanged;

                OnTraceChannelsListChanged();

                OnPropertyChanged(nameof(TraceChannelsList));
                OnPropertyChanged(nameof(IsTraceSignalConfigurationValid));

                return true;
            }

            return false;
        }

        private void OnTraceChannelsListActiveFlagsChanged()
        {
            if (_eventingDisabled)
            {
                return;
            }

            // Local subscribers are notified before the messenger broadcast.
            TraceChannelsListActiveFlagsChanged?.Invoke(this, EventArgs.Empty);
            Messenger?.Send(LogicModulesDataModelMessageTypeDefines.TraceChannelsListActiveFlagsChanged, this, new MessageArgs(LoggingLevel.Debug, "TraceChannelsListActiveFlagsChanged"));
        }

        private void OnTraceChannelsListChanged()
        {
            if (_eventingDisabled)
            {
                return;
            }

            TraceChannelsListChanged?.Invoke(this, EventArgs.Empty);
            Messenger?.Send(LogicModulesDataModelMessageTypeDefines.TraceChannelsListChanged, this, new MessageArgs(LoggingLevel.Debug, "TraceChannelsListChanged"));
        }

        private void TraceChannelRowApplyOnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs propertyChangedEventArgs)
        {
            // A null or empty property name means all properties changed, so it is treated as a
            // possible IsChecked change.
            if (string.IsNullOrEmpty(propertyChangedEventArgs.PropertyName) ||
                propertyChangedEventArgs.PropertyName == nameof(ITraceChannelRow.IsChecked))
            {
                OnTraceChannelsListActiveFlagsChanged();
            }
        }

        protected override void DisposeManaged()
        {
            // The Messenger setter removes every messenger subscription when given null.
            Messenger = null;
        }

        public bool RemoveTraceChannel(ITraceChannelRow traceChannelRowRemove)
        {
            if (traceChannelRowRemove == null)
            {
                return false;
            }

            // Rows are matched by ChannelId rather than by reference, so passing a different row
            // with the same id removes the stored one.
            var entryToRemove = _traceChannelsList.FirstOrDefault(x => Equals(x?.ChannelId, traceChannelRowRemove.ChannelId));

            if (entryToRemove != null)
            {
                entryToRemove.PropertyChanged -= TraceChannelRowApplyOnPropertyChanged;
                _traceChannelsList.Remove(entryToRemove);

                OnTraceChannelsListChanged();
                OnPropertyChanged(nameof(TraceChannelsList));
                OnPropertyChanged(nameof(IsTraceSignalConfigurationValid));

                return true;
            }

            return false;
        }

        /// <inheritdoc cref="ITraceConfigurationManager.CreateNewTraceChannel"/>
        public ITraceChannelRow CreateNewTraceChannel(uint? dataRowId = null)
        {
            // An explicit id is used as given; it is checked neither against MaxCount nor against
            // existing ids.
            if (!dataRowId.HasValue)
            {
                dataRowId = GetNextFreeDataRowId();
            }

            if (!dataRowId.HasValue)
            {
                // Null means every id from 0 to MaxCount - 1 is already taken.
                return null;
            }

            // The row starts checked with no signal and is not added to the list; adding it before
            // a signal is set makes IsTraceSignalConfigurationValid false.
            return CreateTraceChannelRow(dataRowId.Value, true, null, null);
        }

        protected virtual ITraceChannelRow CreateTraceChannelRow(uint dataRowId, bool isChecked, ISignal signal, IEnumerable<byte> selectedBitIndexes)
        {
            return new TraceChannelRow(dataRowId, isChecked, signal, selectedBitIndexes);
        }

        /// <summary>
        /// Returns the next free <see cref="ITraceChannelRow.ChannelId"/> in this manager.
        /// </summary>
        /// <returns>The next free id; null if none available.</returns>
        private uint? GetNextFreeDataRowId()
        {
            // Returns the lowest unused id; for example, used ids {0, 1, 3} give 2.
            var usedIds = _traceChannelsList.Select(x => x.ChannelId).ToList();

            for (uint i = 0; i < MaxCount; i++)
            {
                if (!usedIds.Contains(i))
                {
                    return i;
                }
            }

            return null;
        }

        public void DeleteAllTraceChannels()
        {
            // A snapshot is needed because each RemoveTraceChannel call changes the list being
            // enumerated; each removal raises its own notifications unless suspended.
            var signalsToDelete = TraceChannelsList.ToList();
            foreach (var signal in signalsToDelete)
            {
                RemoveTraceChannel(signal);
            }
        }

        /// <summary>
        /// Suspends the sending of Notify calls for the exposed properties, allowing a batch change of
        /// settings without sending lots of notifications. Once <see cref="ResumeNotifications"/> is
        /// called all notifications are sent.
        /// </summary>
        public void SuspendNotifications()
        {
            _eventingDisabled = true;
        }

        public void ResumeNotifications()
        {
            // Resuming without an earlier suspend does nothing and sends no notifications.
            if (!_eventingDisabled)
            {
                return;
            }

            _eventingDisabled = false;
            OnTraceChannelsListChanged();
            OnTraceChannelsListActiveFlagsChanged();
            // An empty property name tells listeners that all properties may have changed.
            OnPropertyChanged(string.Empty);
        }

        public virtual IEnumerable<ISignalGroupTreeEntry> GetSignalGroupTree()
        {
            if (_signalGroupTreeCache != null)
            {
                // The cached tree is reused until a messenger message clears it; replacing the
                // DataModels delegate alone does not clear it.
                return _signalGroupTreeCache;
            }

            var dataModelList = DataModels?.Invoke()?.ToList();

            if (dataModelList == null)
            {
                // Null is returned when there is no delegate or it yields null, and it is not
                // cached, so the next call tries again.
                return null;
            }

            var signalDataModelGroup = new List<ISignalGroupTreeEntry>();

            foreach (var dataModel in dataModelList)
            {
                // Parameters are grouped by component address, and each group becomes one tree
                // node named after that address's path.
                var parameterList = dataModel?.GetParameters(true)?.ToLookup(x => x.ComponentAddress);

                if (parameterList != null)
                {
                    var groupList = new List<ISignalGroupTreeEntry>();
                    var allSignals = new List<ISignal>();

                    foreach (var group in parameterList)
                    {
                        var groupName = group.Key.GetPath().Value;

                        // With more than one data model, group names get a prefix taken from the
                        // first five characters of the data model id so that groups from different
                        // models stay apart.
                        if (dataModelList.Count > 1)
                        {
                            groupName = $"/DM{dataModel.DataModelId.ToString().Substring(0, 5)}...{groupName}";
                        }

                        // Each parameter is wrapped with its data model and the group name it is
                        // listed under.
                        var groupSignals = group.Select(x => new ParameterSignal(dataModel, x, groupName)).ToList();

                        allSignals.AddRange(groupSignals);
                        groupList.Add(new SignalGroupTreeEntry(groupName, new SignalGroupList(false, groupSignals), null));
                    }

                    // Each data model gets a root entry that holds all of its signals, with its
                    // group entries as children.
                    signalDataModelGroup.Add(new SignalGroupTreeEntry($"DM{dataModel.DataModelId.ToString().Substring(0, 5)}...", new SignalGroupList(true, allSignals), groupList));
                }
            }

            if (signalDataModelGroup.Count == 1)
            {
                // With a single root entry, that level is dropped and its group entries are
                // returned directly.
                _signalGroupTreeCache = signalDataModelGroup.First().Children;
                return signalDataModelGroup.First().Children;
            }

            // An empty data model list yields an empty, non-null tree, which is cached like any
            // other result.
            _signalGroupTreeCache = signalDataModelGroup;

            return signalDataModelGroup;
        }
    }
}
