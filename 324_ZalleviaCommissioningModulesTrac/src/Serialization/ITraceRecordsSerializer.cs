using Zallevia.Commissioning.Common.DataContainers;
using System;
using System.Collections.Generic;

namespace Zallevia.Commissioning.Modules.Trace.Interfaces.Serialization
{
    /// <summary>
    ///     Serializer for TraceRecords
    /// </summary>
    public interface ITraceRecordsSerializer
    {
        /// <summary>
        ///     Creates a list of <see cref="DataContainer" /> for the <see cref="IMultiTraceRecord" /> and
        ///     <see cref="ITraceRecord" /> currently maintained by the <see cref="ITraceRecordManager" />
        /// </summary>
        /// <param name="traceRecordManager">the trace manager</param>
        /// <param name="fileFormat">the needed <see cref="DataContainer" />'s trace file format</param>
        /// <returns>The <see cref="DataContainer" /> list</returns>
        IEnumerable<DataContainer> CreateSavedData(ITraceRecordManager traceRecordManager,
            FileFormat fileFormat = FileFormat.FMD_V1_0);

        /// <summary>
        ///     Loads a list of <see cref="DataContainer" /> and try to pass the parsed <see cref="ITraceRecord" /> and
        ///     <see cref="IMultiTraceRecord" /> to the <see cref="ITraceRecordManager" />
        /// </summary>
        /// <param name="data">the data to parse</param>
        /// <param name="traceRecordManager">the trace manager</param>
        /// <param name="successfullyLoadedData">the names of the data which could be parsed successfully</param>
        /// <param name="failedToLoadData">the names of the data which could not be parsed</param>
        /// <param name="unknownData">the names of the data which could not assigned to the right parser</param>
        /// <param name="singleFileParsedCallback">a callback after a single file was parsed</param>
        void LoadAndApplySavedData(IEnumerable<DataContainer> data, ITraceRecordManager traceRecordManager,
            out IReadOnlyList<string> successfullyLoadedData, out IReadOnlyList<string> failedToLoadData,
            out IReadOnlyList<string> unknownData, Action<string> singleFileParsedCallback);
    }
}
