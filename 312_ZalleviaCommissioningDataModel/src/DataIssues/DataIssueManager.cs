/*
 * Keeps three cached lists of user-writable parameters taken from one data model: those that are
 * invalid, those with warnings, and, only while online, those whose active value differs. Refresh
 * rebuilds all three when the data model loads, the active role changes or the manager is
 * re-enabled. Per-parameter change messages from the messenger add or remove single entries
 * between rebuilds. Each change is then broadcast as a state-changed message. Every read or write
 * of the lists happens under one lock, and messages are sent after it is released; no handler runs
 * until Messenger is assigned, and the lists stay null until the first Refresh.
 */
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.Commissioning.Common.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.DataModel.Interfaces.DataIssueHandler;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.ProductDefinition.Interfaces.Addresses;

namespace Zallevia.Commissioning.DataModel.DataIssues
{
    /// <summary>
    /// Message handlers keep updating the lists while disabled, but every broadcast is suppressed
    /// until Enable queues a full refresh.
    /// </summary>
    public class DataIssueManager : DisablableBase, IDataIssueManager
    {
        private IMessenger _messenger;
        /// <summary>
        /// Stays null until the first Refresh, and every incremental handler leaves a null list
        /// untouched, so a rebuild must come before single-parameter updates take effect.
        /// </summary>
        private List<IParameter> ActiveValueIsDifferentParameters { get; set; }

        private List<IParameter> WarningParameters { get; set; }

        private List<IParameter> ErrorParameters { get; set; }

        /// <summary>
        /// Guards both the list references and their contents; readers copy results out under it so
        /// enumeration never overlaps a handler's Add or Remove.
        /// </summary>
        private readonly object _issueParametersLockObject = new object();

        public DataIssueManager(IDataModel dataModel)
        {
            DataModel = dataModel;
        }

        public IDataModel DataModel { get; }

        public bool HasAnyParameterErrors
        {
            get
            {
                lock (_issueParametersLockObject)
                {
                    // The flag is re-checked per entry at read time, so an entry that became valid
                    // without a message yet is not counted; a null list yields null, which "==
                    // true" turns into false.
                    return ErrorParameters?.Where(x => !x.IsValid)?.ToList()?.Any() == true;
                }
            }
        }

        public bool HasAnyParameterWarnings
        {
            get
            {
                lock (_issueParametersLockObject)
                {
                    return WarningParameters?.Where(x => x.HasWarnings)?.ToList()?.Any() == true;
                }
            }
        }

        public bool HasAnyParameterActiveValueIsDifferent
        {
            get
            {
                lock (_issueParametersLockObject)
                {
                    return ActiveValueIsDifferentParameters?.Where(x => x.ActiveValueIsDifferent == true)?.ToList()?.Any() == true;
                }
            }
        }

        public uint ErrorCount
        {
            get
            {
                // Example: three cached entries, one of which has since become valid, gives 2; a
                // null list leaves the lifted int? at null, "null > 0" is false, and the result
                // stays 0.
                uint count = 0;

                int? errorParametersListCount;
                lock (_issueParametersLockObject)
                {
                    errorParametersListCount = ErrorParameters?.Where(x => !x.IsValid)?.ToList()?.Count;
                }

                if (errorParametersListCount > 0)
                {
                    // The cast is reached only for a positive count, so it cannot wrap.
                    count += (uint)errorParametersListCount;
                }

                return count;
            }
        }

        public uint WarningCount
        {
            get
            {
                // Same rule as ErrorCount: only entries whose HasWarnings is still true are
                // counted, and a null list gives 0.
                uint count = 0;

                int? warningParametersListCount;
                lock (_issueParametersLockObject)
                {
                    warningParametersListCount = WarningParameters?.Where(x => x.HasWarnings)?.ToList()?.Count;
                }
                if (warningParametersListCount > 0)
                {
                    count += (uint)warningParametersListCount;
                }

                return count;
            }
        }

        public uint ActiveValueIsDifferentCount
        {
            get
            {
                // Uses the same counting rule as ErrorCount; when offline the list is empty after
                // any rebuild, so this is 0.
                uint count = 0;
                int? activeValueIsDifferentParametersListCount;
                lock (_issueParametersLockObject)
                {
                    activeValueIsDifferentParametersListCount = ActiveValueIsDifferentParameters?.Where(x => x.ActiveValueIsDifferent == true)?.ToList()?.Count;
                }
                if (activeValueIsDifferentParametersListCount > 0)
                {
                    count += (uint)activeValueIsDifferentParametersListCount;
                }

                return count;
            }
        }

