/*
 * Keeps an ordered list of multi-trace records, tracks which one is selected, and manages the
 * trace records, custom views and graphs inside them. Most changes are announced as typed messages
 * through the optional messenger and are skipped when none is set; changes to the record list and
 * the graph-type properties also raise property-changed notifications. New views and graphs are
 * created here, handed to the ResolveNeeds callback and given numbered names that don't clash with
 * their siblings. Adding a record selects it, and removing the selected record disposes it and
 * selects the last remaining one. Subclasses hook messenger registration and initialization
 * through virtual methods.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Modules.Trace.Interfaces;
using Zallevia.Commissioning.Modules.Trace.Interfaces.Enumerations;
using Zallevia.Commissioning.Modules.Trace.Interfaces.Messenger;
using Zallevia.Commissioning.Modules.Trace.Localization;

namespace Zallevia.Commissioning.Modules.Trace
{
    public class MultiTraceRecordManager : ObservableBase, IMultiTraceRecordManager
    {
        /// <summary>
        /// Starts at the enum's default value and changes only through AddSupportedGraphType; every
        /// new custom view gets one graph of this type.
        /// </summary>
        private GraphType _defaultGraphType;
        private IMessenger _messenger;
        private readonly List<IMultiTraceRecord> _multiTraceRecordList = new List<IMultiTraceRecord>();
        private IMultiTraceRecord _selectedMultiTraceRecord;
        /// <summary>
        /// Starts with XyPlot only, and AddSupportedGraphType replaces the whole list rather than
        /// extending it; DefaultGraphType is not set to match it until that call.
        /// </summary>
        private readonly List<GraphType> _supportedGraphTypes = new List<GraphType>() { GraphType.XyPlot };

        /// <summary>
        /// The callback must be set before any record, view or graph is added, because it is
        /// invoked without a null check on each newly created view and graph and on the views and
        /// graphs of each added record.
        /// </summary>
        public MultiTraceRecordManager(Action<object> resolveNeeds)
        {
            ResolveNeeds = resolveNeeds;
        }

        /// <summary>
        /// Each read builds a new read-only wrapper over the live internal list, so it reflects
        /// later adds and removes rather than being a snapshot.
        /// </summary>
        public IReadOnlyList<IMultiTraceRecord> MultiTraceRecordList =>
            new ReadOnlyCollection<IMultiTraceRecord>(this._multiTraceRecordList);

        public IMultiTraceRecord SelectedMultiTraceRecord
        {
            get => _selectedMultiTraceRecord;
            set
            {
                // Reference equality means re-assigning the current record sends no message;
                // assigning null is allowed and sends a selection message carrying null.
                if (ReferenceEquals(_selectedMultiTraceRecord, value))
                {
                    return;
                }

                _selectedMultiTraceRecord = value;
                OnSelectedMultiTraceResultChanged(value);
            }
        }

        public IMessenger Messenger
        {
            get => this._messenger;
            set
            {
                // The old messenger is always deregistered before the new one is registered, even
                // when the same instance is assigned again; assigning null only deregisters.
                var oldMessenger = this._messenger;
                if (oldMessenger != null)
                {
                    this.DeregisterMessenger(oldMessenger);
                }

                this._messenger = value;
                if (value != null)
                {
                    this.RegisterMessenger(value);
                }
            }
        }

        public bool IsInitialized { get; private set; }
        /// <summary>
        /// Null when no record is selected.
        /// </summary>
        public IReadOnlyList<ITraceRecordCustomView> CustomViewList => (IReadOnlyList<ITraceRecordCustomView>)SelectedMultiTraceRecord?.Views;

        public GraphType DefaultGraphType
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

        public IEnumerable<GraphType> SupportedGraphTypes => _supportedGraphTypes;

        /// <summary>
        /// A null or empty sequence leaves both the supported list and the default untouched.
        /// Duplicates are dropped, keeping first-seen order, and a requested default that isn't in
        /// the list falls back to the first entry. Example: input types A, B, A with default C
        /// gives the list A, B and default A.
        /// </summary>
        public void AddSupportedGraphType(IEnumerable<GraphType> lstGraphType, GraphType defaultGraphType)
        {
            if (lstGraphType == null || !lstGraphType.Any())
            {
                return;
            }

            _supportedGraphTypes.Clear();

            foreach (var graphType in lstGraphType)
            {
                if (_supportedGraphTypes.Contains(graphType) == false)
                {
                    _supportedGraphTypes.Add(graphType);
                }
            }

            // The DefaultGraphType setter raises its notification only when the value actually
            // changes, whereas SupportedGraphTypes is always notified below.
            DefaultGraphType = _supportedGraphTypes.Contains(defaultGraphType) ? defaultGraphType : _supportedGraphTypes.FirstOrDefault();

            OnPropertyChanged(nameof(SupportedGraphTypes));
        }

        /// <summary>
        /// PostInitialize runs before IsInitialized is set, so subclass code in it still sees
        /// false.
        /// </summary>
        public void Initialize()
        {
            PostInitialize();

            this.IsInitialized = true;
        }
        /// <summary>
        /// Has no effect; messages and property notifications keep being sent regardless of these
        /// two calls.
        /// </summary>
        public void SuspendNotifications()
        {
        }
        public void ResumeNotifications()
        {
        }
        public void AddMultiTraceRecord(IMultiTraceRecord multiTraceRecord)
        {
            // A record already in the list is ignored silently, so its name is not changed a
            // second time.
            if (multiTraceRecord == null || this.MultiTraceRecordList == null || this.MultiTraceRecordList.Contains(multiTraceRecord))
            {
                return;
            }

            //set a default name if no name is given
            if (String.IsNullOrWhiteSpace(multiTraceRecord.Name))
            {
                multiTraceRecord.Name = LocalizedTexts.MultiTraceRecordText;
            }

            //check if the name already exists. if yes, rename it
            var names = this.MultiTraceRecordList.Where(x => x.Name.StartsWith(multiTraceRecord.Name)).Select(y => y.Name).ToList();
            // Only names starting with the base name are collected, which is enough because every
            // candidate starts with it. The first suffix tried is 1: with base name "Trace" and
            // existing "Trace" and "Trace1", the loop tries "Trace1", then settles on "Trace2". A
            // name that is free stays unchanged.
            int counter = 1;
            var newViewName = multiTraceRecord.Name;
            while (names.Contains(newViewName))
            {
                newViewName = multiTraceRecord.Name + counter.ToString();
                counter++;
            }

            multiTraceRecord.Name = newViewName;

            // Also makes the new record the selected one.
            this.Add(multiTraceRecord);
        }

        public bool RemoveMultiTraceRecord(IMultiTraceRecord multiTraceRecord)
        {
            if (multiTraceRecord == null)
            {
                return false;
            }

            if (this.MultiTraceRecordList == null || !this.MultiTraceRecordList.Contains(multiTraceRecord))
            {
                //do not remove data from Ui as this trace has not been added to manager
                return false;
            }

            // The record is disposed before it leaves the list.
            return this.Remove(multiTraceRecord);
        }

        public void AddTraceRecord(IMultiTraceRecord multiTraceRecord, ITraceRecord traceRecord)
        {
            if (multiTraceRecord == null || traceRecord == null)
            {
                return;
            }

            // Trace records can only be attached to records this manager holds, and a trace record
            // already present is not added twice.
            if (!this._multiTraceRecordList.Contains(multiTraceRecord))
            {
                return;
            }

            if (multiTraceRecord.TraceRecords.Contains(traceRecord))
            {
                return;
            }

            multiTraceRecord.TraceRecords.Add(traceRecord);

            // The record list itself is unchanged; the notification lets bindings to the list
            // refresh their view of the record's contents.
            this.OnPropertyChanged(nameof(MultiTraceRecordList));

            var multiTraceRecordToTraceRecordPair =
                new KeyValuePair<IMultiTraceRecord, ITraceRecord>(multiTraceRecord, traceRecord);

            this.OnTraceRecordAddedToMultiTrace(multiTraceRecordToTraceRecordPair);
        }

        public bool RemoveTraceRecord(ITraceRecord traceRecord)
        {
            if (traceRecord == null)
            {
                return false;
            }

            // Stops at the first record that held the trace record, so if the same trace record
            // sits in several records the others keep it. Records whose TraceRecords is null are
            // skipped.
            foreach (var multiTraceRecord in this.MultiTraceRecordList)
            {
                if (multiTraceRecord.TraceRecords?.Remove(traceRecord) == true)
                {
                    OnTraceRecordRemoved(traceRecord);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Builds a view the same way as CreateCustomView, but for the selected record.
        /// </summary>
        public void AddCustomViewForSelectedParent()
        {
            if (SelectedMultiTraceRecord == null)
            {
                return;
            }

            OnCustomViewAddedForMultiTraceRecord(SelectedMultiTraceRecord);
        }

        public bool RemoveCustomView(ITraceRecordCustomView multiTraceRecordCustomView)
        {
            if (multiTraceRecordCustomView == null || SelectedMultiTraceRecord == null)
            {
                return false;
            }

            // Only views of the selected record can be removed here; a view of any other record
            // returns false.
            if (SelectedMultiTraceRecord.Views.Contains(multiTraceRecordCustomView))
            {
                SelectedMultiTraceRecord.Views.Remove(multiTraceRecordCustomView);

                OnMultiTraceRecordCustomViewRemoved(multiTraceRecordCustomView);
                return true;
            }

            return false;
        }

        public void CreateCustomView(IMultiTraceRecord multiTraceRecord)
        {
            if (multiTraceRecord == null)
            {
                return;
            }

            OnCustomViewAddedForMultiTraceRecord(multiTraceRecord);
        }

        /// <summary>
        /// The graph name is the localized graph text formatted with an empty argument plus the
        /// lowest number from 1 upward that no sibling graph uses: if numbers 1 and 3 are taken,
        /// the new graph gets 2. No message is sent for the new graph.
        /// </summary>
        public void AddGraphInCustomView(ITraceRecordCustomView multiTraceRecordCustomView, GraphType graphType)
        {
            if (multiTraceRecordCustomView == null)
            {
                return;
            }

            var traceRecordGraph = new TraceRecordGraph(new List<ITraceRecordViewGraphChannels>());
            // Resolved before it is named and added to the view.
            this.ResolveNeeds.Invoke(traceRecordGraph);

            //check if a graph of the same name already exists for this view. if yes, rename it
            var names = multiTraceRecordCustomView.Graphs.Select(g => g.Name).ToList();
            var text = string.Format(LocalizedTexts.TraceRecordGraphText, string.Empty);
            var counter = 1;
            var newViewName = text + counter;
            while (names.Contains(newViewName))
            {
                counter++;
                newViewName = text + counter;
            }

            traceRecordGraph.Name = newViewName;

            traceRecordGraph.GraphType = graphType;

            multiTraceRecordCustomView.AddGraph(traceRecordGraph, graphType);
        }

        public void RemoveGraphFromCustomView(ITraceRecordCustomView multiTraceRecordCustomView)
        {
            if (multiTraceRecordCustomView == null)
            {
                return;
            }
            // Iterates over a copy so that RemoveGraph may change Graphs during the loop.
            foreach (var graph in multiTraceRecordCustomView.Graphs.ToList())
            {
                multiTraceRecordCustomView.RemoveGraph(graph);
            }
        }

        /// <summary>
        /// Comparison trims both sides and ignores case, and any view named like existingViewName
        /// is left out, so a view can keep its own name or change only its case. Example: with
        /// views "Main" and "Extra", renaming "Main" to " main " returns false, while renaming it
        /// to "EXTRA" returns true. Returns false when no record is selected.
        /// </summary>
        public bool IsSameViewNameAlreadyUsed(string newViewName, string existingViewName)
        {
            if (string.IsNullOrWhiteSpace(newViewName))
            {
                return false;
            }

            var name = newViewName.Trim();
            var ignore = existingViewName?.Trim();

            if (SelectedMultiTraceRecord == null)
            {
                return false;
            }

            return SelectedMultiTraceRecord.Views.Any(view =>
                !string.Equals(view.Name?.Trim(), ignore, StringComparison.OrdinalIgnoreCase) &&
                string.Equals(view.Name?.Trim(), name, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Renaming only applies to views of the selected record, and a clashing name is rejected
        /// silently. The name is stored as given, untrimmed, even though the clash check trims it.
        /// </summary>
        public void RenameCustomView(ITraceRecordCustomView traceRecordCustomView, string newName)
        {
            if (traceRecordCustomView == null || string.IsNullOrWhiteSpace(newName))
            {
                return;
            }

            if (SelectedMultiTraceRecord == null || !SelectedMultiTraceRecord.Views.Contains(traceRecordCustomView))
            {
                return;
            }

            if (this.IsSameViewNameAlreadyUsed(newName, traceRecordCustomView.Name))
            {
                return;
            }

            traceRecordCustomView.Name = newName;

            OnCustomViewNameChanged(traceRecordCustomView);
        }


        /// <summary>
        /// Public and settable, so the callback can be swapped after construction; later creations
        /// use the new one.
        /// </summary>
        public Action<object> ResolveNeeds { get;  set; }
        /// <summary>
        /// Called from the Messenger setter with each newly assigned non-null messenger.
        /// </summary>
        protected virtual void RegisterMessenger(IMessenger messenger)
        {
        }

        /// <summary>
        /// Called from the Messenger setter with the previous messenger before it is replaced,
        /// including when the manager is disposed.
        /// </summary>
        protected virtual void DeregisterMessenger(IMessenger messenger)
        {
        }

        protected virtual void PostInitialize()
        {
        }

        /// <summary>
        /// Clearing the messenger first deregisters it, so disposal sends no messages. Records are
        /// disposed but stay in the list.
        /// </summary>
        protected override void DisposeManaged()
        {
            base.DisposeManaged();
            this.Messenger = null;
            foreach (var multiTraceRecord in this.MultiTraceRecordList)
            {
                multiTraceRecord.Dispose();
            }
        }

        #region PRIVATE METHODS
        /// <summary>
        /// The order matters to receivers: the list change and the added message go out first, then
        /// the selection change, and only after that are the record's existing views and graphs
        /// passed to ResolveNeeds.
        /// </summary>
        private void Add(IMultiTraceRecord multiTraceRecord)
        {
            if (multiTraceRecord == null)
            {
                return;
            }

            this._multiTraceRecordList.Add(multiTraceRecord);

            this.OnPropertyChanged(nameof(MultiTraceRecordList));

            this.OnMultiTraceRecordAdded(multiTraceRecord);

            this.SelectedMultiTraceRecord = multiTraceRecord;

            foreach (var traceCustomView in multiTraceRecord.Views)
            {
                this.ResolveNeeds.Invoke(traceCustomView);
                foreach (var traceRecordGraph in traceCustomView.Graphs)
                {
                    this.ResolveNeeds.Invoke(traceRecordGraph);
                }
            }
        }

        /// <summary>
        /// Receivers of the removal message get an already disposed record.
        /// </summary>
        private bool Remove(IMultiTraceRecord multiTraceRecord)
        {
            if (multiTraceRecord == null)
            {
                return false;
            }

            multiTraceRecord.Dispose();

            this._multiTraceRecordList.Remove(multiTraceRecord);

            this.OnPropertyChanged(nameof(MultiTraceRecordList));

            this.OnMultiTraceRecordRemoved(multiTraceRecord);

            // When the selected record is removed, selection moves to the last remaining record,
            // or to null when the list is now empty.
            if (Equals(this.SelectedMultiTraceRecord, multiTraceRecord))
            {
                this.SelectedMultiTraceRecord = this._multiTraceRecordList?.LastOrDefault();
            }

            return true;
        }

        /// <summary>
        /// Despite its name this does the work itself. It creates the view, names it with the
        /// localized view text plus the lowest free number from 1, adds it to the record, announces
        /// it, and then adds one graph of DefaultGraphType. Receivers of the added message
        /// therefore see the view before it has any graph.
        /// </summary>
        private void OnCustomViewAddedForMultiTraceRecord(IMultiTraceRecord multiTraceRecord)
        {
            if (multiTraceRecord == null)
            {
                return;
            }

            var customView = new TraceRecordCustomView(new List<ITraceRecordGraph>());
            ResolveNeeds.Invoke(customView);

            //check if a view of the same name already exists. if yes, rename it
            var names = multiTraceRecord.Views.Select(g => g.Name).ToList();
            var text = string.Format(LocalizedTexts.TraceRecordViewText, string.Empty);
            var counter = 1;
            var newViewName = text + counter;
            while (names.Contains(newViewName))
            {
                counter++;
                newViewName = text + counter;
            }

            customView.Name = newViewName;

            multiTraceRecord.Views.Add(customView);

            OnMultiTraceRecordCustomViewAdded(customView);

            AddGraphInCustomView(customView, DefaultGraphType);
        }

        /// <summary>
        /// Like the other senders below, this sends nothing when no messenger is assigned.
        /// </summary>
        private void OnMultiTraceRecordAdded(IMultiTraceRecord multiTraceRecord)
        {
            this.Messenger?.Send(TraceMessageTypeDefines.MultiTraceRecordAdded, this,
                new DataMessageArgs<IMultiTraceRecord>(multiTraceRecord, LoggingLevel.Info,
                    "New multi trace record added"));
        }


        private void OnMultiTraceRecordRemoved(IMultiTraceRecord multiTraceRecord)
        {
            this.Messenger?.Send(TraceMessageTypeDefines.MultiTraceRecordRemoved, this,
                new DataMessageArgs<IMultiTraceRecord>(multiTraceRecord, LoggingLevel.Info,
                    "Multi Trace record removed"));
        }

        private void OnTraceRecordRemoved(ITraceRecord traceRecord)
        {
            this.Messenger?.Send(TraceMessageTypeDefines.TraceRecordRemovedFromMultiTrace, this, new DataMessageArgs<ITraceRecord>(
                    traceRecord, LoggingLevel.Info, "Trace record removed"));
        }
        private void OnTraceRecordAddedToMultiTrace(KeyValuePair<IMultiTraceRecord, ITraceRecord> traceRecordInfo)
        {
            this.Messenger?.Send(TraceMessageTypeDefines.TraceRecordAddedToMultiTrace, this, new DataMessageArgs<KeyValuePair<IMultiTraceRecord, ITraceRecord>>(
                    traceRecordInfo, LoggingLevel.Info, "Trace record added"));
        }

        private void OnSelectedMultiTraceResultChanged(IMultiTraceRecord multiTraceRecord)
        {
            this.Messenger?.Send(TraceMessageTypeDefines.SelectedMultiTraceRecordChanged, this,
                new DataMessageArgs<IMultiTraceRecord>(multiTraceRecord, LoggingLevel.Info,
                    "Selected multi trace record changed"));
        }


        private void OnMultiTraceRecordCustomViewAdded(ITraceRecordCustomView multiTraceRecordCustomView)
        {
            this.Messenger?.Send(TraceMessageTypeDefines.MultiTraceRecordCustomViewAdded, this,
                new DataMessageArgs<ITraceRecordCustomView>(multiTraceRecordCustomView, LoggingLevel.Info,
                    "New multi trace record custom view added"));
        }

        private void OnMultiTraceRecordCustomViewRemoved(ITraceRecordCustomView multiTraceRecordCustomView)
        {
            this.Messenger?.Send(TraceMessageTypeDefines.MultiTraceRecordCustomViewRemoved, this,
                new DataMessageArgs<ITraceRecordCustomView>(multiTraceRecordCustomView, LoggingLevel.Info,
                    "New multi trace record custom view removed"));
        }

        /// <summary>
        /// Sent only after RenameCustomView has stored the new name, so receivers read the updated
        /// name from the view.
        /// </summary>
        private void OnCustomViewNameChanged(ITraceRecordCustomView traceRecordCustomView)
        {
            this.Messenger?.Send(TraceMessageTypeDefines.MultiTraceRecordViewNameRefresh, this,
                new DataMessageArgs<ITraceRecordCustomView>(traceRecordCustomView, LoggingLevel.Info,
                    "Multi trace record custom view renamed"));
        }

        #endregion
    }
}
