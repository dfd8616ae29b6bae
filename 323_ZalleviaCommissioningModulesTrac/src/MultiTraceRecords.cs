/*
 * Keeps an ordered list of multi trace records and the one currently selected, and edits the trace
 * records, custom views and graphs those records hold. Each change sends a message through the
 * optional Messenger, and changes to the list also raise a property change for
 * MultiTraceRecordList. New custom views and graphs are handed to the resolveNeeds callback given
 * to the constructor, and so are the views and graphs carried by any record that is added. Adding
 * a record selects it, and removing the selected one moves the selection to the last record left.
 */
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Modules.Trace.Interfaces;
using Zallevia.Commissioning.Modules.Trace.Interfaces.Enumerations;
using Zallevia.Commissioning.Modules.Trace.Interfaces.Messenger;
using Zallevia.Commissioning.Modules.Trace.Localization;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Zallevia.Commissioning.Modules.Trace
{
	public class MultiTraceRecords : Common.ObservableBase, IMultiTraceRecords
	{
		#region Fields

		/// <summary>
		/// Backing list, kept in insertion order; outside code sees it only through the read-only
		/// wrapper returned by MultiTraceRecordList.
		/// </summary>
		readonly List<IMultiTraceRecord> _multiTraceRecordList = new List<IMultiTraceRecord>();
		private IMultiTraceRecord _selectedMultiTraceRecord;
		/// <summary>
		/// Callback from the constructor, called with each view and graph this class creates and
		/// with those carried by every record added.
		/// </summary>
		private readonly Action<object> _resolveNeeds;

		#endregion

		public MultiTraceRecords(Action<object> resolveNeeds)
		{
			_resolveNeeds = resolveNeeds;
		}

		#region Properties

		public IMessenger Messenger { get; set; }

		/// <summary>
		/// Each read builds a new read-only wrapper over the live list, so it shows later changes
		/// but cannot be used to make them.
		/// </summary>
		public IReadOnlyList<IMultiTraceRecord> MultiTraceRecordList =>
			new ReadOnlyCollection<IMultiTraceRecord>(_multiTraceRecordList);

		public IMultiTraceRecord SelectedMultiTraceRecord
		{
			get
			{
				return _selectedMultiTraceRecord;
			}
			set
			{
				// Setting the same instance again sends no message; any other value, null
				// included, is stored and announced.
				if(ReferenceEquals(_selectedMultiTraceRecord, value)) return;

				_selectedMultiTraceRecord = value;
				OnSelectedMultiTraceResultChanged(value);
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// Ignores a record that is already in the list, then gives it a unique name before adding
		/// it. A blank name becomes the localized default text, and a taken name gets a number
		/// appended, counting up from 1. For example, with "Trace" and "Trace1" present, a new
		/// "Trace" becomes "Trace2".
		/// </summary>
		public void AddMultiTraceRecord(IMultiTraceRecord multiTraceRecord)
		{
			if (MultiTraceRecordList != null && MultiTraceRecordList.Contains(multiTraceRecord)) return;

			if (string.IsNullOrWhiteSpace(multiTraceRecord.Name))
				multiTraceRecord.Name = LocalizedTexts.MultiTraceRecordText;

			// Only names that start with the base name can clash with it or its numbered forms, so
			// the other names are left out.
			var existingNames = MultiTraceRecordList.Where(x => x.Name.StartsWith(multiTraceRecord.Name)).Select(y => y.Name).ToList();
			var newName = multiTraceRecord.Name;
			var index = 1;
			while (existingNames.Contains(newName))
			{
				newName = multiTraceRecord.Name + index;
				index++;
			}

			multiTraceRecord.Name = newName;

			// Add also selects the record and resolves its views and graphs.
			Add(multiTraceRecord);
		}

		/// <summary>
		/// Returns false for null or for a record not in the list; otherwise Remove disposes the
		/// record and takes it out.
		/// </summary>
		public bool RemoveMultiTraceRecord(IMultiTraceRecord multiTraceRecord)
		{
			if (multiTraceRecord == null) { return false; }
			if (MultiTraceRecordList != null && !MultiTraceRecordList.Contains(multiTraceRecord)) { return false; }

			return Remove(multiTraceRecord);
		}

		/// <summary>
		/// Does nothing unless both arguments are non-null, the record belongs to this collection,
		/// and it does not yet hold the trace record. The message carries the record and the trace
		/// record as a pair.
		/// </summary>
		public void AddTraceRecord(IMultiTraceRecord multiTraceRecord, ITraceRecord traceRecord)
		{
			if (multiTraceRecord == null || traceRecord == null) return;
			if (!_multiTraceRecordList.Contains(multiTraceRecord)) return;
			if (multiTraceRecord.TraceRecords.Contains(traceRecord)) return;

			multiTraceRecord.TraceRecords.Add(traceRecord);

			OnPropertyChanged(nameof(MultiTraceRecordList));

			var eventData = new KeyValuePair<IMultiTraceRecord, ITraceRecord>(multiTraceRecord, traceRecord);
			OnTraceRecordAddedToMultiTrace(eventData);
		}

		/// <summary>
		/// Stops at the first record from which the trace record is removed. So it leaves at most
		/// one record and one message is sent; returns false if no record held it.
		/// </summary>
		public bool RemoveTraceRecord(ITraceRecord traceRecord)
		{
			if (traceRecord == null) return false;

			foreach (var multiTraceRecord in MultiTraceRecordList)
			{
				if (multiTraceRecord.TraceRecords == null || !multiTraceRecord.TraceRecords.Remove(traceRecord)) continue;

				OnTraceRecordRemoved(traceRecord);

				return true;
			}

			return false;
		}

		/// <summary>
		/// Adds to the views of the current selection, so a record has to be selected first.
		/// </summary>
		public void AddCustomView(IMultiTraceRecordCustomView multiTraceRecordCustomView)
		{
			if (multiTraceRecordCustomView == null) return;

			SelectedMultiTraceRecord.Views.Add(multiTraceRecordCustomView);

			OnMultiTraceRecordCustomViewAdded(multiTraceRecordCustomView);
		}

		/// <summary>
		/// Returns true and sends a message only when the selected record held the view.
		/// </summary>
		public bool RemoveCustomView(IMultiTraceRecordCustomView multiTraceRecordCustomView)
		{
			if (multiTraceRecordCustomView == null) return false;

			if (SelectedMultiTraceRecord.Views.Contains(multiTraceRecordCustomView))
			{
				SelectedMultiTraceRecord.Views.Remove(multiTraceRecordCustomView);
				OnMultiTraceRecordCustomViewRemoved(multiTraceRecordCustomView);
				return true;
			}

			return false;
		}

		/// <summary>
		/// Creates an empty view, hands it to the resolve callback, and names it with the localized
		/// view text plus the lowest free counter from 1. For example, if the names with counters 1
		/// and 2 are taken, the new view gets 3.
		/// </summary>
		public void CreateCustomView(IMultiTraceRecord multiTraceRecord)
		{
			var multiTraceRecordsCustomView = new MultiTraceRecordsCustomView(new List<IMultiTraceRecordsGraph>());
			_resolveNeeds(multiTraceRecordsCustomView);

			var existingNames = multiTraceRecord.Views.Select(g => g.Name).ToList();

			var multiTraceRecordsCustomViewViewName = LocalizedTexts.MultiTraceRecordViewText;
			var newCounter = 1;
			var newName = $"{multiTraceRecordsCustomViewViewName} {newCounter}";
			while (existingNames.Contains(newName))
			{
				newCounter++;
				newName = $"{multiTraceRecordsCustomViewViewName} {newCounter}";
			}

			multiTraceRecordsCustomView.Name = newName;
			// This adds to the record passed in, whose names were checked.
			multiTraceRecord.Views.Add(multiTraceRecordsCustomView);
			OnMultiTraceRecordCustomViewAdded(multiTraceRecordsCustomView);
		}

		/// <summary>
		/// Uses the same naming scheme as CreateCustomView, checked against the view's graphs. The
		/// new graph is added as an analog graph through the view's AddGraph, which sends the
		/// message.
		/// </summary>
		public void AddGraphInCustomView(IMultiTraceRecordCustomView multiTraceRecordCustomView)
		{
			if (multiTraceRecordCustomView == null) return;

			var multiTraceRecordsGraph = new MultiTraceRecordsGraph(new List<IMultiTraceRecordViewGraphChannels>());
			_resolveNeeds(multiTraceRecordsGraph);

			var existingNames = multiTraceRecordCustomView.Graphs.Select(g => g.Name).ToList();

			var multiTraceRecordsGraphName = LocalizedTexts.MultiTraceRecordGraphText;
			var newCounter = 1;
			var newName = $"{multiTraceRecordsGraphName} {newCounter}";
			while (existingNames.Contains(newName))
			{
				newCounter++;
				newName = $"{multiTraceRecordsGraphName} {newCounter}";
			}

			multiTraceRecordsGraph.Name = newName;
			multiTraceRecordCustomView.AddGraph(multiTraceRecordsGraph, GraphType.Analog);
		}

		public void RemoveGraphFromCustomView(IMultiTraceRecordCustomView multiTraceRecordCustomView)
		{
			if (multiTraceRecordCustomView == null) return;

			// Removes every graph in the view. The ToList snapshot is needed because RemoveGraph
			// changes Graphs during the loop, which would otherwise stop enumeration with an
			// exception.
			foreach (var graph in multiTraceRecordCustomView.Graphs.ToList())
				multiTraceRecordCustomView.RemoveGraph(graph);
		}

		/// <summary>
		/// The list change and both notifications happen before the record is selected, so any
		/// selection message follows the added message.
		/// </summary>
		private void Add(IMultiTraceRecord multiTraceRecord)
		{
			if (multiTraceRecord == null) return;

			_multiTraceRecordList.Add(multiTraceRecord);

			OnPropertyChanged(nameof(MultiTraceRecordList));
			OnMultiTraceRecordAdded(multiTraceRecord);

			SelectedMultiTraceRecord = multiTraceRecord;

			// Views and graphs that arrive with the record are handed to the resolve callback one
			// by one, each view before its graphs.
			foreach (var iMultiTraceRecordCustomView in multiTraceRecord.Views)
			{
				_resolveNeeds(iMultiTraceRecordCustomView);

				foreach (var iMultiTraceRecordsGraph in iMultiTraceRecordCustomView.Graphs)
				{
					_resolveNeeds(iMultiTraceRecordsGraph);
				}
			}
		}

		/// <summary>
		/// The record is disposed before it leaves the list. The selection moves only if the
		/// removed record was selected: to the last remaining record, or to null when the list is
		/// now empty.
		/// </summary>
		private bool Remove(IMultiTraceRecord multiTraceRecord)
		{
			if (multiTraceRecord == null) return false;
			multiTraceRecord.Dispose();
			_multiTraceRecordList.Remove(multiTraceRecord);

			OnPropertyChanged(nameof(MultiTraceRecordList));
			OnMultiTraceRecordRemoved(multiTraceRecord);

			if (!Equals(SelectedMultiTraceRecord, multiTraceRecord)) return true;

			SelectedMultiTraceRecord = _multiTraceRecordList?.LastOrDefault();

			return true;
		}

		/// <summary>
		/// Each of these helpers sends one verbose message of its own type with the item as data;
		/// nothing is sent while Messenger is null.
		/// </summary>
		private void OnMultiTraceRecordAdded(IMultiTraceRecord multiTraceRecord)
		{
			Messenger?.Send(TraceMessageTypeDefines.MultiTraceRecordAdded, this, new DataMessageArgs<IMultiTraceRecord>(multiTraceRecord, LoggingLevel.Verbose, "New multi trace record added"));
		}

		private void OnMultiTraceRecordRemoved(IMultiTraceRecord multiTraceRecord)
		{
			Messenger?.Send(TraceMessageTypeDefines.MultiTraceRecordRemoved, this, new DataMessageArgs<IMultiTraceRecord>(multiTraceRecord, LoggingLevel.Verbose, "Multi Trace record removed"));
		}

		private void OnTraceRecordRemoved(ITraceRecord traceRecord)
		{
			Messenger?.Send(TraceMessageTypeDefines.TraceRecordRemovedFromMultiTrace, this, new DataMessageArgs<ITraceRecord>(traceRecord, LoggingLevel.Verbose, "Trace record removed"));
		}

		private void OnTraceRecordAddedToMultiTrace(KeyValuePair<IMultiTraceRecord, ITraceRecord> traceRecordInfo)
		{
			Messenger?.Send(TraceMessageTypeDefines.TraceRecordAddedToMultiTrace, this, new DataMessageArgs<KeyValuePair<IMultiTraceRecord, ITraceRecord>>(traceRecordInfo, LoggingLevel.Verbose, "Trace record added"));
		}

		private void OnSelectedMultiTraceResultChanged(IMultiTraceRecord multiTraceRecord)
		{
			Messenger?.Send(TraceMessageTypeDefines.SelectedMultiTraceRecordChanged, this, new DataMessageArgs<IMultiTraceRecord>(multiTraceRecord, LoggingLevel.Verbose, "Selected multi trace record changed"));
		}

		private void OnMultiTraceRecordCustomViewAdded(IMultiTraceRecordCustomView multiTraceRecordCustomView)
		{
			Messenger?.Send(TraceMessageTypeDefines.MultiTraceRecordCustomViewAdded, this, new DataMessageArgs<IMultiTraceRecordCustomView>(multiTraceRecordCustomView, LoggingLevel.Verbose, "New multi trace record custom view added"));
		}

		private void OnMultiTraceRecordCustomViewRemoved(IMultiTraceRecordCustomView multiTraceRecordCustomView)
		{
			Messenger?.Send(TraceMessageTypeDefines.MultiTraceRecordCustomViewRemoved, this, new DataMessageArgs<IMultiTraceRecordCustomView>(multiTraceRecordCustomView, LoggingLevel.Verbose, "New multi trace record custom view added"));
		}

		#endregion

		#region IDisposable Support

		/// <summary>
		/// Disposes each held record but does not clear the list.
		/// </summary>
		protected override void DisposeManaged()
		{
			base.DisposeManaged();

			foreach (var multiTraceRecord in MultiTraceRecordList)
				multiTraceRecord.Dispose();
		}

		#endregion
	}
}