        public IMessenger Messenger
        {
            get
            {
                return _messenger;
            }
            set
            {
                // The old messenger's five subscriptions are removed before the field changes, so
                // swapping messengers does not leave handlers attached to both; assigning null
                // only unsubscribes.
                _messenger?.Deregister<DataMessageArgs<IParameter>>(DataModelMessageTypeDefines.ParameterActiveValueIsDifferentChanged,
                    ParameterActiveValueIsDifferentChangedMethod);
                _messenger?.Deregister<DataMessageArgs<IParameter>>(DataModelMessageTypeDefines.ParameterWarningsChanged,
                    ParameterWarningsChangedMethod);
                _messenger?.Deregister<DataMessageArgs<IParameter>>(DataModelMessageTypeDefines.ParameterErrorsChanged,
                    ParameterErrorsChangedMethod);
                _messenger?.Deregister<DataMessageArgs<ProductDefinition.Interfaces.PropertyDefinitions.RoleDefinition.IRoleDefinition>>(DataModelMessageTypeDefines.ActiveRoleChanged,
                    ActiveRoleChangedMethod);
                _messenger?.Deregister<DataModelLoadedMessageArgs>(DataModelMessageTypeDefines.DataModelLoaded,
                    DataModelLoadedMethod);

                _messenger = value;

                // Registration is what starts incremental updates and full refreshes on model load
                // or role change; before this, only Initialize, IsOnline and Enable update the
                // lists.
                _messenger?.Register<DataMessageArgs<IParameter>>(DataModelMessageTypeDefines.ParameterActiveValueIsDifferentChanged,
                    ParameterActiveValueIsDifferentChangedMethod);
                _messenger?.Register<DataMessageArgs<IParameter>>(DataModelMessageTypeDefines.ParameterWarningsChanged,
                    ParameterWarningsChangedMethod);
                _messenger?.Register<DataMessageArgs<IParameter>>(DataModelMessageTypeDefines.ParameterErrorsChanged,
                    ParameterErrorsChangedMethod);
                _messenger?.Register<DataMessageArgs<ProductDefinition.Interfaces.PropertyDefinitions.RoleDefinition.IRoleDefinition>>(DataModelMessageTypeDefines.ActiveRoleChanged,
                    ActiveRoleChangedMethod);
                _messenger?.Register<DataModelLoadedMessageArgs>(DataModelMessageTypeDefines.DataModelLoaded,
                    DataModelLoadedMethod);
            }
        }

        public void Refresh()
        {
            // All three lists are replaced inside one lock so a reader never sees a mix of old and
            // new sets; each getter returns a non-null list, so after this the lists are never
            // null.
            lock (_issueParametersLockObject)
            {
                ErrorParameters = GetParametersWithErrors()?.ToList();
                WarningParameters = GetParametersWithWarnings()?.ToList();
                ActiveValueIsDifferentParameters = GetParametersWithActiveValueIsDifferent()?.ToList();
            }

            // The three broadcasts carry a null payload, unlike the handlers, which send the one
            // changed parameter; they are skipped entirely while disabled.
            SendDataErrorStateChanged();
            SendDataWarningStateChanged();
            SendDataActiveValueIsDifferentStateChanged();
        }

        /// <summary>
        /// Only the active-value list depends on IsOnline, so the other two lists are left as they
        /// are.
        /// </summary>
        private void RefreshOnOnlineStateChanged()
        {
            lock (_issueParametersLockObject)
            {
                ActiveValueIsDifferentParameters = GetParametersWithActiveValueIsDifferent()?.ToList();
            }

            SendDataActiveValueIsDifferentStateChanged();
        }

        /// <summary>
        /// A second call returns at once; IsInitialized is set only after Refresh has completed.
        /// </summary>
        public void Initialize()
        {
            if (IsInitialized)
                return;

            Refresh();

            IsInitialized = true;
        }

        public bool IsInitialized { get; private set; }

        private bool _isOnline;

        public bool IsOnline
        {
            get
            {
                return _isOnline;
            }
            set
            {
                // Assigning the current value neither rebuilds nor broadcasts.
                if (_isOnline == value)
                    return;

                _isOnline = value;

                // Going offline empties the active-value list, because its getter returns an empty
                // list when offline; going online rebuilds it from the data model.
                RefreshOnOnlineStateChanged();
            }
        }

