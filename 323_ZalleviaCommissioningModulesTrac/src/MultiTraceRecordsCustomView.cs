/*
 * Holds a named custom view with its list of graphs and an Id that is made once for each instance.
 * Graphs are added and removed through AddGraph and RemoveGraph, and each of these sends a message
 * through the optional Messenger. Disposing the view disposes every graph it still holds.
 */
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Modules.Trace.Interfaces;
using Zallevia.Commissioning.Modules.Trace.Interfaces.Enumerations;
using Zallevia.Commissioning.Modules.Trace.Interfaces.Messenger;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Zallevia.Commissioning.Modules.Trace
{
	public class MultiTraceRecordsCustomView : Common.ObservableBase, IMultiTraceRecordCustomView
	{
		public Guid Id { get; } = Guid.NewGuid();

		/// <summary>
		/// The given graphs are copied into a new list, so later changes to the source do not reach
		/// Graphs.
		/// </summary>
		public MultiTraceRecordsCustomView(IEnumerable<IMultiTraceRecordsGraph> graphs)
		{
			Graphs = graphs.ToList();
		}

		#region Properties

		public IMessenger Messenger { get; set; }

		public string Name { get; set; }

		public IList<IMultiTraceRecordsGraph> Graphs { get; }

		#endregion

		#region Methods

		/// <summary>
		/// The message is sent even when the graph was not in the list.
		/// </summary>
		public void RemoveGraph(IMultiTraceRecordsGraph multiTraceRecordsGraph)
		{
			if (multiTraceRecordsGraph == null) return;

			Graphs.Remove(multiTraceRecordsGraph);

			OnMultiTraceRecordCustomViewGraphRemoved(multiTraceRecordsGraph);
		}

		/// <summary>
		/// A null graph, or one already present, is ignored and sends nothing.
		/// </summary>
		public void AddGraph(IMultiTraceRecordsGraph multiTraceRecordsGraph, GraphType graphType)
		{
			if (multiTraceRecordsGraph == null)
				return;

			if (Graphs.Contains(multiTraceRecordsGraph))
				return;

			Graphs.Add(multiTraceRecordsGraph);

			OnMultiTraceRecordCustomViewGraphAdded(multiTraceRecordsGraph);
		}

		private void OnMultiTraceRecordCustomViewGraphAdded(IMultiTraceRecordsGraph multiTraceRecordsGraph)
		{
			Messenger?.Send(TraceMessageTypeDefines.MultiTraceRecordCustomViewGraphAdded, this, new DataMessageArgs<IMultiTraceRecordsGraph>(multiTraceRecordsGraph, LoggingLevel.Verbose, "New multi trace record custom view added"));
		}

		private void OnMultiTraceRecordCustomViewGraphRemoved(IMultiTraceRecordsGraph multiTraceRecordsGraph)
		{
			Messenger?.Send(TraceMessageTypeDefines.MultiTraceRecordCustomViewGraphRemoved, this, new DataMessageArgs<IMultiTraceRecordsGraph>(multiTraceRecordsGraph, LoggingLevel.Verbose, "New multi trace record custom view removed"));
		}


		#endregion

		#region IDisposable Support

		/// <summary>
		/// Disposes each graph still in Graphs but leaves the list itself in place.
		/// </summary>
		protected override void DisposeManaged()
		{
			base.DisposeManaged();

			foreach (var graph in Graphs)
				graph.Dispose();
		}

		#endregion
	}
}
