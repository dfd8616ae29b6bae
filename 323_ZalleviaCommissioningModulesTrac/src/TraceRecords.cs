using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Modules.Trace.Interfaces;
using Zallevia.Commissioning.Modules.Trace.Interfaces.Enumerations;
using Zallevia.Commissioning.Modules.Trace.Interfaces.Messenger;
using Zallevia.Commissioning.Modules.Trace.Localization;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Zallevia.Commissioning.Modules.Trace
{
    public class TraceRecords : ObservableBase, ITraceRecords
    {
        private readonly List<ITraceRecord> _traceRecordList = new List<ITraceRecord>();
        private ITraceRecord _lastOverPlotTraceRecord;
        private ITraceRecord _selectedTraceRecord;

        public TraceRecords(ITraceRecordManager parent)
        {
            Parent = parent;
        }

        private ITraceRecordManager Parent { get; }

        #region Properties

        /// <summary>
        ///     Gets or sets the messenger.
        /// </summary>
        /// <value>The messenger.</value>
        public IMessenger Messenger { get; set; }

        /// <summary>
        ///     Gets the TraceRecords of the Module.
        /// </summary>
        /// <value>The TraceRecords.</value>
        public IReadOnlyList<ITraceRecord> TraceRecordList =>
            new ReadOnlyCollection<ITraceRecord>(_traceRecordList);
        /// <summary>
        ///     Gets or sets the Last over plot TraceRecord for the offset calculation in the Trace
        /// </summary>
        /// <value>The last offset TraceRecord.</value>
        public ITraceRecord LastOverPlotTraceRecord
        {
            get => _lastOverPlotTraceRecord;
            private set
            {
                // Reference comparison: assigning the same record again sends no message.
                if (_lastOverPlotTraceRecord == value)
                {
                    return;
                }

                _lastOverPlotTraceRecord = value;

                OnLastOverPlotTraceResultChanged(value);
            }
        }

        /// <summary>
        ///     Gets or sets the TraceRecord.
        /// </summary>
        /// <value>The TraceRecord.</value>
        public ITraceRecord SelectedTraceRecord
        {
            get => _selectedTraceRecord;
            set
            {
                // Reference comparison: setting the same record again sends no selection message.
                if (_selectedTraceRecord == value)
                {
                    return;
                }

                _selectedTraceRecord = value;

                OnSelectedTraceResultChanged(value);
            }
        }

        #endregion Properties

        #region Methods

        // Public Methods

        /// <summary>
        ///     Adds a TraceRecord the Module.
        /// </summary>
        /// <param name="traceRecord">The TraceRecord.</param>
        public void AddTraceRecord(ITraceRecord traceRecord)
        {
            // Records failing the data check are logged and dropped, so the list only ever holds
            // records with a time channel and equally long, non-empty channels.
            if (IsDataCorrupt(traceRecord))
            {
                Messenger?.Logger?.Error("TraceResult does not contain data");
                return;
            }

            // The same instance is never added twice. Adding it again is a silent no-op and does
            // not rename it.
            if (TraceRecordList == null || TraceRecordList.Contains(traceRecord))
            {
                return;
            }

            // A blank name is replaced by the localized default before the uniqueness step, so it
            // also gets numbered.
            if (string.IsNullOrWhiteSpace(traceRecord.Name))
            {
                traceRecord.Name = LocalizedTexts.RecordingNameText;
            }

            // Only names that begin with the requested name can collide with the numbered
            // candidates built below. Comparison is ordinal-sensitive to case and culture as
            // StartsWith defaults.
            var existingNames = TraceRecordList.Where(x => x.Name.StartsWith(traceRecord.Name)).Select(y => y.Name)
                .ToList();

            var name = traceRecord.Name;
            var count = 1;

            // Appends 1, 2, 3… until a free name is found. Example: existing "Rec" and "Rec1",
            // requested "Rec" gives "Rec2". If the requested name is unused it is kept unchanged.
            while (existingNames.Contains(name))
            {
                name = traceRecord.Name + count;
                count++;
            }

            traceRecord.Name = name;

            Add(traceRecord);
        }

        /// <summary>
        ///     Removes the TraceRecord.
        /// </summary>
        /// <param name="traceRecord">The TraceRecord.</param>
        /// <returns>True if deleting was successful</returns>
        public bool RemoveTraceRecord(ITraceRecord traceRecord)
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
        ///     Copies the last over plot TraceRecord to the Trace Record List
        /// </summary>
        public void CopyLastOverPlotTraceRecordToTraceRecordList()
        {
            // The check returns true when the record is not yet in the list, so this only adds a
            // record that is missing. A null record is rejected by AddTraceRecord's data check.
            if (CheckTraceRecordIsInTraceRecordList(LastOverPlotTraceRecord))
            {
                AddTraceRecord(LastOverPlotTraceRecord);
            }
        }

        /// <summary>
        ///     Copies the the last TraceRecord in the Trace Record List to the Last over plot TraceRecord but not changs the Selected TraceRecord.
        /// </summary>
        public void CopyLastTraceRecordToLastOverPlotTraceRecord()
        {
            ITraceRecord traceResult = null;

            if (TraceRecordList?.Any() == true)
            {
                // Picks the record with the latest CreationDateTime. On a tie the earlier one in
                // list order wins, and null entries are skipped.
                foreach (var traceRecord in TraceRecordList)
                {
                    if (traceRecord == null)
                    {
                        continue;
                    }

                    if (traceResult == null)
                    {
                        traceResult = traceRecord;
                    }
                    else if (traceResult.CreationDateTime < traceRecord.CreationDateTime)
                    {
                        traceResult = traceRecord;
                    }
                }

                CopyTraceRecordToLastOverPlotTraceRecord(traceResult);
            }
            else
            {
                // With an empty list null is passed, which the data check rejects, so the current
                // over-plot record stays as it is.
                CopyTraceRecordToLastOverPlotTraceRecord(null);
            }
        }

        /// <summary>
        ///     Copies the given TraceRecord to the Last over plot TraceRecord but not changes the Selected TraceRecord.
        /// </summary>
        public void CopyTraceRecordToLastOverPlotTraceRecord(ITraceRecord traceResult)
        {
            // Null or invalid records never replace the current over-plot record, so it cannot be
            // cleared through this method.
            if (!IsDataCorrupt(traceResult))
            {
                LastOverPlotTraceRecord = traceResult;
            }
        }

        /// <summary>
        ///     Copies the the SelectedTraceRecord to the Last over plot TraceRecord
        /// </summary>
        public void CopySelectedTraceRecordToLastOverPlotTraceRecord()
        {
            CopyTraceRecordToLastOverPlotTraceRecord(SelectedTraceRecord);
        }

        /// <summary>
        ///     Simple Check, if the given TraceRecord is not yet in the TraceRecordList
        /// </summary>
        /// <param name="traceResult">The TraceRecord.</param>
        /// <returns>True if the list exists and does not contain the TraceRecord</returns>
        public bool CheckTraceRecordIsInTraceRecordList(ITraceRecord traceResult)
        {
            // Returns true only when the record is absent. A null list gives null, which compares
            // unequal to false, so the result is false.
            return TraceRecordList?.Contains(traceResult) == false;
        }

        // Private Methods

        /// <summary>
        ///     Determines whether [is data corrupt] [the specified trace result].
        /// </summary>
        /// <param name="traceRecord">The trace result.</param>
        /// <returns>
        ///     <c>true</c> if [is data corrupt] [the specified trace result]; otherwise, <c>false</c>.
        /// </returns>
        private bool IsDataCorrupt(ITraceRecord traceRecord)
        {
            if (traceRecord?.TraceRecordChannels == null)
            {
                return true;
            }

            if (!traceRecord.TraceRecordChannels.Any())
            {
                return true;
            }

            // The channel named by TimeChannelId must exist, or the record is treated as having no
            // time axis.
            if (traceRecord.TraceRecordChannels.FirstOrDefault(x => x.ChannelId == traceRecord.TimeChannelId) == null)
            {
                return true;
            }

            var channelDataCounts =
                traceRecord.TraceRecordChannels.Select(x => x.Values.Count())
                    .ToList();

            // Every channel needs at least one value, and all channels need the same count as the
            // first one. Example: counts 100, 100, 99 mark the record as corrupt.
            return channelDataCounts.Any(x => x <= 0 || !x.Equals(channelDataCounts.FirstOrDefault()));
        }

        /// <summary>
        ///     Adds the specified TraceRecord.
        /// </summary>
        /// <param name="traceRecord">The TraceRecord.</param>
        private void Add(ITraceRecord traceRecord)
        {
            if (traceRecord == null)
            {
                return;
            }

            _traceRecordList.Add(traceRecord);

            // Update the TraceRecordList
            OnPropertyChanged(nameof(TraceRecordList));

            OnTraceRecordAdded(traceRecord);

            // A newly added record always becomes the selected one, which raises the selection
            // message after the added message.
            SelectedTraceRecord = traceRecord;

            // if is Mode == Multiple Trace Records Mode Set the Over Plot List
            if (Parent.TraceMode == TraceMode.OverPlot)
            {
                CopyTraceRecordToLastOverPlotTraceRecord(traceRecord);
            }
        }

        /// <summary>
        ///     Removes the specified TraceRecord
        /// </summary>
        /// <param name="traceRecord">The TraceRecord.</param>
        /// <returns>True if trace result exists and deleting was successful</returns>
        private bool Remove(ITraceRecord traceRecord)
        {
            if (traceRecord == null)
            {
                return false;
            }

            // The record is disposed only after it is taken out of the list and after the removed
            // and selection messages are sent, so receivers get a live record.
            _traceRecordList.Remove(traceRecord);

            OnPropertyChanged(nameof(TraceRecordList));

            OnTraceRecordRemoved(traceRecord);

            // When the selection is removed, it moves to the last remaining record, or to null
            // when the list is empty.
            if (Equals(SelectedTraceRecord, traceRecord))
            {
                SelectedTraceRecord = TraceRecordList?.LastOrDefault();
            }

            if (Equals(LastOverPlotTraceRecord, traceRecord))
            {
                LastOverPlotTraceRecord = null;
            }

            traceRecord.Dispose();

            return true;
        }

        protected override void DisposeManaged()
        {
            base.DisposeManaged();

            // Records still in the list are owned by this instance and are disposed with it.
            foreach (var traceRecord in TraceRecordList)
            {
                traceRecord.Dispose();
            }
        }

        /// <summary>
        ///     Called when [last offset trace result changed].
        /// </summary>
        /// <param name="traceResult">The trace result.</param>
        private void OnLastOverPlotTraceResultChanged(ITraceRecord traceResult)
        {
            // Without a messenger the change is applied silently, with no notification.
            Messenger?.Send(TraceMessageTypeDefines.LastOverPlotTraceRecordChanged,
                this,
                new DataMessageArgs<ITraceRecord>(traceResult, LoggingLevel.Debug,
                    "Last offset trace result changed"));
        }

        /// <summary>
        ///     Called when [trace result added].
        /// </summary>
        /// <param name="traceRecord">The trace result.</param>
        private void OnTraceRecordAdded(ITraceRecord traceRecord)
        {
            Messenger?.Send(TraceMessageTypeDefines.TraceRecordAdded, this,
                new DataMessageArgs<ITraceRecord>(traceRecord, LoggingLevel.Debug, "New trace record added"));
        }

        /// <summary>
        ///     Called when [trace result removed].
        /// </summary>
        /// <param name="traceRecord">The trace result.</param>
        private void OnTraceRecordRemoved(ITraceRecord traceRecord)
        {
            Messenger?.Send(TraceMessageTypeDefines.TraceRecordRemoved, this,
                new DataMessageArgs<ITraceRecord>(traceRecord, LoggingLevel.Debug, "Trace record removed"));
        }

        /// <summary>
        ///     Called when [selected trace result changed].
        /// </summary>
        /// <param name="traceRecord">The trace result.</param>
        private void OnSelectedTraceResultChanged(ITraceRecord traceRecord)
        {
            Messenger?.Send(TraceMessageTypeDefines.SelectedTraceRecordChanged, this,
                new DataMessageArgs<ITraceRecord>(traceRecord, LoggingLevel.Debug, "Selected trace record changed"));
        }

        #endregion Methods
    }
}