        public IIssueCounts GetParameterIssues(IEnumerable<IParameterAddress> parameterAddressesToCheck)
        {
            // The input is materialized once, so a lazy sequence is not re-run for every cached
            // parameter's Contains check.
            parameterAddressesToCheck = parameterAddressesToCheck?.ToArray();

            IEnumerable<IParameterAddress> errorParameterAddresses;
            IEnumerable<IParameterAddress> warningParameterAddresses;
            IEnumerable<IParameterAddress> activeValueIsDifferentParameterAddresses;

            lock (_issueParametersLockObject)
            {
                // Example: checking addresses A and B while the error list holds parameters at A
                // and C gives [A]. A null input makes every Contains null and filters everything
                // out, and a null cached list passes null on to IssueCounts. Entries are matched
                // by membership only and are not re-checked for validity as the count properties
                // do.
                errorParameterAddresses = ErrorParameters
                                          ?.Where(x => parameterAddressesToCheck?.Contains(x?.ParameterAddress) == true)
                                          ?.Select(x => x.ParameterAddress)?.ToList();

                warningParameterAddresses = WarningParameters
                                            ?.Where(x => parameterAddressesToCheck?.Contains(x?.ParameterAddress) == true)
                                            ?.Select(x => x.ParameterAddress)?.ToList();

                activeValueIsDifferentParameterAddresses = ActiveValueIsDifferentParameters
                                                          ?.Where(x => parameterAddressesToCheck?.Contains(x?.ParameterAddress) == true)
                                                          ?.Select(x => x.ParameterAddress)?.ToList();
            }

            return new IssueCounts(errorParameterAddresses, warningParameterAddresses, activeValueIsDifferentParameterAddresses);
        }

        public IIssueCounts GetParameterIssues(IEnumerable<string> parameterAddressStringsToCheck)
        {
            // Strings are matched by equality against each cached address's ToString() result, so
            // the caller's strings must match that exact text.
            parameterAddressStringsToCheck = parameterAddressStringsToCheck?.ToArray();

            IEnumerable<IParameterAddress> errorParameterAddresses;
            IEnumerable<IParameterAddress> warningParameterAddresses;
            IEnumerable<IParameterAddress> activeValueIsDifferentParameterAddresses;

            lock (_issueParametersLockObject)
            {
                errorParameterAddresses = ErrorParameters
                                          ?.Where(x => parameterAddressStringsToCheck?.Contains(x?.ParameterAddress.ToString()) == true)
                                          ?.Select(x => x.ParameterAddress)?.ToList();

                warningParameterAddresses = WarningParameters
                                            ?.Where(x => parameterAddressStringsToCheck?.Contains(x?.ParameterAddress.ToString()) == true)
                                            ?.Select(x => x.ParameterAddress)?.ToList();

                activeValueIsDifferentParameterAddresses = ActiveValueIsDifferentParameters
                                                           ?.Where(x => parameterAddressStringsToCheck?.Contains(x?.ParameterAddress.ToString()) == true)
                                                           ?.Select(x => x.ParameterAddress)?.ToList();
            }

            return new IssueCounts(errorParameterAddresses, warningParameterAddresses, activeValueIsDifferentParameterAddresses);
        }

        protected override void Disable()
        {
            // Disabling only logs; suppression comes from the IsDisabled checks in the handlers
            // and send methods.
            Messenger?.Logger?.Debug($"{GetType().Name} disabled at {DateTime.UtcNow}");
        }

        protected override void Enable()
        {
            // The refresh is chained onto the worker task, so Enable returns before it runs.
            // Because SendBufferedChanges checks IsDisabled again, a disable that happens before
            // the task runs cancels the catch-up.
            ExecuteTask(e =>
            {
                SendBufferedChanges();
            });

            Messenger?.Logger?.Debug($"{GetType().Name} enabled at {DateTime.UtcNow}");
        }

        private IEnumerable<IParameter> GetParametersWithErrors()
        {
            List<IParameter> issuesList = new List<IParameter>();

            // A null data model or a null parameter sequence yields an empty list, not null. Only
            // user-writable parameters with IsValid false are kept.
            IEnumerable<IParameter> parametersWithErrorsOptional = DataModel?.GetParameters(true)?.Where(x => x.IsValid == false && x.IsUserWritable);
            if (parametersWithErrorsOptional != null)
            {
                issuesList.AddRange(parametersWithErrorsOptional);
            }

            return issuesList;
        }

