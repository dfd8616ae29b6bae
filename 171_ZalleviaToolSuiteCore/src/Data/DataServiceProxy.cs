/*
 * Stands in for a tool data service that may not exist yet. While unlinked, Load, Paste and Reset
 * calls are recorded as offline actions, and linking a service replays them on it in order before
 * every later call is forwarded to it. All state changes and forwarded calls run as work passed to
 * the shared _mutex. The proxy also relays the linked service's save-required notifications as its
 * own, and it remembers the project name so it can pass it to any service it links.
 */
using Zallevia.Common.Contract;
using Zallevia.ToolData.Contract;
using Zallevia.ToolSuite.SDK.Threading;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;

namespace Zallevia.ToolSuite.Core.Data
{
    public class DataServiceProxy : IToolDataService1, IDisposable {

        /// <summary>
        /// True once LinkToolDataServiceAsync has stored a non-null service; the data operations
        /// branch on this same field to decide whether to forward a call or record it.
        /// </summary>
        public bool IsLinked
        {
            get
            {
                return _linkedDataService != null;
            }
        }

        public enum Operation
        {
            Reset,
            Load,
            Paste
        }

        /// <summary>
        /// One call recorded while unlinked; a Reset carries no data sets.
        /// </summary>
        public class OfflineAction
        {
            public OfflineAction(Operation operation, IEnumerable<IDataSet> dataSets = null)
            {
                Operation = operation;
                DataSets = dataSets;
            }

            public Operation Operation { get; }

            public IEnumerable<IDataSet> DataSets { get; }
        }

