using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.EventArgs;
using Zallevia.Commissioning.DataModel.Modules.Interfaces;
using Zallevia.Commissioning.DataModel.Modules.Interfaces.TraceConfiguration;
using Zallevia.Commissioning.DataModel.Modules.Interfaces.TraceConfigurationProfiles;
using Zallevia.Commissioning.DataModel.Modules.Interfaces.TraceConfigurationProfiles.CustomEventArgs;
using Zallevia.Commissioning.DataModel.Modules.Interfaces.TraceConfigurationProfiles.MessageArgs;
using Zallevia.Commissioning.DataModel.Modules.Interfaces.TraceConfigurationProfiles.Profiles;
using Zallevia.Commissioning.DataModel.Modules.TraceConfiguration;
using Zallevia.Commissioning.DataModel.Modules.TraceConfigurationProfiles.Profiles;
using Zallevia.Commissioning.Common.Interfaces;
using Zallevia.Commissioning.Common.Interfaces.Messenger;

namespace Zallevia.Commissioning.DataModel.Modules.TraceConfigurationProfiles
{
    /// <summary>
    /// Keeps the built-in and instance profiles and marks each one as equal or not to the active
    /// trace configuration. The events, the messenger messages and PropertyChanged can be held back
    /// with SuspendNotifications and sent later by ResumeNotifications.
    /// </summary>
    public class SimpleTraceConfigurationProfilesManager : ObservableBase, ITraceConfigurationProfilesManager
    {
        private bool _isInitialized;
        private IMessenger _messenger;
        private Func<ITraceConfigurationManager> _traceConfigurationManager;
        private TraceChannelRowProfileComparer _traceChannelRowProfileComparer;
        private bool _traceConfigurationHasConfiguredTraceChannels;
        private ITraceConfigurationManager _traceConfigurationManagerInstance;
        private bool _hasSuspendNotifications;
        private bool _traceConfigurationHasConfiguredTraceChannelsChangedNotSend;
        private bool _traceConfigurationProfilesChangedNotSend;
        private bool _predefinedTraceConfigurationProfilesChangedNotSend;
        private bool _propertyChangedNotSend;
        private List<IPredefinedTraceConfigurationProfile> _predefinedTemplates;

        /// <summary>
        /// The comparer is created lazily once. Derived classes can override this to change how
        /// rows are matched to active channels.
        /// </summary>
        protected virtual IEqualityComparer<ITraceChannelRowProfile> TraceChannelRowProfileComparer =>
            _traceChannelRowProfileComparer ?? (_traceChannelRowProfileComparer = new TraceChannelRowProfileComparer());

        /// <summary>
        ///     Event that gets fired when the TraceConfigurationProfile 
        ///     have been changed.
        /// </summary>
        public event EventHandler<TraceConfigurationProfilesChangedEventArgs> TraceConfigurationProfilesChanged;

        /// <summary>
        /// Propagates notifications that the<see cref="ITraceChannelRow.IsChecked"/> property has changed 
        /// during the configuration (<see cref="ITraceConfigurationManager.StartConfiguration"/>, 
        /// <see cref="ITraceConfigurationManager.AddOrUpdateTraceChannel"/>, <see cref="ITraceConfigurationManager.RemoveTraceChannel"/>
        /// <see cref="ITraceConfigurationManager.StopConfiguration"/> ) of the trace channels.<br />
        /// The <see cref="DataEventArgs.Data" /> is <see langword="true" /> if at least one trace channel is 
        /// configured, otherwise <see langword="false" />.
        /// </summary>
        public event EventHandler<DataEventArgs<bool>> TraceConfigurationHasConfiguredTraceChannelsChanged;

        /// <summary>
        /// Gets a list of instance-based predefined templates that are visible in the commissioning manager. 
        /// </summary>
        private IList<IInstanceTraceConfigurationProfile> InstanceTemplates { get; } = new List<IInstanceTraceConfigurationProfile>();

        /// <summary>
        /// The plugin name is stored and used as the source of every instance profile this manager
        /// creates.
        /// </summary>
        public SimpleTraceConfigurationProfilesManager(string pluginName)
        {
            PluginName = pluginName;
        }

