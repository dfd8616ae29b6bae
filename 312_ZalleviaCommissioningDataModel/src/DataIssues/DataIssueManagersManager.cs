/*
 * Keeps one data issue manager for each distinct non-null data model. Initialize builds the set
 * from the data model manager, and after that the messenger's DataModelAdded and DataModelRemoved
 * messages keep it current. Each new manager is passed to the resolveNeeds callback before it
 * joins the list. After each add or remove done through a message, the current list is sent in a
 * DataIssueManagersChanged message. Until Initialize creates the list, the handlers ignore
 * messages. Disposal disposes every manager, drops the list and detaches from the messenger.
 */
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.Interfaces;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.Interfaces;
using Zallevia.Commissioning.DataModel.Interfaces.DataIssueHandler;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Interfaces.Messenger;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Zallevia.Commissioning.DataModel.DataIssues
{
    public class DataIssueManagersManager : DisposableBase, IDataIssueManagersManager
    {
        /// <summary>
        /// Called with each newly created issue manager before it is added to the list; when null,
        /// that step is skipped.
        /// </summary>
        private readonly Action<object>                  _resolveNeeds;
        private          IMessenger                      _messenger;
        /// <summary>
        /// Null before Initialize and again after disposal; both message handlers return early
        /// while it is null.
        /// </summary>
        private          IList<IDataIssueManager>        _dataIssueManagers;
        private readonly object                          _dataIssueManagersLock = new object();
        public DataIssueManagersManager(Action<object> resolveNeeds)
        {
            _resolveNeeds = resolveNeeds;
        }
        public bool IsInitialized { get; private set; }
        /// <summary>
        /// Exposes the live list rather than a copy, so it reflects later adds and removals and is
        /// null before Initialize and after disposal.
        /// </summary>
        public IEnumerable<IDataIssueManager> DataIssueManagers => _dataIssueManagers;
        /// <summary>
        /// Queried once, by the first Initialize call; a null factory, result or DataModels
        /// collection leaves the list empty.
        /// </summary>
        public Func<IDataModelManager> DataModelManager { get; set; }
        public IMessenger Messenger
        {
            get => _messenger;
            set
            {
                // Handlers are removed from the previous messenger before the swap so it stops
                // calling this instance; assigning null only detaches.
                _messenger?.Deregister<DataMessageArgs<IDataModel>>(DataModelMessageTypeDefines.DataModelAdded,   DataModelAddedMethod);
                _messenger?.Deregister<DataMessageArgs<IDataModel>>(DataModelMessageTypeDefines.DataModelRemoved, DataModelRemovedMethod);
                _messenger = value;
                _messenger?.Register<DataMessageArgs<IDataModel>>(DataModelMessageTypeDefines.DataModelRemoved, DataModelRemovedMethod);
                _messenger?.Register<DataMessageArgs<IDataModel>>(DataModelMessageTypeDefines.DataModelAdded,   DataModelAddedMethod);
            }
        }
        /// <summary>
        /// Runs its body once; later calls return at once even if the models have changed. It sends
        /// no DataIssueManagersChanged message itself.
        /// </summary>
        public void Initialize()
        {
            if (IsInitialized)
            {
                return;
            }
            // ToList takes a snapshot of the key/value pairs before the loop starts.
            var dataModels = DataModelManager?.Invoke()?.DataModels?.ToList();
            // Created even when no models are available, so the message handlers start acting
            // after the first Initialize.
            _dataIssueManagers = new List<IDataIssueManager>();
            if (dataModels != null)
            {
                foreach (var dataModel in dataModels)
                {
                    if(dataModel.Value==null)
                    {
                        continue;
                    }
                    lock (_dataIssueManagersLock)
                    {
                        // A model listed under two keys gets a single manager, because == on the
                        // interface type compares references.
                        if (_dataIssueManagers.Any(x => x.DataModel == dataModel.Value))
                        {
                            continue;
                        }
                        var dataIssueManager = CreateDataIssueManager(dataModel);
                        _resolveNeeds?.Invoke(dataIssueManager);
                        _dataIssueManagers.Add(dataIssueManager);
                    }
                }
            }
            // Set only after the loop, so an exception from the factory or callback leaves the
            // instance uninitialized, and a later call starts again with a new list.
            IsInitialized = true;
        }

        protected override void DisposeManaged()
        {
            base.DisposeManaged();
            // Disposes the managers from a copy of the list, skipping any null entries.
            var copyOfDataIssueManagers = _dataIssueManagers?.ToList();
            if (copyOfDataIssueManagers != null)
            {
                foreach (var dataIssueManager in copyOfDataIssueManagers)
                {
                    dataIssueManager?.Dispose();
                }
            }
            _dataIssueManagers = null;
            // Sent before the messenger is cleared; with no messenger set, nothing is sent.
            Messenger?.Send(DataModelMessageTypeDefines.DataIssueManagersChanged, this,
                           new DataMessageArgs<IEnumerable<IDataIssueManager>>(DataIssueManagers, LoggingLevel.Debug,
                                                                               "DataIssueManagersChanged"));
            // Goes through the setter, which deregisters both handlers.
            Messenger = null;
        }
        
        /// <summary>
        /// Used only by Initialize; models reported by DataModelAdded messages always get a plain
        /// DataIssueManager. The pair's key is not used.
        /// </summary>
        protected virtual DataIssueManager CreateDataIssueManager(KeyValuePair<int, IDataModel> dataModel)
        {
            return new DataIssueManager(dataModel.Value);
        }
        /// <summary>
        /// Removes and disposes every manager tracking the removed model, then announces the change
        /// even if none matched.
        /// </summary>
        private void DataModelRemovedMethod(object arg1, DataMessageArgs<IDataModel> arg2)
        {
            if (_dataIssueManagers == null || arg2?.Data == null)
            {
                return;
            }
            // ToArray collects the matches first, so Remove does not change the list while it is
            // being enumerated.
            foreach (var dataIssueManager in _dataIssueManagers.Where(x => x.DataModel == arg2.Data).ToArray())
            {
                _dataIssueManagers.Remove(dataIssueManager);
                dataIssueManager.Dispose();
            }
            Messenger.Send(DataModelMessageTypeDefines.DataIssueManagersChanged, this,
                           new DataMessageArgs<IEnumerable<IDataIssueManager>>(DataIssueManagers, LoggingLevel.Debug,
                                                                               "DataIssueManagersChanged"));

        }

        /// <summary>
        /// Returns without sending a message if the model already has a manager; otherwise it
        /// creates, resolves and adds one, then sends the change message.
        /// </summary>
        private void DataModelAddedMethod(object arg1, DataMessageArgs<IDataModel> arg2)
        {
            if (_dataIssueManagers == null || arg2?.Data == null)
            {
                return;
            }
            if (_dataIssueManagers.Any(x => x.DataModel == arg2.Data))
            {
                return;
            }
            var dataIssueManager = new DataIssueManager(arg2.Data);
            _resolveNeeds?.Invoke(dataIssueManager);
            _dataIssueManagers.Add(dataIssueManager);
            Messenger.Send(DataModelMessageTypeDefines.DataIssueManagersChanged, this,
                           new DataMessageArgs<IEnumerable<IDataIssueManager>>(DataIssueManagers, LoggingLevel.Debug,
                                                                               "DataIssueManagersChanged"));

        }
    }
}