        private IEnumerable<IParameter> GetParametersWithWarnings()
        {
            List<IParameter> issuesList = new List<IParameter>();

            IEnumerable<IParameter> parametersWithWarningsOptional = DataModel?.GetParameters(true)?.Where(x => x.HasWarnings && x.IsUserWritable);
            if (parametersWithWarningsOptional != null)
            {
                issuesList.AddRange(parametersWithWarningsOptional);
            }

            return issuesList;
        }

        private IEnumerable<IParameter> GetParametersWithActiveValueIsDifferent()
        {
            List<IParameter> issuesList = new List<IParameter>();

            // While offline, the data model is not queried at all, and the empty list it returns
            // is what clears the cache.
            if (!IsOnline)
                return issuesList;

            // The comparison with true is needed because ActiveValueIsDifferent is compared as
            // nullable here; a null value excludes the parameter.
            IEnumerable<IParameter> parametersWithWarningsOptional = DataModel?.GetParameters(true)?.Where(x => x.ActiveValueIsDifferent == true && x.IsUserWritable);
            if (parametersWithWarningsOptional != null)
            {
                issuesList.AddRange(parametersWithWarningsOptional);
            }

            return issuesList;
        }

        private void DataModelLoadedMethod(object sender, DataModelLoadedMessageArgs obj)
        {
            // Unlike the per-parameter handlers, this one ignores the message completely while
            // disabled; Enable's refresh catches up later.
            if (IsDisabled)
                return;

            // Reference comparison with the owned data model, so loads from other data models that
            // share the messenger are ignored.
            if (DataModel != sender)
                return;

            Refresh();
        }

        private void ActiveRoleChangedMethod(object sender, DataMessageArgs<ProductDefinition.Interfaces.PropertyDefinitions.RoleDefinition.IRoleDefinition> obj)
        {
            if (IsDisabled)
                return;

            if (DataModel != sender)
                return;

            Refresh();
        }

        private void ParameterActiveValueIsDifferentChangedMethod(object sender, DataMessageArgs<IParameter> obj)
        {
            if (obj?.Data != null)
            {
                // Ignores a parameter object that is not the instance the data model currently
                // holds at that address, so entries from another model, or outdated instances,
                // never enter the cache. A null payload skips this check and then changes nothing
                // below.
                if (DataModel?.GetParameter(obj.Data.ParameterAddress) != obj.Data)
                    return;
            }

            bool statusChanged = false;
            lock (_issueParametersLockObject)
            {
                if (obj?.Data != null && ActiveValueIsDifferentParameters != null)
                {
                    // Keeps the same membership rule as GetParametersWithActiveValueIsDifferent
                    // (online, user-writable and differing); a parameter failing any part is
                    // removed if present. Contains and Remove compare by the parameter's equality
                    // and scan the list linearly.
                    if (IsOnline && obj.Data.IsUserWritable)
                    {
                        if (obj.Data.ActiveValueIsDifferent == true)
                        {
                            if (ActiveValueIsDifferentParameters?.Contains(obj.Data) == false)
                            {
                                ActiveValueIsDifferentParameters.Add(obj.Data);
                                statusChanged = true;
                            }
                        }
                        else
                        {
                            if (ActiveValueIsDifferentParameters?.Contains(obj.Data) == true)
                            {
                                ActiveValueIsDifferentParameters.Remove(obj.Data);
                                statusChanged = true;
                            }
                        }
                    }
                    else
                    {
                        if (ActiveValueIsDifferentParameters?.Contains(obj.Data) == true)
                        {
                            ActiveValueIsDifferentParameters.Remove(obj.Data);
                            statusChanged = true;
                        }
                    }
                }
            }

            // Sent outside the lock and only when membership actually changed, so repeated
            // messages for an unchanged parameter produce no broadcast.
            if (statusChanged)
            {
                SendDataActiveValueIsDifferentStateChanged(new[] { obj.Data });
            }
        }

        private void ParameterWarningsChangedMethod(object sender, DataMessageArgs<IParameter> obj)
        {
            if (obj?.Data != null)
            {
                if (DataModel?.GetParameter(obj.Data.ParameterAddress) != obj.Data)
                    return;
            }

            bool statusChanged = false;
            lock (_issueParametersLockObject)
            {
                // The rule mirrors GetParametersWithWarnings: add when it has warnings and is
                // user-writable, otherwise remove. It does not depend on IsOnline.
                if (obj?.Data != null && WarningParameters != null)
                {
                    if (obj.Data.HasWarnings && obj.Data.IsUserWritable)
                    {
                        if (WarningParameters?.Contains(obj.Data) == false)
                        {
                            WarningParameters.Add(obj.Data);
                            statusChanged = true;
                        }
                    }
                    else
                    {
                        if (WarningParameters?.Contains(obj.Data) == true)
                        {
                            WarningParameters.Remove(obj.Data);
                            statusChanged = true;
                        }
                    }
                }
            }

            if (statusChanged)
            {
                SendDataWarningStateChanged(new[] { obj.Data });
            }
        }

