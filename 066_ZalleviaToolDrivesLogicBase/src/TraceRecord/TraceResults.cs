// The list of trace results the user sees, the selected one and the one drawn over the plot. TraceResultManager creates
// it with the logic and the trace file handler; the logic's ImportCsvTrace/ImportFdmTrace, the tool data service and the
// trace page hand results to it; the trace page listens to TraceResultAdded, TraceResultRemoved,
// LastOverPlotTraceResultChanged and SelectedTraceResultChanged.
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Tool.Drives.Interfaces.Communication.Results;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Logic.Trace;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Sdk.Messenger.Interfaces;

namespace Zallevia.Tool.Drives.LogicBase.TraceRecord
{
    /// <summary>The trace results of the logic; each change is announced on the messenger unless eventing is suspended.</summary>
    public class TraceResults : ITraceResults
    {
        private readonly object _lock = new object();
        private readonly List<ITraceResult> _traceResults = new List<ITraceResult>();
        private readonly ILogic _logic;
        private readonly ITraceDataFileHandler _traceDataFileHandler;
        private ITraceResult _lastOverPlotResult;
        private ITraceResult _selectedTraceResult;
        private bool _eventingSuspended;

        public TraceResults(ILogic logic, ITraceDataFileHandler traceDataFileHandler)
        {
            _logic = logic;
            _traceDataFileHandler = traceDataFileHandler;
        }

        public IMessenger Messenger { get; set; }

        public IReadOnlyList<ITraceResult> TraceResultList
        {
            get
            {
                lock (_lock)
                {
                    return _traceResults.ToList();
                }
            }
        }

        public ITraceResult LastOverPlotResult => _lastOverPlotResult;

        public ITraceResult SelectedTraceResult
        {
            get => _selectedTraceResult;
            set
            {
                if (ReferenceEquals(_selectedTraceResult, value))
                {
                    return;
                }

                _selectedTraceResult = value;
                Send(MessageTypeDefines.SelectedTraceResultChanged, value);
            }
        }

        public void Initialise()
        {
        }

        /// <summary>Reads a trace from CSV text (as exported) and adds it; text that gives no trace adds nothing.</summary>
        public void ImportCsvTrace(string fileContent, string fileName)
        {
            if (string.IsNullOrEmpty(fileContent))
            {
                return;
            }

            var lines = fileContent.Split(new[] { "\r\n", "\n" }, StringSplitOptions.None);
            AddTraceResult(_traceDataFileHandler?.DeserialiseCsvData(lines, fileName, Messenger, _logic));
        }

        /// <summary>Reads a trace from a saved trace file (its bytes) and adds it.</summary>
        public void ImportFdmTrace(byte[] dataBytes, string fileName)
        {
            if (dataBytes == null)
            {
                return;
            }

            var traceResult = _traceDataFileHandler?.Deserialise(dataBytes);
            if (traceResult != null && string.IsNullOrEmpty(traceResult.Name))
            {
                traceResult.Name = fileName;
            }

            AddTraceResult(traceResult);
        }

        public void AddTraceResult(ITraceResult traceResult)
        {
            if (traceResult == null)
            {
                return;
            }

            lock (_lock)
            {
                if (_traceResults.Contains(traceResult))
                {
                    return;
                }

                _traceResults.Add(traceResult);
            }

            Send(MessageTypeDefines.TraceResultAdded, traceResult);
        }

        public void RemoveTraceResult(ITraceResult traceResult)
        {
            lock (_lock)
            {
                if (traceResult == null || !_traceResults.Remove(traceResult))
                {
                    return;
                }
            }

            if (ReferenceEquals(_selectedTraceResult, traceResult))
            {
                SelectedTraceResult = null;
            }

            Send(MessageTypeDefines.TraceResultRemoved, traceResult);
        }

        public void SuspendEventing()
        {
            _eventingSuspended = true;
        }

        public void ResumeEventing()
        {
            _eventingSuspended = false;
        }

        public void CopyLastOverPlotResultToTraceResultList()
        {
            AddTraceResult(_lastOverPlotResult);
        }

        public void CopyLastTraceResultToLastOverPlotResult()
        {
            SetLastOverPlotResult(TraceResultList.LastOrDefault());
        }

        public void CopyTraceResultToLastOverPlotResult(ITraceResult traceResult)
        {
            SetLastOverPlotResult(traceResult);
        }

        public void CopySelectedTraceResultToLastOverPlotResult()
        {
            SetLastOverPlotResult(_selectedTraceResult);
        }

        public bool CheckTraceResultIsInTraceResultList(ITraceResult traceResult)
        {
            lock (_lock)
            {
                return _traceResults.Contains(traceResult);
            }
        }

        public void Dispose()
        {
            lock (_lock)
            {
                _traceResults.Clear();
            }

            _lastOverPlotResult = null;
            _selectedTraceResult = null;
            Messenger = null;
        }

        private void SetLastOverPlotResult(ITraceResult traceResult)
        {
            _lastOverPlotResult = traceResult;
            Send(MessageTypeDefines.LastOverPlotTraceResultChanged, traceResult);
        }

        private void Send(IMessageType<DataMessageArgs<ITraceResult>> messageType, ITraceResult traceResult)
        {
            if (!_eventingSuspended)
            {
                Messenger?.Send(messageType, new DataMessageArgs<ITraceResult>(traceResult, LoggingLevel.Verbose, messageType.ToString()));
            }
        }
    }
}
