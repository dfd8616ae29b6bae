/*
 * Keeps a capped list of watched value signals, resolved against a cached tree of signal groups
 * built from the data models the DataModels delegate returns. Add, remove, reset and Initialize
 * all pass through UpdateWatchedSignals. When the set differs, that method has subclasses
 * deregister the old urgent update set and register the new one, then raises
 * WatchListParametersChanged and sends WatchListSignalsChanged. Messenger handlers for data model
 * added, removed and loaded messages drop the cached tree and remap the selection onto the rebuilt
 * one. Role changes filter out parameters the new role cannot read. If Initialize runs before any
 * tree exists, a flag defers loading the defaults to the next added or loaded data model.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.Interfaces;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.Interfaces;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.Modules.Extensions;
using Zallevia.Commissioning.DataModel.Modules.Interfaces;
using Zallevia.Commissioning.DataModel.Modules.Interfaces.Signals;
using Zallevia.Commissioning.DataModel.Modules.Interfaces.WatchList;
using Zallevia.Commissioning.DataModel.Modules.Signals;
using Zallevia.Commissioning.DataModel.Parameters.Parameter;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.RoleDefinition;

namespace Zallevia.Commissioning.DataModel.Modules.WatchList
{
    /// <summary>
    /// Subclasses supply the urgent update registration, the default (data model, address) pairs
    /// and BitFormatValuesAddresses; the base class owns the selection and the tree cache.
    /// </summary>
    public abstract class WatchListManager : DisposableBase, IWatchListManager
    {
        private IMessenger _messenger;

        /// <summary>
        /// Null until the first update, and set to null whenever UpdateWatchedSignals receives
        /// null; once set it holds no null entries and at most MaxWatchListParametersCount signals.
        /// </summary>
        private List<IValueSignal> _selectedSignals;
        /// <summary>
        /// Set by Initialize when no tree could be built; cleared only after an added or loaded
        /// data model yields a non-null default list.
        /// </summary>
        private bool _notDefaultSignalsLoadedYet;
        /// <summary>
        /// A null value means the tree is rebuilt on the next call; each data model added, removed
        /// or loaded message resets it.
        /// </summary>
        private IEnumerable<ISignalGroupTreeEntry> _signalGroupTreeCache;

        /// <inheritdoc />
        public event EventHandler WatchListParametersChanged;

        /// <summary>
        /// Creates new instance of WatchListManager
        /// </summary>
        /// <param name="maxWatchlistParametersCount"></param>
        protected WatchListManager(uint maxWatchlistParametersCount = 30)
        {
            // With the default argument, at most 30 signals are kept.
            MaxWatchListParametersCount = maxWatchlistParametersCount;
        }

        /// <summary>
        /// Messenger for internal communication
        /// </summary>
        public IMessenger Messenger
        {
            get => _messenger;
            set
            {
                // The subclass hook still sees the old messenger before the base handlers are
                // removed; on registration the base handlers come first and the hook last, so a
                // null old or new messenger is a no-op for the base handlers.
                DeregisterMessenger(_messenger);
                _messenger?.Deregister<DataMessageArgs<IDataModel>>(DataModelMessageTypeDefines.DataModelAdded, HandleDataModelAdded);
                _messenger?.Deregister<DataMessageArgs<IDataModel>>(DataModelMessageTypeDefines.DataModelRemoved, HandleDataModelRemoved);
                _messenger?.Deregister<DataModelLoadedMessageArgs>(DataModelMessageTypeDefines.DataModelLoaded, HandleDataModelLoaded);
                _messenger?.Deregister<DataMessageArgs<IRoleDefinition>>(DataModelMessageTypeDefines.ActiveRoleChanged, HandleActiveRoleChanged);

                _messenger = value;

                _messenger?.Register<DataMessageArgs<IRoleDefinition>>(DataModelMessageTypeDefines.ActiveRoleChanged, HandleActiveRoleChanged);
                _messenger?.Register<DataModelLoadedMessageArgs>(DataModelMessageTypeDefines.DataModelLoaded, HandleDataModelLoaded);
                _messenger?.Register<DataMessageArgs<IDataModel>>(DataModelMessageTypeDefines.DataModelRemoved, HandleDataModelRemoved);
                _messenger?.Register<DataMessageArgs<IDataModel>>(DataModelMessageTypeDefines.DataModelAdded, HandleDataModelAdded);
                RegisterMessenger(_messenger);
            }
        }

        /// <summary>
        /// This method can be overridden, to register to additional messages from the messenger.
        /// The messenger overridden in this call, won't contain any messages yet.
        /// To make use of any messages, Messenger has to be set
        /// </summary>
        /// <param name="messenger"></param>
        protected virtual void RegisterMessenger(IMessenger messenger)
        {

        }

        /// <summary>
        /// This method can be overridden, to deregister from messages from the messenger.
        /// The messenger overridden in this call, won't contain the correct messages anymore.
        /// To make use of any messages, Messenger has to be set to the new messenger
        /// </summary>
        /// <param name="messenger"></param>
        protected virtual void DeregisterMessenger(IMessenger messenger)
        {

        }

        /// <inheritdoc />
        public uint MaxWatchListParametersCount { get; }

        /// <inheritdoc />
        public bool IsMaxReached => SelectedSignals?.Count >= MaxWatchListParametersCount;

        /// <inheritdoc />
        public void UpdateWatchedSignals(IEnumerable<IValueSignal> signals)
        {
            // A copy is taken so the comparison below is unaffected by the reassignment further
            // down.
            var oldList = _selectedSignals?.ToList() as IEnumerable<IValueSignal>;
            var temporaryNewList = signals?.ToList();

            var equal = false;
            if (oldList != null)
            {
                // Both lists are ordered by Address before comparing, so order alone never counts
                // as a change: old [A, B] and new [B, A] give equal = true and the urgent set is
                // left as it is. On the first call oldList is null, so equal stays false.
                equal = temporaryNewList != null && oldList.OrderBy(x => x.Address).SequenceEqual(temporaryNewList.OrderBy(x => x?.Address));
            }

            if (!equal)
            {
                DeregisterUrgentUpdateSet();
            }

            // Truncation happens before nulls are removed, so nulls count against the cap: with a
            // cap of 30, 45 inputs keep the first 30, and if one of those is null only 29 remain.
            _selectedSignals = temporaryNewList?.
                GetRange(0, temporaryNewList.Count >= MaxWatchListParametersCount
                    ? (int)MaxWatchListParametersCount
                    : temporaryNewList.Count);

            _selectedSignals = _selectedSignals?.Where(x => x != null).ToList();

            // An empty or null new selection leaves the urgent set deregistered and registers
            // nothing.
            if (!equal && _selectedSignals != null && _selectedSignals.Any())
            {
                RegisterUrgentUpdateSet(_selectedSignals);
            }

            // The event and message are raised even when the set was equal, for example after a
            // reorder.
            WatchListParametersChanged?.Invoke(this, EventArgs.Empty);
            Messenger?.Send(LogicModulesDataModelMessageTypeDefines.WatchListSignalsChanged, this,
                new MessageArgs(LoggingLevel.Standard, "Parameters changed"));
        }

        /// <summary>
        /// Deregister the currently saved urgent read list of the LC-Module
        /// </summary>
        protected abstract void DeregisterUrgentUpdateSet();

        /// <summary>
        /// Register new list as urgent read list in the LC-module
        /// </summary>
        /// <param name="valueSignals"></param>
        protected abstract void RegisterUrgentUpdateSet(IEnumerable<IValueSignal> valueSignals);

        /// <inheritdoc />
        public IReadOnlyCollection<IValueSignal> SelectedSignals => _selectedSignals?.ToList();

        /// <inheritdoc />
        public bool IsInitialized { get; private set; }

        /// <summary>
        /// Initializes this instance
        /// </summary>
        public void Initialize()
        {
            // Repeated calls do nothing, even if the defaults are still pending.
            if (IsInitialized)
            {
                return;
            }

            var parameterIds = GetDefaultWatchListSignals();

            // Null means no tree was available; an empty list means the tree existed but no
            // defaults resolved, and that does not defer loading.
            if (parameterIds == null)
            {
                _notDefaultSignalsLoadedYet = true;
            }

            UpdateWatchedSignals(parameterIds);

            // Marked initialized even while defaults are deferred to a later data model message.
            IsInitialized = true;
        }

        /// <summary>
        /// Returns the default signals of the watch list
        /// </summary>
        /// <returns></returns>
        private IReadOnlyList<IValueSignal> GetDefaultWatchListSignals()
        {
            // Null is returned for a missing or empty tree, so callers can tell "cannot resolve
            // yet" from "nothing resolved".
            var tree = GetSignalGroupTree()?.ToList();
            if (tree == null || !tree.Any())
            {
                return null;
            }

            var parameters = new List<IValueSignal>();
            if (DefaultWatchListParameterAddresses == null)
            {
                return parameters;
            }

            foreach (var (firstDataModel, address) in DefaultWatchListParameterAddresses)
            {
                // Entries whose found item is missing or not an IValueSignal are skipped; the
                // remaining defaults keep their declared order.
                var signal = tree
                    .FindSignal(firstDataModel, address)
                    .Item2 as IValueSignal;

                if (signal != null)
                {
                    parameters.Add(signal);
                }
            }

            return parameters;
        }

        /// <summary>
        /// BitFormatValues could be calculated with this address list
        /// </summary>
        public abstract IEnumerable<IAddress> BitFormatValuesAddresses { get; }

        /// <inheritdoc />
        public void SuspendNotifications()
        {

        }

        /// <inheritdoc />
        public void ResumeNotifications()
        {

        }

        /// <inheritdoc />
        public void AddWatchedParameter(IValueSignal signal)
        {
            // A duplicate by default equality, or any add at the cap, is silently ignored; a null
            // signal passes through but is dropped by the filter in UpdateWatchedSignals.
            if (IsMaxReached || _selectedSignals?.Contains(signal) == true)
            {
                return;
            }

            var list = _selectedSignals?.ToList() ?? new List<IValueSignal>();
            list.Add(signal);

            UpdateWatchedSignals(list);
        }

        /// <inheritdoc />
        public void RemoveWatchedParameter(IValueSignal signal)
        {
            var casted = signal;

            // Does nothing when no selection exists yet or the signal is not in it; otherwise only
            // the first equal entry is removed.
            if (_selectedSignals?.Contains(casted) != true)
            {
                return;
            }

            var list = _selectedSignals.ToList();
            list.Remove(casted);

            UpdateWatchedSignals(list);
        }
        /// <summary>
        /// The selection holds no nulls, so a null argument yields false, as does a null selection.
        /// </summary>
        public bool Contains(IValueSignal signal) => SelectedSignals?.FirstOrDefault(x => Equals(x, signal)) != null;

        /// <summary>
        /// Matches by data model and address rather than by instance, so it still finds a signal
        /// after the tree has been rebuilt with new signal objects.
        /// </summary>
        public bool Contains(IDataModel dataModel, IAddress address) =>
            SelectedSignals?.FirstOrDefault(x => Equals(x.DataModel, dataModel) && Equals(x.Address, address)) != null;

        /// <inheritdoc />
        public Func<IEnumerable<IDataModel>> DataModels { get; set; }

        /// <summary>
        /// Parameters of each data model are grouped by ComponentAddress, and each group becomes a
        /// child entry named by its path. With more than one data model the name is prefixed, e.g.
        /// a group at "/Drive" in a model whose id string starts with "abcde" becomes
        /// "/DMabcde.../Drive"; the id string needs at least five characters for Substring.
        /// </summary>
        public virtual IEnumerable<ISignalGroupTreeEntry> GetSignalGroupTree()
        {
            if (_signalGroupTreeCache != null)
            {
                return _signalGroupTreeCache;
            }

            // The null result is not cached, so the next call tries again once the delegate
            // returns data models.
            var dataModels = DataModels?.Invoke()?.ToList();
            if (dataModels == null)
            {
                return null;
            }

            var signalGroupTreeEntries = new List<ISignalGroupTreeEntry>();
            foreach (var dataModel in dataModels)
            {
                // A null data model or a null parameter set is skipped without adding an entry.
                var dataModelGroups = dataModel
                    ?.GetParameters(true)
                    ?.ToLookup(x => x.ComponentAddress);

                if (dataModelGroups != null)
                {
                    var dataModelTree = new List<ISignalGroupTreeEntry>();
                    var dataModelSignals = new List<ISignal>();
                    foreach (var group in dataModelGroups)
                    {
                        var groupName = group.Key.GetPath().Value;
                        if (dataModels.Count > 1)
                        {
                            groupName = "/DM" + dataModel.DataModelId.ToString().Substring(0, 5) + "..." + groupName;
                        }

                        var groupSignals = group
                            .Select(x => new ParameterSignal(dataModel, x, groupName))
                            .ToList();

                        dataModelSignals.AddRange(groupSignals);

                        dataModelTree.Add(new SignalGroupTreeEntry(groupName, new SignalGroupList(false, groupSignals), null));
                    }

                    signalGroupTreeEntries.Add(new SignalGroupTreeEntry("DM" + dataModel.DataModelId.ToString().Substring(0, 5) + "...", new SignalGroupList(true, dataModelSignals), dataModelTree));
                }
            }

            // With exactly one model its group entries are returned directly, without the model
            // level. With zero models the empty list is cached, and UpdateSignals then logs it as
            // empty.
            if (signalGroupTreeEntries.Count == 1)
            {
                _signalGroupTreeCache = signalGroupTreeEntries.First().Children;
                return signalGroupTreeEntries.First().Children;
            }

            _signalGroupTreeCache = signalGroupTreeEntries;
            return signalGroupTreeEntries;
        }

        /// <inheritdoc />
        public void ResetWatchedParametersToDefault()
        {
            // If no tree can be built, this passes null and the selection becomes null; the
            // deferred-defaults flag is not touched.
            UpdateWatchedSignals(GetDefaultWatchListSignals());
        }

        private void HandleDataModelAdded(object sender, DataMessageArgs<IDataModel> args)
        {
            // Messages for data models that DataModels does not return are ignored.
            if (DataModels?.Invoke()?.Contains(args.Data) != true)
            {
                return;
            }

            // The cache is cleared first so the defaults below resolve against the tree that
            // includes the new model.
            _signalGroupTreeCache = null;
            if (_notDefaultSignalsLoadedYet)
            {
                var list = GetDefaultWatchListSignals();
                // Listeners are notified here and again by UpdateSignals.
                UpdateWatchedSignals(list);

                if (list != null)
                {
                    _notDefaultSignalsLoadedYet = false;
                }
            }
            UpdateSignals();
        }

        private void HandleDataModelRemoved(object sender, DataMessageArgs<IDataModel> args)
        {
            // No membership check is made here, so any removal rebuilds the tree and remaps the
            // selection.
            _signalGroupTreeCache = null;
            UpdateSignals();
        }

        private void HandleDataModelLoaded(object sender, DataModelLoadedMessageArgs args)
        {
            // Unlike the added handler, membership is checked on the sender, not on the message
            // data.
            if (DataModels?.Invoke()?.Contains(sender) != true)
            {
                return;
            }
            
            _signalGroupTreeCache = null;
            if (_notDefaultSignalsLoadedYet)
            {
                var list = GetDefaultWatchListSignals();
                UpdateWatchedSignals(list);

                if (list != null)
                {
                    _notDefaultSignalsLoadedYet = false;
                }
            }
            UpdateSignals();
        }

        /// <summary>
        /// Replaces each selected signal with the matching signal from the current tree and drops
        /// those no longer found. It writes the field directly, so the urgent update set is not
        /// re-registered here.
        /// </summary>
        private void UpdateSignals()
        {
            PreHandleDataModelLoadedSpecific();

            var signalGroupTreeEntries = GetSignalGroupTree()?.ToList();

            if (signalGroupTreeEntries != null && signalGroupTreeEntries.Any())
            {
                // The hard cast throws InvalidCastException if a found signal is not an
                // IValueSignal.
                _selectedSignals = _selectedSignals
                    ?.Select(x =>
                        (IValueSignal)signalGroupTreeEntries
                            .FindSignal(x.DataModel, x.Address)
                            .Item2)
                    .Where(x => x != null)
                    .ToList();
            }
            else if (signalGroupTreeEntries != null)
            {
                // An empty or missing tree clears the selection and logs an error; neither case
                // keeps the old signals.
                _selectedSignals = new List<IValueSignal>();
                Messenger?.Logger?.Error($"{nameof(GetSignalGroupTree)}() returned an empty list");
            }
            else
            {
                _selectedSignals = new List<IValueSignal>();
                Messenger?.Logger?.Error($"{nameof(GetSignalGroupTree)}() returned null");
            }

            PostHandleDataModelLoadedSpecific();

            WatchListParametersChanged?.Invoke(this, EventArgs.Empty);
            Messenger?.Send(LogicModulesDataModelMessageTypeDefines.WatchListSignalsChanged, this,
                new MessageArgs(LoggingLevel.Standard, "Parameters changed"));
        }

        /// <summary>
        /// Called before the remap in UpdateSignals; the Post hook runs after it and before
        /// listeners are notified.
        /// </summary>
        protected virtual void PreHandleDataModelLoadedSpecific() { }

        protected virtual void PostHandleDataModelLoadedSpecific() { }

        /// <summary>
        /// Defines the default parameters for the watchlist
        /// </summary>
        protected abstract IEnumerable<(IDataModel, IAddress)> DefaultWatchListParameterAddresses { get; }

        /// <summary>
        /// Only messages whose sender is one of the current data models are handled.
        /// </summary>
        private void HandleActiveRoleChanged(object sender, DataMessageArgs<IRoleDefinition> obj)
        {
            if (DataModels?.Invoke()?.Contains(sender) != true)
            {
                return;
            }

            var currentValueParameters = _selectedSignals
?.Where(x =>
{
    if (x == null)
    {
        return false;
    }

    // Signals that are not ParameterSignal are always kept; a parameter stays only if one of its
    // read roles equals the new role.
    return !(x is ParameterSignal parameterSignal) || parameterSignal.Parameter.GetReadRoles().Any(y => Equals(y, obj.Data));
})
                .ToList();

            var filteredList = currentValueParameters;

            // The filter only removes entries, so an equal count means the content is unchanged.
            // The urgent update set is not touched, and listeners are notified in either case.
            if (_selectedSignals?.Count != filteredList?.Count)
            {
                _selectedSignals = filteredList;
            }

            WatchListParametersChanged?.Invoke(this, EventArgs.Empty);

            Messenger?.Send(LogicModulesDataModelMessageTypeDefines.WatchListSignalsChanged, this,
                new MessageArgs(LoggingLevel.Standard, "Parameters changed"));
        }
        
        /// <inheritdoc />
        public Func<IDataModelManager> DataModelManager { get; set; }
    }
}