        private void ParameterErrorsChangedMethod(object sender, DataMessageArgs<IParameter> obj)
        {
            if (obj?.Data != null)
            {
                if (DataModel?.GetParameter(obj.Data.ParameterAddress) != obj.Data)
                    return;
            }

            bool statusChanged = false;
            lock (_issueParametersLockObject)
            {
                // The rule mirrors GetParametersWithErrors: add when invalid and user-writable,
                // otherwise remove; a null list, as after disposal, means no change.
                if (obj?.Data != null && ErrorParameters != null)
                {
                    if (!obj.Data.IsValid && obj.Data.IsUserWritable)
                    {
                        if (ErrorParameters?.Contains(obj.Data) == false)
                        {
                            ErrorParameters.Add(obj.Data);
                            statusChanged = true;
                        }
                    }
                    else
                    {
                        if (ErrorParameters?.Contains(obj.Data) == true)
                        {
                            ErrorParameters.Remove(obj.Data);
                            statusChanged = true;
                        }
                    }
                }
            }

            if (statusChanged)
            {
                SendDataErrorStateChanged(new[] { obj.Data });
            }
        }

        protected override void DisposeManaged()
        {
            base.DisposeManaged();

            // Going through the setter deregisters all five handlers from the current messenger.
            Messenger = null;

            // With these lists null, their counts and flags report zero and false, and their
            // handlers stop updating.
            ErrorParameters = null;
            WarningParameters = null;
        }

        private void SendBufferedChanges()
        {
            // A disable that happened between queuing and running skips the refresh; the next
            // Enable queues another.
            if (IsDisabled)
                return;

            Refresh();
        }

        private readonly object _workerTaskLock = new object();

        private Task _workerTask = Task.CompletedTask;
        protected Task ExecuteTask(Action<Task> action)
        {
            lock (_workerTaskLock)
            {
                // Each action becomes a continuation of the previous one, so queued actions run
                // one at a time in call order. The lock keeps two concurrent callers from chaining
                // onto the same task. With default continuation options, the next action still
                // runs after the previous one has faulted. The action receives the preceding task,
                // and it is scheduled on the caller's current scheduler.
                _workerTask = _workerTask.ContinueWith(action, TaskScheduler.Current);
                return _workerTask;
            }
        }

        private void SendDataErrorStateChanged(IEnumerable<IParameter> errorParameters = null)
        {
            // Suppressed while disabled; the lists may change meanwhile, and Enable's refresh
            // broadcasts the result afterwards.
            if (IsDisabled)
                return;

            Messenger?.Send<DataMessageArgs<IEnumerable<IParameter>>>(DataModelMessageTypeDefines.DataErrorStateChanged, this,
                new DataMessageArgs<IEnumerable<IParameter>>(errorParameters, loggingMessage: nameof(DataModelMessageTypeDefines.DataErrorStateChanged)));
        }

        private void SendDataWarningStateChanged(IEnumerable<IParameter> warningParameters = null)
        {
            if (IsDisabled)
                return;

            Messenger?.Send<DataMessageArgs<IEnumerable<IParameter>>>(DataModelMessageTypeDefines.DataWarningStateChanged, this,
                new DataMessageArgs<IEnumerable<IParameter>>(warningParameters, loggingMessage: nameof(DataModelMessageTypeDefines.DataWarningStateChanged)));
        }

        private void SendDataActiveValueIsDifferentStateChanged(IEnumerable<IParameter> activeValueIsDifferentParameters = null)
        {
            if (IsDisabled)
                return;

            // The payload is null after a full rebuild or an online change, and a one-element
            // array after a single handler change.
            Messenger?.Send<DataMessageArgs<IEnumerable<IParameter>>>(DataModelMessageTypeDefines.DataActiveValueIsDifferentStateChanged, this,
                new DataMessageArgs<IEnumerable<IParameter>>(activeValueIsDifferentParameters, loggingMessage: nameof(DataModelMessageTypeDefines.DataActiveValueIsDifferentStateChanged)));
        }
    }
}