        private static readonly Log Logger = new Log(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Offline calls in arrival order, which both the replay and CopyToAsync depend on; it is
        /// cleared after each change of linked service.
        /// </summary>
        private readonly List<OfflineAction> _offlineActions = new List<OfflineAction>();
        private readonly MutexSlim _mutex = new MutexSlim();
        private IToolDataService _linkedDataService = null;
        /// <summary>
        /// Kept even while unlinked so it can be handed to a service at the moment that service is
        /// linked.
        /// </summary>
        private string _projectName;
        private bool _disposed;

        public DataServiceProxy() {

        }

        /// <summary>
        /// Seeds the offline queue, for example with the OfflineActions of another proxy, so those
        /// actions are replayed on the first link.
        /// </summary>
        public DataServiceProxy(IEnumerable<OfflineAction> offlineActions)
        {
            _offlineActions.AddRange(offlineActions);
        }

        /// <summary>
        /// Snapshot copy taken inside the mutex; changing the returned array does not change the
        /// queue.
        /// </summary>
        public OfflineAction[] OfflineActions => _mutex.Run(() => _offlineActions.ToArray());

        /// <summary>
        /// Relinking the service that is already linked does nothing. For a different service, the
        /// project name is pushed first and then the optionally filtered queue is replayed. The
        /// first failing action is added to occurredExceptions and stops the replay, yet the queue
        /// is still cleared afterwards, so the actions that were not replayed are dropped. Passing
        /// null detaches the current service.
        /// </summary>
        public Task LinkToolDataServiceAsync(IToolDataService toolDataService, List<Exception> occurredExceptions = null)
        {
            Logger.Debug(() => $"LinkToolDataServiceAsync({(toolDataService == null ? "null" : string.Empty)}) enter");
            var task = _mutex.RunAsync(async () =>
            {
                if (toolDataService != _linkedDataService)
                {
                    (toolDataService as IToolDataService1)?.SetProjectName(_projectName);
                    var actions = _offlineActions.ToArray();
                    // The filter receives a copy of the queue and may drop, reorder or add
                    // actions; only its result is replayed.
                    if (OfflineActionFilter != null)
                    {
                        actions = OfflineActionFilter(actions);
                    }
                    foreach (var action in actions)
                    {
                        try
                        {
                            switch (action.Operation)
                            {
                                case Operation.Load:
                                    await toolDataService.LoadAsync(action.DataSets);
                                    break;
                                case Operation.Paste:
                                    await toolDataService.PasteFromAsync(action.DataSets);
                                    break;
                                case Operation.Reset:
                                    await toolDataService.ResetAsync();
                                    break;
                            }
                        }
                        catch(Exception ex) {
                            occurredExceptions?.Add(ex);
                            break;
                        }
                    }
                    // Captured before the swap, so that a change caused by switching services,
                    // such as from unlinked (false) to a service reporting true, raises
                    // IsSaveRequiredChanged once.
                    var isSaveRequired = IsSaveRequired;
                    if (_linkedDataService != null)
                    {
                        // Unsubscribing from the old service stops its later changes from being
                        // relayed after it has been replaced.
                        _linkedDataService.IsSaveRequiredChanged -= LinkedDataService_IsSaveRequiredChanged;
                    }
                    _linkedDataService = toolDataService;
                    if (_linkedDataService != null)
                    {
                        _linkedDataService.IsSaveRequiredChanged += LinkedDataService_IsSaveRequiredChanged;
                    }
                    if (isSaveRequired != IsSaveRequired)
                    {
                        IsSaveRequiredChanged?.Invoke(this, new SaveRequiredEventArgs() { IsSaveRequired = IsSaveRequired });
                    }
                    _offlineActions.Clear();
                    Logger.Debug(() => $"LinkToolDataServiceAsync({(toolDataService == null ? "null" : string.Empty)}) done");
                }
            });
            Logger.Debug(() => $"LinkToolDataServiceAsync({(toolDataService == null ? "null" : string.Empty)}) leave");
            return task;
        }

        /// <summary>
        /// Applied only during linking, to the queued actions that are about to be replayed.
        /// </summary>
        public Func<OfflineAction[], OfflineAction[]> OfflineActionFilter { get; set; }

        private void LinkedDataService_IsSaveRequiredChanged(object sender, SaveRequiredEventArgs e)
        {
            IsSaveRequiredChanged?.Invoke(this, e);
        }

        /// <summary>
        /// Stored for later links and forwarded at once if the linked service implements
        /// IToolDataService1.
        /// </summary>
        public void SetProjectName(string projectName)
        {
            Logger.Debug(() => $"SetProjectName({projectName}) enter");
            _mutex.Run(() =>
            {
                _projectName = projectName;
                (_linkedDataService as IToolDataService1)?.SetProjectName(projectName);
                Logger.Debug(() => $"SetProjectName({projectName}) done");
            });
        }

        /// <summary>
        /// Without a linked service nothing is saved, and the task completes without error.
        /// </summary>
        public Task SaveAsync(ITransaction transaction)
        {
            Logger.Debug("SaveAsync() enter");
            var task = _mutex.RunAsync(async () =>
            {
                if (_linkedDataService != null)
                {
                    await _linkedDataService.SaveAsync(transaction);
                }
                Logger.Debug("SaveAsync() done");
            });
            Logger.Debug("SaveAsync() leave");
            return task;
        }

        /// <summary>
        /// When linked, returns the service's data as an array; when unlinked, the answer comes
        /// from the queue. If the most recent action is a Reset the result is empty; otherwise it
        /// is the data sets of the last Load or Paste, so a paste replaces earlier data rather than
        /// adding to it. For example, Load A then Paste B gives B, Load A then Reset gives empty,
        /// and Reset then Load A gives A. With an empty queue the result is null.
        /// </summary>
        public Task<IEnumerable<IDataSet>> CopyToAsync()
        {
            Logger.Debug("CopyToAsync() enter");
            var task = _mutex.RunAsync(async () =>
            {
                var dataSets = Enumerable.Empty<IDataSet>();
                if (_linkedDataService != null)
                {
                    dataSets = (await _linkedDataService.CopyToAsync()).ToArray();
                }
                else
                {
                    var loadOrPasteAction = _offlineActions
                        .LastOrDefault(o => o.Operation == Operation.Reset || (o.Operation == Operation.Load || o.Operation == Operation.Paste));
                    if (loadOrPasteAction?.Operation != Operation.Reset)
                    {
                        var lastLoadOrPasteAction = _offlineActions.LastOrDefault(o => (o.Operation == Operation.Load || o.Operation == Operation.Paste));
                        dataSets = lastLoadOrPasteAction?.DataSets?.ToArray();
                    }
                }
                Logger.Debug("CopyToAsync() done");
                return dataSets;
            });
            Logger.Debug("CopyToAsync() leave");
            return task;
        }

        /// <summary>
        /// Unlinked calls are only queued: the sequence is kept by reference and is enumerated only
        /// when it is replayed or copied.
        /// </summary>
        public Task LoadAsync(IEnumerable<IDataSet> dataSetsToLoad)
        {
            Logger.Debug("LoadAsync() enter");
            var task = _mutex.RunAsync(async () =>
            {
                if (_linkedDataService != null)
                {
                    await _linkedDataService.LoadAsync(dataSetsToLoad);
                }
                else
                {
                    _offlineActions.Add(new OfflineAction(Operation.Load, dataSetsToLoad));
                }
                Logger.Debug("LoadAsync() done");
            });
            Logger.Debug("LoadAsync() leave");
            return task;
        }

        public Task PasteFromAsync(IEnumerable<IDataSet> dataSetsToPaste)
        {
            Logger.Debug("PasteFromAsync() enter");
            var task = _mutex.RunAsync(async () =>
            {
                if (_linkedDataService != null)
                {
                    await _linkedDataService.PasteFromAsync(dataSetsToPaste);
                }
                else
                {
                    _offlineActions.Add(new OfflineAction(Operation.Paste, dataSetsToPaste));
                }
                Logger.Debug("PasteFromAsync() done");
            });
            Logger.Debug("PasteFromAsync() leave");
            return task;
        }

        /// <summary>
        /// While unlinked, a queued Reset also makes CopyToAsync return an empty result until a
        /// later Load or Paste is queued.
        /// </summary>
        public Task ResetAsync()
        {
            Logger.Debug("ResetAsync() enter");
            var task = _mutex.RunAsync(async () =>
            {
                if (_linkedDataService != null)
                {
                    await _linkedDataService.ResetAsync();
                }
                else
                {
                    _offlineActions.Add(new OfflineAction(Operation.Reset));
                }
                Logger.Debug("ResetAsync() done");
            });
            Logger.Debug("ResetAsync() leave");
            return task;
        }

        /// <summary>
        /// Always false while unlinked; otherwise the value is read live from the linked service.
        /// </summary>
        public bool IsSaveRequired => _linkedDataService?.IsSaveRequired ?? false;

        public event EventHandler<SaveRequiredEventArgs> IsSaveRequiredChanged;

        /// <summary>
        /// Detaches from the linked service and empties the queue; the _disposed flag limits this
        /// cleanup body to a single run.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            Logger.Debug("Dispose() enter");
            _mutex.Run(() =>
            {
                if (!_disposed)
                {
                    if (disposing)
                    {
                        _mutex.Dispose();
                    }
                    if (_linkedDataService != null)
                    {
                        _linkedDataService.IsSaveRequiredChanged -= LinkedDataService_IsSaveRequiredChanged;
                        _linkedDataService = null;
                    }
                    _offlineActions.Clear();
                    _disposed = true;
                    Logger.Debug("Dispose() done");
                }
            });
        }

        ~DataServiceProxy() {
            Dispose(false);
        }

        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