        /// <summary>
        /// Gets a list of predefined templates overwritten by <see cref="CreatePredefinedTemplates"/>.
        /// </summary>
        protected IEnumerable<IPredefinedTraceConfigurationProfile> PredefinedTemplates
        {
            get
            {
                // A null result is not cached. CreatePredefinedTemplates is then called again on
                // every read.
                if (_predefinedTemplates != null) return _predefinedTemplates;
                // The field must be assigned before the update below. The update reads
                // TraceConfigurationProfiles, which reads this property again, and the cached
                // field stops the recursion.
                _predefinedTemplates = CreatePredefinedTemplates()?.ToList();
                if (_predefinedTemplates != null)
                {
                    UpdateTraceConfigurationProfileEqualStates();
                }

                return _predefinedTemplates;
            }
        }

        /// <summary>
        /// Gets inheritor defined predefined templates visible in the commissioning manager. 
        /// The collection can contain <see langword="null" /> as items which indicates 
        /// that between to normal items in the commissioning manager there must be a separator.
        /// The property <see cref="PredefinedTemplates"/> manages calling this function and setting the
        /// variable <see cref="_predefinedTemplates"/> as a cache.
        /// </summary>
        /// <returns>List of inheritor defined predefined tamplates.</returns>
        protected virtual IEnumerable<IPredefinedTraceConfigurationProfile> CreatePredefinedTemplates() => null;

        /// <summary>
        /// Gets the name of the plugin the messages are send from.
        /// </summary>
        protected string PluginName { get; }

        /// <summary>
        /// Gets a value indicating if the TraceConfigurationManager is configured.
        /// </summary>
        public bool TraceConfigurationHasConfiguredTraceChannels
        {
            get => _traceConfigurationHasConfiguredTraceChannels;
            private set
            {
                // An unchanged value raises neither PropertyChanged nor the event.
                if (value == _traceConfigurationHasConfiguredTraceChannels) return;
                _traceConfigurationHasConfiguredTraceChannels = value;
                OnPropertyChanged();
                SendTraceConfigurationHasConfiguredTraceChannelsChanged();
            }
        }

        private void SendTraceConfigurationHasConfiguredTraceChannelsChanged()
        {
            // While suspended, only a pending flag is kept. The event later reports the state at
            // resume time.
            if (_hasSuspendNotifications)
            {
                _traceConfigurationHasConfiguredTraceChannelsChangedNotSend = true;
                return;
            }

            TraceConfigurationHasConfiguredTraceChannelsChanged?.Invoke(this, 
                new DataEventArgs<bool>(TraceConfigurationHasConfiguredTraceChannels));
        }

        /// <summary>
        /// Gets a list of all <see cref="ITraceConfigurationProfile"/> which are provided
        /// by this manager. This may be all instance based and global predefined
        /// trace configurations and all instance based trace configuration profiles.
        /// </summary>
        public IEnumerable<ITraceConfigurationProfile> TraceConfigurationProfiles
        {
            get
            {
                // A new list is built on each read, with predefined templates first and then
                // instance profiles. It may contain null separators from
                // CreatePredefinedTemplates.
                List<ITraceConfigurationProfile> returnList = new List<ITraceConfigurationProfile>();
                if (PredefinedTemplates != null)
                {
                    returnList.AddRange(PredefinedTemplates);
                }
                returnList.AddRange(InstanceTemplates);

                return returnList;
            }
        }

