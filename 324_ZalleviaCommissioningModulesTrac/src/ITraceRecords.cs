using System;
using System.Collections.Generic;
using Zallevia.Commissioning.Common.Interfaces.Messenger;

namespace Zallevia.Commissioning.Modules.Trace.Interfaces
{
    /// <summary>
    /// Interface ITraceRecords
    /// </summary>
    public interface ITraceRecords : IDisposable, INeedMessenger
    {
        /// <summary>
        /// Gets the trace record list.
        /// </summary>
        /// <value>The trace record list.</value>
        IReadOnlyList<ITraceRecord> TraceRecordList { get; }

        /// <summary>
        /// Gets the last overplot trace-record.
        /// </summary>
        /// <value>The last trace-record.</value>
        ITraceRecord LastOverPlotTraceRecord { get; }

        /// <summary>
        /// Gets or sets the selected record.
        /// </summary>
        /// <value>The selected record.</value>
        ITraceRecord SelectedTraceRecord { get; set; }

        /// <summary>
        /// Adds the trace record.
        /// </summary>
        /// <param name="traceRecord">The trace record.</param>
        void AddTraceRecord(ITraceRecord traceRecord);

        /// <summary>
        /// Removes the trace record from list.
        /// </summary>
        /// <param name="traceRecord">The trace record to remove.</param>
        /// <returns><c>true</c> if trace-record is found and removed from the TraceRecordList.<c>false</c> otherwise.</returns>
        bool RemoveTraceRecord(ITraceRecord traceRecord);

        /// <summary>
        /// Copies the <see cref="LastOverPlotTraceRecord"/> to the <see cref="TraceRecordList"/>.
        /// </summary>
        void CopyLastOverPlotTraceRecordToTraceRecordList();

        /// <summary>
        /// Copies the last trace record to the <see cref="LastOverPlotTraceRecord" />.
        /// </summary>
        void CopyLastTraceRecordToLastOverPlotTraceRecord();

        /// <summary>
        /// Copies the specified <see cref="ITraceRecord" /> to the <see cref="LastOverPlotTraceRecord" />.
        /// </summary>
        void CopyTraceRecordToLastOverPlotTraceRecord(ITraceRecord traceRecord);

        /// <summary>
        /// Copies the <see cref="SelectedTraceRecord"/> to <see cref="LastOverPlotTraceRecord"/>. 
        /// </summary>
        void CopySelectedTraceRecordToLastOverPlotTraceRecord();

        /// <summary>
        /// Determines if the <see cref="ITraceRecord"/> is in the <see cref="TraceRecordList"/>.
        /// </summary>
        /// <param name="traceRecord">The selected record.</param>
        /// <returns><c>true</c> if record is in the <see cref="TraceRecordList"/>; <c>false</c> otherwise. </returns>
        bool CheckTraceRecordIsInTraceRecordList(ITraceRecord traceRecord);
    }
}
