/*
 * Keeps the list of trace records, tracks which one is selected and which one is the last
 * over-plot record, and manages the custom views and graphs that belong to each record. Records
 * enter through AddTraceRecord, which checks the data and makes the name unique before the private
 * Add stores, announces and selects the record. Every state change is raised as a property change,
 * a .NET event or a message on the optional Messenger. ResolveNeeds must be set before adding
 * records or creating views and graphs, because those paths call it directly.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.Interfaces;
using Zallevia.Commissioning.Common.Interfaces.Modules;
using Zallevia.Commissioning.Modules.Trace.Interfaces;

namespace Zallevia.Commissioning.Modules.Trace
{
    /// <summary>
    /// Manager for trace records and their custom views; all mutation of the record list goes
    /// through the private Add and Remove so notifications, selection and over-plot tracking stay
    /// in step.
    /// </summary>
    public class TraceRecordManager : ObservableBase, ITraceRecordManager, ICustomViewManager, IManager, INeedInitialization, INeedResolveNeedsMethod
    {
        /// <summary>
        /// Backing store for TraceRecordList; only Add and Remove change it.
        /// </summary>
        private readonly List<Interfaces.ITraceRecord> _traceRecordList = new List<Interfaces.ITraceRecord>();
        /// <summary>
        /// Starts with XyPlot alone; AddSupportedGraphType replaces the contents rather than
        /// appending to them.
        /// </summary>
        private readonly List<Interfaces.Enumerations.GraphType> _supportedGraphTypes = new List<Interfaces.Enumerations.GraphType>
        {
            Interfaces.Enumerations.GraphType.XyPlot
        };

        private bool _combineOnAdd;
        private bool _copyAndBlockViewPortEdit;
        private Interfaces.Enumerations.GraphType _defaultGraphType;
        private bool _isLiveTraceActive;
        /// <summary>
        /// Record used for over-plotting; it is only changed through
        /// CopyTraceRecordToLastOverPlotTraceRecord or cleared when that record is removed.
        /// </summary>
        private Interfaces.ITraceRecord _lastOverPlotTraceRecord;
        private Common.Interfaces.Messenger.IMessenger _messenger;
        private Interfaces.ITraceRecord _selectedTraceRecord;
        private Interfaces.Enumerations.TraceMode _traceMode;

        /// <summary>
        /// Callback that fills the dependencies of new views, graphs and the views and graphs of
        /// added records; it is invoked without a null check.
        /// </summary>
        public Action<object> ResolveNeeds { get; set; }

        public TraceRecordManager()
        {
        }

        [Obsolete("use parameterless constructor instead. And set The it via the INeedResolveNeedsMethod.ResolveNeeds property")]
        public TraceRecordManager(Action<object> resolveNeeds)
        {
            ResolveNeeds = resolveNeeds;
        }

        public event EventHandler<Common.EventArgs.DataEventArgs<Interfaces.Enumerations.TraceMode>> TraceModeChanged;

        public event EventHandler<Common.EventArgs.DataEventArgs<bool>> CopyAndBlockViewPortEditChanged;

        /// <summary>
        /// Builds a new read-only wrapper over the live list on each access, so callers see later
        /// additions and removals but cannot change the list themselves.
        /// </summary>
        public IReadOnlyList<Interfaces.ITraceRecord> TraceRecordList => new ReadOnlyCollection<Interfaces.ITraceRecord>(_traceRecordList);

        public Common.Interfaces.Messenger.IMessenger Messenger
        {
            get => _messenger;
            // Deregisters the previous messenger before storing the new one; assigning the same
            // instance again deregisters and then registers it once more, and assigning null only
            // deregisters.
            set
            {
                if (_messenger != null)
                {
                    DeregisterMessenger(_messenger);
                }
                _messenger = value;
                if (value != null)
                {
                    RegisterMessenger(value);
                }
            }
        }

        public Interfaces.Enumerations.TraceMode TraceMode
        {
            get => _traceMode;
            // Equal values return early, so no property change, event or message is raised twice
            // for the same mode.
            set
            {
                if (_traceMode == value)
                {
                    return;
                }

                _traceMode = value;
                // Switching into OverPlot captures the current selection before any notification,
                // so listeners of the mode change already see the matching
                // LastOverPlotTraceRecord; a selection that fails the data checks leaves the
                // previous over-plot record in place.
                if (_traceMode == Interfaces.Enumerations.TraceMode.OverPlot)
                {
                    CopySelectedTraceRecordToLastOverPlotTraceRecord();
                }

                OnPropertyChanged(nameof(TraceMode));
                TraceModeChanged?.Invoke(this, new Common.EventArgs.DataEventArgs<Interfaces.Enumerations.TraceMode>(_traceMode));
                Messenger?.Send(
                    Interfaces.Messenger.TraceMessageTypeDefines.TraceModeChanged,
                    this,
                    new Common.Interfaces.Messenger.DataMessageArgs<Interfaces.Enumerations.TraceMode>(_traceMode, loggingMessage: "TraceModeChanged"),
                    nameof(TraceMode));
            }
        }

        public bool CopyAndBlockViewPortEdit
        {
            get => _copyAndBlockViewPortEdit;
            set
            {
                if (value == _copyAndBlockViewPortEdit)
                {
                    return;
                }

                _copyAndBlockViewPortEdit = value;
                OnPropertyChanged(nameof(CopyAndBlockViewPortEdit));
                CopyAndBlockViewPortEditChanged?.Invoke(this, new Common.EventArgs.DataEventArgs<bool>(CopyAndBlockViewPortEdit));
                Messenger?.Send(
                    Interfaces.Messenger.TraceMessageTypeDefines.CopyAndBlockViewPortEditChanged,
                    this,
                    new Common.Interfaces.Messenger.DataMessageArgs<bool>(CopyAndBlockViewPortEdit, loggingMessage: "CopyAndBlockViewPortEditChanged"),
                    nameof(CopyAndBlockViewPortEdit));
                OnPropertyChanged(nameof(CopyAndBlockViewPortEdit));
            }
        }

        /// <summary>
        /// Read by ApplyDefaultPreferences; when false that method returns the record unchanged.
        /// </summary>
        public bool CombineOnAdd
        {
            get => _combineOnAdd;
            set
            {
                if (value == _combineOnAdd)
                {
                    return;
                }

                _combineOnAdd = value;
                OnPropertyChanged(nameof(CombineOnAdd));
            }
        }

        /// <summary>
        /// Changes how IsDataCorrupt judges records: while true, channels of different lengths are
        /// accepted.
        /// </summary>
        public bool IsLiveTraceActive
        {
            get => _isLiveTraceActive;
            set
            {
                if (value == _isLiveTraceActive)
                {
                    return;
                }

                _isLiveTraceActive = value;
                OnPropertyChanged(nameof(IsLiveTraceActive));
            }
        }

        public bool IsInitialized { get; private set; }

        /// <summary>
        /// Views of the current selection, or null when nothing is selected.
        /// </summary>
        public IReadOnlyList<Interfaces.ITraceRecordCustomView> CustomViewList => (IReadOnlyList<Interfaces.ITraceRecordCustomView>)SelectedTraceRecord?.Views;

        /// <summary>
        /// Only a property change in the messenger sense is sent here; no PropertyChanged is raised
        /// for this property.
        /// </summary>
        public Interfaces.ITraceRecord LastOverPlotTraceRecord
        {
            get => _lastOverPlotTraceRecord;
            private set
            {
                if (_lastOverPlotTraceRecord == value)
                {
                    return;
                }

                _lastOverPlotTraceRecord = value;
                OnLastOverPlotTraceResultChanged(value);
            }
        }

        /// <summary>
        /// Setting a new selection sends a SelectedTraceRecordChanged message; no PropertyChanged
        /// is raised.
        /// </summary>
        public Interfaces.ITraceRecord SelectedTraceRecord
        {
            get => _selectedTraceRecord;
            set
            {
                if (_selectedTraceRecord == value)
                {
                    return;
                }

                _selectedTraceRecord = value;
                OnSelectedTraceResultChanged(value);
            }
        }

        public Interfaces.Enumerations.GraphType DefaultGraphType
        {
            get => _defaultGraphType;
            private set
            {
                if (_defaultGraphType == value)
                {
                    return;
                }

                _defaultGraphType = value;
                OnPropertyChanged(nameof(DefaultGraphType));
            }
        }

        public IEnumerable<Interfaces.Enumerations.GraphType> SupportedGraphTypes => _supportedGraphTypes;

        /// <summary>
        /// Replaces the supported types with the distinct entries of the input, in input order. For
        /// input A, B, A with default C, the list becomes A, B and the default falls back to A.
        /// Null or empty input leaves both the list and the default unchanged.
        /// </summary>
        public void AddSupportedGraphType(IEnumerable<Interfaces.Enumerations.GraphType> lstGraphType, Interfaces.Enumerations.GraphType defaultGraphType)
        {
            if (lstGraphType == null || !lstGraphType.Any())
            {
                return;
            }

            _supportedGraphTypes.Clear();
            foreach (var graphType in lstGraphType)
            {
                if (!_supportedGraphTypes.Contains(graphType))
                {
                    _supportedGraphTypes.Add(graphType);
                }
            }

            // Contains is checked against the de-duplicated list, so a default that is not among
            // the new types always falls back to the first one.
            DefaultGraphType = _supportedGraphTypes.Contains(defaultGraphType) ? defaultGraphType : _supportedGraphTypes.First();
            OnPropertyChanged(nameof(SupportedGraphTypes));
        }

        /// <summary>
        /// Rejects records that fail IsDataCorrupt (with an error log) and records already in the
        /// list; otherwise it gives the record a unique name and passes it to Add.
        /// </summary>
        public void AddTraceRecord(Interfaces.ITraceRecord traceRecord)
        {
            if (IsDataCorrupt(traceRecord))
            {
                Messenger?.Logger?.Error("TraceResult does not contain data");
                return;
            }

            if (TraceRecordList == null || TraceRecordList.Contains(traceRecord))
            {
                return;
            }

            // A blank name is replaced by the localized recording text before deduplication, so
            // unnamed records become that text, then that text with 1, 2 and so on.
            if (string.IsNullOrWhiteSpace(traceRecord.Name))
            {
                traceRecord.Name = Localization.LocalizedTexts.RecordingNameText;
            }

            // The prefix filter only narrows the candidates, since every generated name begins
            // with the base name.
            var similarNames = TraceRecordList
                .Where(x => x.Name.StartsWith(traceRecord.Name))
                .Select(y => y.Name)
                .ToList();

            var newName = traceRecord.Name;
            var counter = 1;
            // Appends a counter until the name is free. With existing names Rec and Rec1, a new
            // Rec first tries Rec, then Rec1, and ends as Rec2.
            while (similarNames.Contains(newName))
            {
                newName = traceRecord.Name + counter;
                counter++;
            }

            traceRecord.Name = newName;

            // The record's name is already final here, so listeners of the added message see the
            // deduplicated name.
            Add(traceRecord);
        }

        /// <summary>
        /// Returns false for null or for a record not in the list; otherwise the result of Remove,
        /// which also disposes the record.
        /// </summary>
        public bool RemoveTraceRecord(Interfaces.ITraceRecord traceRecord)
        {
            if (traceRecord == null)
            {
                return false;
            }

            if (TraceRecordList == null || !TraceRecordList.Contains(traceRecord))
            {
                return false;
            }

            return Remove(traceRecord);
        }

        /// <summary>
        /// CheckTraceRecordIsInTraceRecordList returns true when the record is absent, so the
        /// over-plot record is added only if it is not already listed; AddTraceRecord still applies
        /// its own checks and renaming.
        /// </summary>
        public void CopyLastOverPlotTraceRecordToTraceRecordList()
        {
            if (CheckTraceRecordIsInTraceRecordList(LastOverPlotTraceRecord))
            {
                AddTraceRecord(LastOverPlotTraceRecord);
            }
        }

        /// <summary>
        /// Picks the record with the latest CreationDateTime; on equal times the earlier entry in
        /// the list wins because the comparison is strict.
        /// </summary>
        public void CopyLastTraceRecordToLastOverPlotTraceRecord()
        {
            Interfaces.ITraceRecord lastTrace = null;

            if (TraceRecordList?.Any() == true)
            {
                foreach (var traceRecord in TraceRecordList)
                {
                    if (traceRecord != null)
                    {
                        if (lastTrace == null || lastTrace.CreationDateTime < traceRecord.CreationDateTime)
                        {
                            lastTrace = traceRecord;
                        }
                    }
                }

                CopyTraceRecordToLastOverPlotTraceRecord(lastTrace);
            }
            else
            {
                // Passing null fails IsDataCorrupt, so an empty list leaves
                // LastOverPlotTraceRecord as it was instead of clearing it.
                CopyTraceRecordToLastOverPlotTraceRecord(null);
            }
        }

        /// <summary>
        /// Only records that pass IsDataCorrupt are accepted; null or invalid input is ignored
        /// silently.
        /// </summary>
        public void CopyTraceRecordToLastOverPlotTraceRecord(Interfaces.ITraceRecord traceRecord)
        {
            if (!IsDataCorrupt(traceRecord))
            {
                LastOverPlotTraceRecord = traceRecord;
            }
        }

        public void CopySelectedTraceRecordToLastOverPlotTraceRecord()
        {
            CopyTraceRecordToLastOverPlotTraceRecord(SelectedTraceRecord);
        }

        /// <summary>
        /// PostInitialize runs before IsInitialized turns true, so overrides still see the manager
        /// as uninitialized.
        /// </summary>
        public void Initialize()
        {
            PostInitialize();

            IsInitialized = true;
        }

        /// <summary>
        /// Both notification methods have empty bodies; calling them does not pause or resume any
        /// messages.
        /// </summary>
        public void SuspendNotifications()
        {
        }

        public void ResumeNotifications()
        {
        }

        /// <inheritdoc />
        public bool IsSameViewNameAlreadyUsed(string newViewName, string existingViewName)
        {
            // A blank candidate never counts as used.
            if (string.IsNullOrWhiteSpace(newViewName))
            {
                return false;
            }

            var viewName = newViewName.Trim();
            // Every view in every record whose name equals the existing name is skipped, not just
            // the view being renamed, so a rename that only changes case or spacing is allowed.
            var ignore = existingViewName?.Trim();
            // Comparison is case-insensitive and spans the views of all records, not only the
            // selected one. For example, renaming to " view2 " is refused if any record has a view
            // named View2.
            return TraceRecordList.Any(
                    traceRecord => traceRecord.Views.Any(
                        view => !string.Equals(view.Name, ignore, StringComparison.OrdinalIgnoreCase)
                                && string.Equals(view.Name, viewName, StringComparison.OrdinalIgnoreCase)));
        }

        /// <summary>
        /// Renames only views of the selected record, refuses names already in use, and stores the
        /// new name untrimmed before sending a rename message.
        /// </summary>
        public void RenameCustomView(Interfaces.ITraceRecordCustomView traceRecordCustomView, string newName)
        {
            if (traceRecordCustomView == null || string.IsNullOrWhiteSpace(newName))
            {
                return;
            }

            if (SelectedTraceRecord == null || !SelectedTraceRecord.Views.Contains(traceRecordCustomView))
            {
                return;
            }

            if (IsSameViewNameAlreadyUsed(newName, traceRecordCustomView.Name))
            {
                return;
            }

            traceRecordCustomView.Name = newName;
            OnCustomViewNameChanged(traceRecordCustomView);
        }

        /// <summary>
        /// Adds a new auto-named view, with one default graph, to the selected record; it does
        /// nothing when nothing is selected.
        /// </summary>
        public void AddCustomViewForSelectedParent()
        {
            if (SelectedTraceRecord == null)
            {
                return;
            }

            OnAddCustomViewToTraceRecord(SelectedTraceRecord);
        }

        /// <summary>
        /// Searches all records for the first one holding a view with the same Id, then removes the
        /// given instance from that record's views; the message is sent only if that removal
        /// succeeds.
        /// </summary>
        public bool RemoveCustomView(Interfaces.ITraceRecordCustomView traceRecordCustomView)
        {
            if (traceRecordCustomView == null)
            {
                return false;
            }

            var graphOwner = TraceRecordList.FirstOrDefault(o => o.Views.Any(v => v.Id == traceRecordCustomView.Id));
            if (graphOwner == null || !graphOwner.Views.Remove(traceRecordCustomView))
            {
                return false;
            }

            OnTraceRecordCustomViewRemoved(traceRecordCustomView);
            return true;
        }

        /// <summary>
        /// Same as AddCustomViewForSelectedParent, but for an explicit record that does not need to
        /// be in the list.
        /// </summary>
        public void CreateCustomViewForTraceRecord(Interfaces.ITraceRecord traceRecord)
        {
            if (traceRecord == null)
            {
                return;
            }

            OnAddCustomViewToTraceRecord(traceRecord);
        }

        /// <summary>
        /// Creates an empty graph, resolves its dependencies, names it uniquely within this view
        /// only and hands it to the view with the requested type.
        /// </summary>
        public void AddGraphInCustomView(Interfaces.ITraceRecordCustomView traceRecordCustomView, Interfaces.Enumerations.GraphType graphType)
        {
            if (traceRecordCustomView == null)
            {
                return;
            }

            var traceRecordGraph = new TraceRecordGraph(new List<Interfaces.ITraceRecordViewGraphChannels>());
            ResolveNeeds(traceRecordGraph);

            var similarNames = traceRecordCustomView
                .Graphs
                .Select(g => g.Name)
                .ToList();

            // The localized graph text is formatted with an empty argument to get the base name;
            // numbering starts at 1. With graphs named after the base plus 1 and 2 already
            // present, the new graph gets 3.
            var name = string.Format(Localization.LocalizedTexts.TraceRecordGraphText, string.Empty);
            var ct = 1;
            var newName = name + ct;
            while (similarNames.Contains(newName))
            {
                ct++;
                newName = name + ct;
            }

            traceRecordGraph.Name = newName; 

            // The type is set on the graph and also passed to AddGraph.
            traceRecordGraph.GraphType = graphType;
            traceRecordCustomView.AddGraph(traceRecordGraph, graphType);
        }

        /// <summary>
        /// Removes every graph in the view, not just one.
        /// </summary>
        public void RemoveGraphFromCustomView(Interfaces.ITraceRecordCustomView traceRecordCustomView)
        {
            if (traceRecordCustomView == null)
            {
                return;
            }

            // Iterates over a snapshot, because RemoveGraph changes the collection being
            // enumerated.
            foreach (var graph in traceRecordCustomView.Graphs.ToList())
            {
                traceRecordCustomView.RemoveGraph(graph);
            }
        }

        /// <summary>
        /// Extension hook for derived managers, called by Initialize.
        /// </summary>
        protected virtual void PostInitialize()
        { 
        
        }

        /// <summary>
        /// Returns true only when the record is not in the list, which is the condition
        /// CopyLastOverPlotTraceRecordToTraceRecordList needs before adding.
        /// </summary>
        public bool CheckTraceRecordIsInTraceRecordList(Interfaces.ITraceRecord traceRecord)
        {
            var readOnlyTraceRecord = TraceRecordList;
            return readOnlyTraceRecord != null && !readOnlyTraceRecord.Contains(traceRecord);
        }

        /// <summary>
        /// Treats a record as unusable when it is null, has no channels or lacks a channel with its
        /// TimeChannelId.
        /// </summary>
        private bool IsDataCorrupt(Interfaces.ITraceRecord traceRecord)
        {
            if (traceRecord?.TraceRecordChannels == null)
            {
                return true;
            }

            // An empty channel collection is rejected here, before the time-channel lookup.
            if (!traceRecord.TraceRecordChannels.Any())
            {
                return true;
            }

            // time channel need to exist
            if (traceRecord.TraceRecordChannels.FirstOrDefault(x => x.ChannelId == traceRecord.TimeChannelId) == null)
            {
                return true;
            }

            // If it's not a live trace all channels needs to contain the same amount of entries.
            if (!IsLiveTraceActive)
            {
                // Compares every channel length to the first one. Lengths 5, 5, 4 or 0, 0 count as
                // corrupt, while 5, 5, 5 passes.
                var traceLength = traceRecord.TraceRecordChannels.Select(x => x.Values.Count).ToList();

                return traceLength.Any(x => x <= 0 || x != traceLength.FirstOrDefault());
            }

            return false;
        }

        private void Add(Interfaces.ITraceRecord traceRecord)
        {
            if (traceRecord == null)
            {
                return;
            }
            // The record goes into the list before any notification, so handlers that read
            // TraceRecordList already find it.
            _traceRecordList.Add(traceRecord);
            OnPropertyChanged(nameof(TraceRecordList));
            OnTraceRecordAdded(traceRecord);
            // Each new record becomes the selection, which sends a selection message after the
            // added message.
            SelectedTraceRecord = traceRecord;
            // In OverPlot mode the newest record also becomes the over-plot record, provided it
            // passes the data checks again.
            if (TraceMode == Interfaces.Enumerations.TraceMode.OverPlot)
            {
                CopyTraceRecordToLastOverPlotTraceRecord(traceRecord);
            }

            // Views and graphs that arrive with the record are resolved after it is announced and
            // selected.
            foreach (var view in traceRecord.Views)
            {
                ResolveNeeds(view);

                foreach (var graph in view.Graphs)
                {
                    ResolveNeeds(graph);
                }
            }
        }

        /// <summary>
        /// The record is disposed only after it has left the list and the removal and selection
        /// have been announced, so listeners of the removal get a live instance.
        /// </summary>
        private bool Remove(Interfaces.ITraceRecord traceRecord)
        {
            if (traceRecord == null)
            {
                return false;
            }
            // Removing from the list and announcing it come first, so the selection fallback below
            // is chosen from the remaining records.
            _traceRecordList.Remove(traceRecord);
            OnPropertyChanged(nameof(TraceRecordList));
            OnTraceRecordRemoved(traceRecord);

            // A removed selection falls back to the last remaining record, or to null when the
            // list is empty.
            if (Equals(SelectedTraceRecord, traceRecord))
            {
                SelectedTraceRecord = TraceRecordList?.LastOrDefault();
            }

            // Clears the over-plot record directly through its setter; this is the only path that
            // can set it to null.
            if (Equals(LastOverPlotTraceRecord, traceRecord))
            {
                LastOverPlotTraceRecord = null;
            }

            traceRecord.Dispose();

            return true;
        }

        /// <summary>
        /// Builds an empty view, resolves its dependencies, names it uniquely among this record's
        /// views, adds it, announces it and then gives it one graph of DefaultGraphType.
        /// </summary>
        private void OnAddCustomViewToTraceRecord(Interfaces.ITraceRecord traceRecord)
        {
            var traceRecordCustomView = new TraceRecordCustomView(new List<Interfaces.ITraceRecordGraph>());
            ResolveNeeds(traceRecordCustomView);

            var similarNames = traceRecord
                .Views
                .Select(g => g.Name)
                .ToList();

            // Uses the same numbering scheme as graph names, starting at the localized view text
            // plus 1; it does not consult IsSameViewNameAlreadyUsed, so names may repeat across
            // records.
            var name = string.Format(Localization.LocalizedTexts.TraceRecordViewText, string.Empty);
            var ct = 1;
            var newName = name + ct;
            while (similarNames.Contains(newName))
            {
                ct++;
                newName = name + ct;
            }

            traceRecordCustomView.Name = newName;

            traceRecord.Views.Add(traceRecordCustomView);
            OnTraceRecordCustomViewAdded(traceRecordCustomView);
            // The default graph is added after the view-added message, so listeners first see the
            // view with no graphs.
            AddGraphInCustomView(traceRecordCustomView, DefaultGraphType);
        }

        /// <summary>
        /// Disposes every record still in the list; the list itself is not emptied.
        /// </summary>
        protected override void DisposeManaged()
        {
            base.DisposeManaged();

            foreach (var traceRecord in TraceRecordList)
            {
                traceRecord.Dispose();
            }

            // Assigning null runs DeregisterMessenger on the current messenger.
            Messenger = null;
        }

        #region Message sending functions

        /// <summary>
        /// Sends the new over-plot record, which may be null after a removal.
        /// </summary>
        private void OnLastOverPlotTraceResultChanged(Interfaces.ITraceRecord traceRecord)
        {
            Messenger?.Send(
                Interfaces.Messenger.TraceMessageTypeDefines.LastOverPlotTraceRecordChanged,
                this,
                new Common.Interfaces.Messenger.DataMessageArgs<Interfaces.ITraceRecord>(
                    traceRecord,
                    Common.Interfaces.Messenger.LoggingLevel.Verbose,
                    "Last offset trace result changed"),
                nameof(OnLastOverPlotTraceResultChanged));
        }

        private void OnTraceRecordAdded(Interfaces.ITraceRecord traceRecord)
        {
            Messenger?.Send(
                Interfaces.Messenger.TraceMessageTypeDefines.TraceRecordAdded,
                this,
                new Common.Interfaces.Messenger.DataMessageArgs<Interfaces.ITraceRecord>(
                    traceRecord,
                    Common.Interfaces.Messenger.LoggingLevel.Verbose,
                    "New trace record added"),
                nameof(OnTraceRecordAdded));
        }

        private void OnTraceRecordRemoved(Interfaces.ITraceRecord traceRecord)
        {
            Messenger?.Send(
                Interfaces.Messenger.TraceMessageTypeDefines.TraceRecordRemoved,
                this,
                new Common.Interfaces.Messenger.DataMessageArgs<Interfaces.ITraceRecord>(
                    traceRecord,
                    Common.Interfaces.Messenger.LoggingLevel.Verbose,
                    "Trace record removed"),
                nameof(OnTraceRecordRemoved));
        }

        private void OnSelectedTraceResultChanged(Interfaces.ITraceRecord traceRecord)
        {
            Messenger?.Send(
                Interfaces.Messenger.TraceMessageTypeDefines.SelectedTraceRecordChanged,
                this,
                new Common.Interfaces.Messenger.DataMessageArgs<Interfaces.ITraceRecord>(
                    traceRecord,
                    Common.Interfaces.Messenger.LoggingLevel.Verbose,
                    "Selected trace record changed"),
                nameof(OnSelectedTraceResultChanged));
        }

        private void OnTraceRecordCustomViewAdded(Interfaces.ITraceRecordCustomView traceRecordCustomView)
        {
            Messenger?.Send(
                Interfaces.Messenger.TraceMessageTypeDefines.TraceRecordCustomViewAdded,
                this,
                new Common.Interfaces.Messenger.DataMessageArgs<Interfaces.ITraceRecordCustomView>(
                    traceRecordCustomView,
                    Common.Interfaces.Messenger.LoggingLevel.Verbose,
                    "New trace record custom view added"),
                nameof(OnTraceRecordCustomViewAdded));
        }

        private void OnTraceRecordCustomViewRemoved(Interfaces.ITraceRecordCustomView traceRecordCustomView)
        {
            Messenger?.Send(
                Interfaces.Messenger.TraceMessageTypeDefines.TraceRecordCustomViewRemoved,
                this,
                new Common.Interfaces.Messenger.DataMessageArgs<Interfaces.ITraceRecordCustomView>(
                    traceRecordCustomView,
                    Common.Interfaces.Messenger.LoggingLevel.Verbose,
                    "New trace record custom view removed"),
                nameof(OnTraceRecordCustomViewRemoved));
        }

        private void OnCustomViewNameChanged(Interfaces.ITraceRecordCustomView traceRecordCustomView)
        {
            Messenger?.Send(
                Interfaces.Messenger.TraceMessageTypeDefines.TraceRecordViewNameRefresh,
                this,
                new Common.Interfaces.Messenger.DataMessageArgs<Interfaces.ITraceRecordCustomView>(
                    traceRecordCustomView,
                    Common.Interfaces.Messenger.LoggingLevel.Verbose,
                    "Trace record custom view renamed"),
                nameof(OnCustomViewNameChanged));
        }

        /// <summary>
        /// Hooks that derived managers use to subscribe to and unsubscribe from messenger traffic;
        /// the Messenger setter calls them.
        /// </summary>
        protected virtual void RegisterMessenger(Common.Interfaces.Messenger.IMessenger messenger)
        {
        }

        protected virtual void DeregisterMessenger(Common.Interfaces.Messenger.IMessenger messenger)
        {
        }

        #endregion

        /// <summary>
        /// Returns the same instance it received, changed in place only when CombineOnAdd is true
        /// and the record has channels.
        /// </summary>
        public Interfaces.ITraceRecord ApplyDefaultPreferences(Interfaces.ITraceRecord traceRecord)
        {
            if (!CombineOnAdd)
            {
                return traceRecord;
            }

            // Groups channels by unit; Lookup groups keep the order in which each key first
            // appears, so axis numbers follow channel order.
            var channelLookup = traceRecord?.TraceRecordChannels?.ToLookup(x => x.Unit);
            uint axisCounter = 0;

            if (channelLookup == null)
            {
                return traceRecord;
            }

            // Channels with a blank unit are left untouched and use no axis number.
            foreach (var unit in channelLookup)
            {
                if (string.IsNullOrWhiteSpace(unit.Key))
                {
                    continue;
                }

                // Within one unit, each non-null value type gets its own axis group; channels with
                // a null value type are left untouched.
                var unitTypes = unit.ToLookup(x => x.ValueType);
                foreach (var unitType in unitTypes)
                {
                    if (unitType.Key == null)
                    {
                        continue;
                    }

                    foreach (var channel in unitType)
                    {
                        // All channels with the same unit and value type share one axis group. For
                        // example, with units V (value types A and B) and then U (value type A),
                        // V/A gets 0, V/B gets 1 and U/A gets 2.
                        channel.IsCombined = true;
                        channel.AxisGroupId = axisCounter;
                    }

                    // Counts up across all units, so axis group numbers are unique within the
                    // record.
                    axisCounter++;
                }
            }

            return traceRecord;
        }
    }
}