        /// <inheritdoc/>
        public IMessenger Messenger
        {
            get => _messenger;
            set
            {
                // The old messenger is deregistered before the new one is registered, so derived
                // classes never stay registered on two at once.
                if(Equals(value, _messenger)) return;
                if (_messenger != null)
                {
                    DeregisterMessenger(_messenger);
                }

                _messenger = value;
                if (_messenger != null)
                {
                    RegisterMessenger(_messenger);
                }
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Derived classes register here for the <see cref="IMessenger"/> events.
        /// </summary>
        protected virtual void RegisterMessenger(IMessenger messenger) { }
        /// <summary>
        /// Derived classes deregister here from the <see cref="IMessenger"/> events.
        /// </summary>
        protected virtual void DeregisterMessenger(IMessenger messenger) { }

        /// <summary>
        /// Gets a value indicating if the manager is initialized.
        /// </summary>
        public bool IsInitialized
        {
            get => _isInitialized;
            private set
            {
                if (value == _isInitialized) return;
                _isInitialized = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Initializes the manager. Must be called exactly one time.
        /// </summary>
        public void Initialize()
        {
            // If the messenger or the manager is missing, Initialize returns without marking the
            // manager initialized, so a later call can try again. The Func is invoked on every
            // such attempt.
            if(IsInitialized) return;

            var tracemgr = TraceConfigurationManager?.Invoke();

            // The messenger is required even though the manager itself is resolved through the
            // Func.
            if (Messenger == null || tracemgr == null) return;
            // Setting the instance subscribes its events and computes the initial flag and equal
            // states before AdditionalInitialize runs.
            TraceConfigurationManagerInstance = tracemgr;
            AdditionalInitialize();
            IsInitialized = true;
        }

        /// <summary>
        /// Inheritors use this function to do some initialization.
        /// This function is called when the function <see cref="Initialize" />
        /// is called.
        /// </summary>
        protected virtual void AdditionalInitialize() { }

        /// <inheritdoc/>
        public void SuspendNotifications()
        {
            _hasSuspendNotifications = true;
        }

        /// <inheritdoc/>
        public void ResumeNotifications()
        {
            // There is no nesting count. One resume ends any number of earlier suspends.
            if(!_hasSuspendNotifications) return;
            _hasSuspendNotifications = false;

            if(_traceConfigurationHasConfiguredTraceChannelsChangedNotSend)
            {
                // The value sent is the current one, not the value at the time of the suspended
                // change. It may equal the value from before the suspend.
                SendTraceConfigurationHasConfiguredTraceChannelsChanged();
                _traceConfigurationHasConfiguredTraceChannelsChangedNotSend = false;
            }

            // A pending general change is sent with null added and removed lists. It also stands
            // in for a pending predefined change, so that flag is cleared without a separate send.
            // In that case the predefined cache is reset here before the send.
            if (_traceConfigurationProfilesChangedNotSend)
            {
                if (_predefinedTraceConfigurationProfilesChangedNotSend)
                {
                    _predefinedTemplates = null;
                }
                SendTraceConfigurationProfilesChanged(null, null);
                _traceConfigurationProfilesChangedNotSend = false;
                _predefinedTraceConfigurationProfilesChangedNotSend = false;
            }
            else 
            if (_predefinedTraceConfigurationProfilesChangedNotSend)
            {
                SendPredefinedTraceConfigurationProfilesChanged();
                _predefinedTraceConfigurationProfilesChangedNotSend = false;
            }
            
            if(_propertyChangedNotSend)
            {
                // An empty property name tells listeners that all properties may have changed. The
                // names of the held-back notifications are not recorded.
                OnPropertyChanged(string.Empty);
                _propertyChangedNotSend = false;
            }
        }

        /// <summary>
        /// Add an instance specific trace configuration profile to the store of defined trace configuration profiles.
        /// </summary>
        /// <param name="traceConfigurationProfile">trace configuration profile to add.</param>
        /// <returns><see langword="true"/>, if adding the trace configuration profile was successful, otherwise <see langword="false"/>.</returns>
        public bool AddTraceConfigurationProfile(ITraceConfigurationProfile traceConfigurationProfile)
        {
            if (traceConfigurationProfile == null) return false;
            // Only Instance and Global types are handled. Any other type returns false.
            switch (traceConfigurationProfile.Type)
            {
                case TraceConfigurationProfileType.Instance:
                    return AddInstanceTraceConfigurationProfile(traceConfigurationProfile);

                case TraceConfigurationProfileType.Global:
                    return AddGlobalTraceConfigurationProfile(traceConfigurationProfile);
                default:
                    return false;
            }
        }

        private bool AddGlobalTraceConfigurationProfile(ITraceConfigurationProfile traceConfigurationProfile)
        {
            if (!(traceConfigurationProfile is IGlobalTraceConfigurationProfile))
            {
                return false;
            }
            CheckTraceConfigurationProfileIsValid(traceConfigurationProfile);

            return false;
        }

        private bool AddInstanceTraceConfigurationProfile(ITraceConfigurationProfile traceConfigurationProfile)
        {
            if (!(traceConfigurationProfile is IInstanceTraceConfigurationProfile instanceTraceConfigurationProfile))
            {
                return false;
            }

            if (!CheckTraceConfigurationProfileIsValid(traceConfigurationProfile))
            {
                return false;
            }

            // Contains uses the list's default equality for the profile. Adding the same profile
            // twice returns false and raises no event.
            if (InstanceTemplates.Contains(instanceTraceConfigurationProfile)) return false;
            InstanceTemplates.Add(instanceTraceConfigurationProfile);

            // The added profile is reported on its own. Listeners receive a one-item added list
            // and a null removed list.
            SendTraceConfigurationProfilesChanged(new List<ITraceConfigurationProfile>{traceConfigurationProfile}, null);

            return true;
        }

        private void SendTraceConfigurationProfilesChanged(IReadOnlyCollection<ITraceConfigurationProfile> addedTraceConfigurationProfiles, 
            IReadOnlyCollection<ITraceConfigurationProfile> removedTraceConfigurationProfiles)
        {
            // While suspended, the added and removed lists are dropped. The later send carries
            // null for both.
            if (_hasSuspendNotifications)
            {
                _traceConfigurationProfilesChangedNotSend = true;
                return;
            }

            // Local event handlers run before the messenger message is sent.
            TraceConfigurationProfilesChanged?.Invoke(this, 
                new TraceConfigurationProfilesChangedEventArgs(addedTraceConfigurationProfiles, removedTraceConfigurationProfiles));
            Messenger?.Send(LogicModulesDataModelMessageTypeDefines.TraceConfigurationProfilesChanged, this,
                new TraceConfigurationProfilesChangedMessageArgs(addedTraceConfigurationProfiles, removedTraceConfigurationProfiles,LoggingLevel.Debug,"TraceConfigurationProfilesChanged"));
        }

        private void SendPredefinedTraceConfigurationProfilesChanged()
        {
            if (_hasSuspendNotifications)
            {
                _predefinedTraceConfigurationProfilesChangedNotSend = true;
                return;
            }

            // Clearing the cache makes the next read rebuild the templates and recompute their
            // equal states.
            _predefinedTemplates = null;
            TraceConfigurationProfilesChanged?.Invoke(this, new PredefinedTraceConfigurationProfilesChangedEventArgs());
            Messenger?.Send<TraceConfigurationProfilesChangedMessageArgs>(LogicModulesDataModelMessageTypeDefines.TraceConfigurationProfilesChanged, this,
                new PredefinedTraceConfigurationProfilesChangedMessageArgs( LoggingLevel.Debug, "TraceConfigurationProfilesChanged"));
        }

        /// <summary>
        /// Checks if the given <see cref="ITraceConfigurationProfile"/> is valid. At the moment
        /// it is only checked if the collection is not <see langword="null" /> and not empty.
        /// </summary>
        /// <param name="traceConfigurationProfile">Trace configuration profiles to check.</param>
        /// <returns>
        /// <see langword="true"/> if the given trace configuration profile is valid. <br />
        /// <see langword="false"/> if the given trace configuration profile is not valid.
        /// </returns>
        protected virtual bool CheckTraceConfigurationProfileIsValid(ITraceConfigurationProfile traceConfigurationProfile)
        {
            // A profile is valid only with at least one row, and every row must have a DataModel
            // and an AddressString. A null profile, a null row list or an empty row list fails.
            var tracelist = traceConfigurationProfile?.TraceChannelRowProfiles?.ToList();
            if(tracelist == null) return false;
            if(tracelist.Count <= 0) return false;
            if(tracelist.Any(x => x.DataModel == null || x.AddressString == null)) return false;
            return true;
        }
        /// <inheritdoc/>
        public bool DeleteTraceConfigurationProfile(ITraceConfigurationProfile traceConfigurationProfile)
        {
            if (traceConfigurationProfile == null) return false;
            // Deletion dispatches on Type in the same way as adding. Unknown types return false.
            switch (traceConfigurationProfile.Type)
            {
                case TraceConfigurationProfileType.Instance:
                    return RemoveInstanceTraceConfigurationProfile(traceConfigurationProfile);

                case TraceConfigurationProfileType.Global:
                    return RemoveGlobalTraceConfigurationProfile(traceConfigurationProfile);
                default:
                    return false;
            }
        }

        private bool RemoveGlobalTraceConfigurationProfile(ITraceConfigurationProfile traceConfigurationProfile)
        {
            return false;
        }

        private bool RemoveInstanceTraceConfigurationProfile(ITraceConfigurationProfile traceConfigurationProfile)
        {
            if (!(traceConfigurationProfile is IInstanceTraceConfigurationProfile instanceTraceConfigurationProfile))
            {
                return false;
            }

            // Only a profile found in the list is removed. An unknown profile returns false and
            // raises no event.
            if (!InstanceTemplates.Contains(instanceTraceConfigurationProfile)) return false;
            InstanceTemplates.Remove(instanceTraceConfigurationProfile);
            
            SendTraceConfigurationProfilesChanged(null, new List<ITraceConfigurationProfile>{traceConfigurationProfile});

            return true;
        }

        /// <summary>
        /// Informs the manager that anything in the predefined templates has changed. 
        /// Than the <see cref="PredefinedTemplates"/> property is reset an the next time the
        /// property is read the templates are re-read from <see cref="CreatePredefinedTemplates"/>.
        /// </summary>
        protected void ReportPredefinedTemplatesChanged() => SendPredefinedTraceConfigurationProfilesChanged();

        /// <summary>
        /// Gets the <see cref="ITraceConfigurationManager"/> resolved from the Func defined in property <see cref="TraceConfigurationManager"/>.
        /// </summary>
        protected ITraceConfigurationManager TraceConfigurationManagerInstance
        {
            get => _traceConfigurationManagerInstance;
            private set
            {
                // Handlers are moved from the old manager to the new one. This stops a replaced
                // manager from still driving this object.
                if (Equals(value, _traceConfigurationManagerInstance)) return;
                if (_traceConfigurationManagerInstance != null)
                {
                    // Both manager events go to one handler, because a change to the list and a
                    // change to its active flags need the same recomputation.
                    _traceConfigurationManagerInstance.TraceChannelsListChanged -= HandleTraceChannelsListChanged;
                    _traceConfigurationManagerInstance.TraceChannelsListActiveFlagsChanged -= HandleTraceChannelsListChanged;
                    DeregisterTraceConfigurationManager(_traceConfigurationManagerInstance);
                }

                _traceConfigurationManagerInstance = value;
                
                if (_traceConfigurationManagerInstance != null)
                {
                    _traceConfigurationManagerInstance.TraceChannelsListChanged += HandleTraceChannelsListChanged;
                    _traceConfigurationManagerInstance.TraceChannelsListActiveFlagsChanged += HandleTraceChannelsListChanged;
                    RegisterTraceConfigurationManager(_traceConfigurationManagerInstance);
                }

                // This runs even when the new value is null, so the flag drops to false and the
                // equal states are recomputed against nothing.
                HandleTraceChannelsListChanged(this, EventArgs.Empty);
                OnPropertyChanged();
            }
        }

        /// <inheritdoc />
        public Func<ITraceConfigurationManager> TraceConfigurationManager
        {
            get => _traceConfigurationManager;
            set
            {
                if (Equals(value, _traceConfigurationManager)) return;
                _traceConfigurationManager = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Derived classes register here for the TraceConfigurationManager events.
        /// </summary>
        protected virtual void RegisterTraceConfigurationManager(ITraceConfigurationManager newTraceConfigurationManager) { }
        /// <summary>
        /// Derived classes deregister here from the TraceConfigurationManager events.
        /// </summary>
        protected virtual void DeregisterTraceConfigurationManager(ITraceConfigurationManager oldTraceConfigurationManager) { }

        private void HandleTraceChannelsListChanged(object sender, EventArgs e)
        {
            // The lifted comparison gives false when the manager or its list is null. A null count
            // compared with "> 0" is false.
            TraceConfigurationHasConfiguredTraceChannels = TraceConfigurationManagerInstance?.TraceChannelsList?.Count > 0;
            UpdateTraceConfigurationProfileEqualStates();
        }

        /// <summary>
        /// Check for all <see cref="ITraceConfigurationProfile"/> if the <see cref="ITraceChannelRowProfile"/> collection
        /// is equal to the current <see cref="TraceConfigurationManagerInstance"/>. If there is a difference the 
        /// <see cref="ISetEqualToActiveTraceConfiguration"/> is set to <see langword="false"/>. If all is equal it is set to
        /// <see langword="true"/>.
        /// </summary>
        protected void UpdateTraceConfigurationProfileEqualStates()
        {
            // Both sides are sorted by ChannelId, so the order of rows does not matter.
            // SequenceEqual still needs the same count. For example, active {3,1} matches profile
            // {1,3}, but it does not match profile {1,3,5}.
            var activeTraceChannelList = TraceConfigurationManagerInstance?.TraceChannelsList?.OrderBy(x => x.ChannelId).ToList();
            foreach (var traceConfigurationProfile in TraceConfigurationProfiles)
            {
                // Null separator entries and profiles that cannot take the flag are skipped by the
                // type test.
                if(traceConfigurationProfile is ISetEqualToActiveTraceConfiguration whichCanSetEqual)
                { 
                    whichCanSetEqual.SetEqualToActiveTraceConfiguration(
                        CheckTraceChannelRowProfilesEqualToTraceChannelRows(activeTraceChannelList, traceConfigurationProfile)
                        && CheckAdditionalOptionsEqualToActiveTraceConfiguration(TraceConfigurationManagerInstance, traceConfigurationProfile));
                }
            }
        }

        private bool CheckTraceChannelRowProfilesEqualToTraceChannelRows(List<ITraceChannelRow> activeTraceChannelList, 
            ITraceConfigurationProfile traceConfigurationProfile)
        {
            // Without an active list, every profile is marked as not equal.
            if (activeTraceChannelList == null) return false;
            if (traceConfigurationProfile.TraceChannelRowProfiles == null) return false;

            return traceConfigurationProfile.TraceChannelRowProfiles.OrderBy(y=>y.ChannelId).SequenceEqual(activeTraceChannelList, TraceChannelRowProfileComparer);
        }

        /// <summary>
        /// Inheritors use this function to compare the given <paramref name="traceConfigurationProfile"/> 
        /// with the <paramref name="traceConfigurationManager"/> about additional options.
        /// If anything is different return <see langword="false"/> otherwise <see langword="true"/>.
        /// It is not necessary to compare <see cref="ITraceConfigurationProfile.TraceChannelRowProfiles"/> 
        /// with <see cref="TraceConfigurationManagerInstance"/> because this is done outside.
        /// </summary>
        /// <param name="traceConfigurationManager">the active trace configuration.</param>
        /// <param name="traceConfigurationProfile">one of the defined trace configurations.</param>
        /// <returns></returns>
        protected virtual bool CheckAdditionalOptionsEqualToActiveTraceConfiguration(
            ITraceConfigurationManager traceConfigurationManager, 
            ITraceConfigurationProfile traceConfigurationProfile)
        {
            return true;
        }

        /// <summary>
        /// Create a local instance based trace configuration profile from the currently active 
        /// trace configuration contained in <see cref="TraceConfigurationManagerInstance"/>.
        /// </summary>
        public virtual IInstanceTraceConfigurationProfile CreateInstanceTraceConfigurationProfileFromActiveTraceConfiguration(
            string name, string category, IEnumerable<TraceConfigurationAdditionalInformation> traceConfigurationAdditionalInformation = null)
        {
            var tracemgr = TraceConfigurationManagerInstance;
            if (tracemgr == null)
            {
                Messenger?.Logger?.Error($"{nameof(TraceConfigurationManager)} returns {default(string)}. This need seems not been resolved!");
                return null;
            }
            // The name and category are passed through unchecked. A null TraceChannelsList on a
            // present manager is not guarded here.
            return new SimpleInstanceTraceConfigurationProfile(PluginName, name, category, 
                tracemgr.TraceChannelsList.Select(x => new TraceChannelRowProfile(x)), traceConfigurationAdditionalInformation);
        }

        /// <summary>
        /// Create a local instance based trace configuration profile from the currently active
        /// trace configuration contained in <see cref="TraceConfigurationManagerInstance"/>.
        /// The created trace configuration profile is added to the list of local (instance based) <see cref="InstanceTemplates"/>.
        /// </summary>
        public bool AddActiveTraceConfigurationToInstanceTraceConfigurationProfiles(string name, string category, 
            IEnumerable<TraceConfigurationAdditionalInformation> traceConfigurationAdditionalInformation = null)
        {
            // If no manager is set, the created profile is null and the add returns false. The
            // equal states are refreshed either way, so a profile that was just added is compared
            // at once.
            var result = AddTraceConfigurationProfile(CreateInstanceTraceConfigurationProfileFromActiveTraceConfiguration(name, category, traceConfigurationAdditionalInformation));
            UpdateTraceConfigurationProfileEqualStates();
            return result;
        }

        /// <inheritdoc/>
        public virtual bool ApplyTraceConfigurationProfilesToActiveTraceConfiguration(
            ITraceConfigurationProfile traceConfigurationProfile)
        {
            var tracemgr = TraceConfigurationManagerInstance;
            if(tracemgr == null || traceConfigurationProfile == null) return false;
            // Picks the active rows whose ChannelId appears in no row of the profile. If the
            // profile has no row list, "?? true" keeps every row, so the whole active list is
            // removed. If the active list is null, the result is null and nothing is removed.
            // ToList takes a copy, so RemoveTraceChannel does not change the sequence being
            // enumerated.
            var list = tracemgr.TraceChannelsList?.Where(
                x => traceConfigurationProfile.TraceChannelRowProfiles?.All(y => y.ChannelId != x.ChannelId)??true).ToList() ?? tracemgr.TraceChannelsList;
            if (list != null)
            {
                foreach (var traceChannelRow in list)
                {
                    tracemgr.RemoveTraceChannel(traceChannelRow);
                }
            }

            // A profile without rows still counts as applied. The active configuration has already
            // been emptied at this point.
            if (traceConfigurationProfile.TraceChannelRowProfiles == null) return true;
            foreach (var traceChannelRowProfile in traceConfigurationProfile.TraceChannelRowProfiles)
            {
                // Rows whose ChannelId is still active are updated in place by
                // AddOrUpdateTraceChannel, and new ids are added. For example, with active ids
                // {1,2,3} and profile ids {2,4}: 1 and 3 are removed, 2 is updated and 4 is added.
                var traceChannelRow = new TraceChannelRow(tracemgr, traceChannelRowProfile.ChannelId,
                        traceChannelRowProfile.IsChecked, traceChannelRowProfile.DataModel,
                        traceChannelRowProfile.AddressString,
                        traceChannelRowProfile.SelectedBitIndexes)
                {
                    ColorObject = traceChannelRowProfile.ColorObject,
                    Comment = traceChannelRowProfile.Comment
                };

                tracemgr.AddOrUpdateTraceChannel(traceChannelRow);
            }

            return true;
        }
        /// <inheritdoc/>
        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // Because this override holds calls back while suspended, every property setter in
            // this class is delayed too.
            if (_hasSuspendNotifications)
            {
                _propertyChangedNotSend = true;
                return;
            }
            base.OnPropertyChanged(propertyName);
        }

        /// <inheritdoc/>
        protected override void DisposeManaged()
        {
            base.DisposeManaged();
            // Setting the instance to null unsubscribes both manager events and calls
            // DeregisterTraceConfigurationManager.
            TraceConfigurationManagerInstance = null;
            Messenger = null;
        }
    }
}
