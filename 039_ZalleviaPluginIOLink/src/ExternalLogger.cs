/*
 * Formats log calls with the caller's file name, line and method, queues them, and writes them to
 * a log4net ILog from one background task. The level methods only format on the caller's thread,
 * then enqueue under a lock and pulse the monitor. The task started in the constructor loops while
 * the logger is set. It blocks in DequeueLogItem until an item or a pulse arrives, then forwards
 * the item to the matching ILog method. Setting ComponentId flags the loop to copy it into
 * log4net's ThreadContext on the logging thread, and disposing clears the logger and pulses so the
 * loop wakes and ends.
 */
using System;
using System.Collections.Generic;
using Zallevia.Commissioning.Common.Extensions;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using log4net;
using log4net.Util;
using System.Threading.Tasks;
using System.Runtime.CompilerServices;
using System.IO;
using Zallevia.Commissioning.Common;
using System.Threading;
using System.Globalization;

namespace Zallevia.Plugin.IOLink
{
    public class ExternalLogger : DisposableBase, IExternalLogger
    {
        //[0]: targetComponent, [1]: fileName, [2]: line, [3]: methodName, [4]: text
        private const string LoggerStringFormat = @"({0}), {1} (line {2}): {3} - {4}";
        //[0]: fileName, [1]: line, [2]: methodName, [3]: text
        private const string LoggerStringFormatNoParent = @"{0} (line {1}): {2} - {3}";

        /// <summary>
        /// Guards the queue and also serves as the monitor for Wait and Pulse between callers and
        /// the logging loop.
        /// </summary>
        private readonly object _lockObject = new object();
        /// <summary>
        /// Each entry pairs a level with fully formatted text. The Dequeue level is only produced
        /// by DequeueLogItem, as a placeholder meaning nothing to write.
        /// </summary>
        private readonly Queue<KeyValuePair<LoggingLevel, string>> _loggingQueue = new Queue<KeyValuePair<LoggingLevel, string>>();
        private readonly Task _loggerTask;

        private string _componentId;
        private ILog _logger;
        /// <summary>
        /// Starts true so the first loop iteration stamps the thread context, which becomes
        /// "Unknown instance" while ComponentId is still null.
        /// </summary>
        private bool _setComponentIdToThreadContextRequest = true;

        public ExternalLogger(ILog logger)
        {
            _logger = logger;
            // Task.Run runs the loop on a thread-pool thread, which it occupies for the logger's
            // whole lifetime.
            _loggerTask = Task.Run(Start);
        }

        /// <summary>
        /// The caller attributes fill methodName, filePath and lineNumber from the call site unless
        /// they are passed explicitly. Only the write is deferred to the background loop.
        /// </summary>
        public void Debug(string text, string parentName = "", [CallerMemberName] string methodName = "", [CallerFilePath] string filePath = "", [CallerLineNumber] int lineNumber = 0)
        {
            EnqueueLogItem(LoggingLevel.Debug, FormatMessage(text, parentName, methodName, filePath, lineNumber));
        }

        public void Info(string text, string parentName = "", [CallerMemberName] string methodName = "", [CallerFilePath] string filePath = "", [CallerLineNumber] int lineNumber = 0)
        {
            EnqueueLogItem(LoggingLevel.Info, FormatMessage(text, parentName, methodName, filePath, lineNumber));
        }

        public void Warn(string text, string parentName = "", [CallerMemberName] string methodName = "", [CallerFilePath] string filePath = "", [CallerLineNumber] int lineNumber = 0)
        {
            EnqueueLogItem(LoggingLevel.Warn, FormatMessage(text, parentName, methodName, filePath, lineNumber));
        }

        public void Error(string text, string parentName = "", [CallerMemberName] string methodName = "", [CallerFilePath] string filePath = "", [CallerLineNumber] int lineNumber = 0)
        {
            EnqueueLogItem(LoggingLevel.Error, FormatMessage(text, parentName, methodName, filePath, lineNumber));
        }

        public void Fatal(string text, string parentName = "", [CallerMemberName] string methodName = "", [CallerFilePath] string filePath = "", [CallerLineNumber] int lineNumber = 0)
        {
            EnqueueLogItem(LoggingLevel.Fatal, FormatMessage(text, parentName, methodName, filePath, lineNumber));
        }

        #region Properties

        public string ComponentId
        {
            get => _componentId;
            // The flag is read before each dequeue. If the loop is already waiting, the next item
            // is still written under the old id, and the new id applies from the item after it.
            set
            {
                _componentId = value;
                _setComponentIdToThreadContextRequest = true;
            }
        }

        #endregion Properties

        #region Threading

        private void Start()
        {
            try
            {
                // _logger becomes null only through DisposeManaged, and it is checked once per
                // iteration, so the loop exits after the wake-up that follows disposal.
                while (_logger != null)
                {
                    if (_setComponentIdToThreadContextRequest)
                    {
                        _setComponentIdToThreadContextRequest = false;
                        SetComponentIdToThreadContext();
                    }

                    var logItem = DequeueLogItem();

                    // A Dequeue placeholder writes nothing and sends the loop back to re-check
                    // _logger. The null-conditional calls skip writing an item dequeued after
                    // disposal.
                    switch (logItem.Key)
                    {
                        case LoggingLevel.Debug:
                            _logger?.Debug(logItem.Value);
                            break;
                        case LoggingLevel.Info:
                            _logger?.Info(logItem.Value);
                            break;
                        case LoggingLevel.Warn:
                            _logger?.Warn(logItem.Value);
                            break;
                        case LoggingLevel.Error:
                            _logger?.Error(logItem.Value);
                            break;
                        case LoggingLevel.Fatal:
                            _logger?.Fatal(logItem.Value);
                            break;
                        case LoggingLevel.Dequeue:
                            break;
                    }
                }
            }
            catch (Exception e)
            {
                // The crash message goes through the queue and is written by the resumed loop,
                // because Start is re-entered on the same thread.
                Fatal($"Logger thread crached: {e.GetExceptionPlot()}");
                Start();
                //Restart again
            }
        }

        #endregion Threading

        #region Formatting
        /// <summary>
        /// If Path.GetFileName throws ArgumentException, the placeholder text stands in for the
        /// file name so the message still formats.
        /// </summary>
        private string GetFileNameFromPath(string filePath)
        {
            try
            {
                return Path.GetFileName(filePath);
            }
            catch (ArgumentException)
            {
                return "FilePath contains invalid characters!";
            }
        }

        /// <summary>
        /// An empty or null parentName selects the format without the "(parent), " prefix.
        /// InvariantCulture keeps the line number's rendering independent of the current culture.
        /// </summary>
        private string FormatMessage(string text, string parentName, string methodName, string filePath, int lineNumber)
        {
            string fileName = GetFileNameFromPath(filePath);

            if (string.IsNullOrEmpty(parentName))
                return string.Format(CultureInfo.InvariantCulture, LoggerStringFormatNoParent, fileName, lineNumber, methodName, text);

            return string.Format(CultureInfo.InvariantCulture, LoggerStringFormat, parentName, fileName, lineNumber, methodName, text);
        }

        private void SetComponentIdToThreadContext()
        {
            // log4net ThreadContext properties are per thread, so this takes effect only because
            // it runs on the logging thread that makes the ILog calls.
            ThreadContext.Properties["ComponentId"] = ComponentId ?? "Unknown instance";
        }
        #endregion Formatting

        #region Queue

        #region Enqueue

        ///<summary>
        ///Enqueue a LogItem to _loggingQueue with a given loglevel.
        ///</summary>
        private void EnqueueLogItem(LoggingLevel level, string logItem)
        {
            try
            {
                lock (_lockObject)
                {
                    // Pulsing while holding the lock, as Monitor requires, wakes the loop if it is
                    // waiting in DequeueLogItem.
                    _loggingQueue?.Enqueue(new KeyValuePair<LoggingLevel, string>(level, logItem));
                    //Inform the queue, that something can be read out now
                    Monitor.Pulse(_lockObject);
                }
            }
            catch (Exception e)
            {
                _logger?.Fatal($"EnqueueLogItem failed: {e.GetExceptionPlot()}");
            }
        }
        #endregion Enqueue

        #region Dequeue

        ///<summary>
        ///Blocks the loggingThread until something is in the queue
        ///</summary>
        private KeyValuePair<LoggingLevel, string> DequeueLogItem()
        {
            try
            {
                lock (_lockObject)
                {
                    var internalqueue = _loggingQueue;

                    if (internalqueue == null)
                        return new KeyValuePair<LoggingLevel, string>(LoggingLevel.Dequeue, null);

                    //If there is no element in Queue, wait until there is something to lock it again
                    if (internalqueue?.Count <= 0 && _logger != null)
                        Monitor.Wait(_lockObject);

                    //If the queue is still empty, return a Dequeue message
                    if (internalqueue.Count <= 0)
                        return new KeyValuePair<LoggingLevel, string>(LoggingLevel.Dequeue, null);

                    return internalqueue.Dequeue();
                }
            }
            catch (Exception e)
            {
                // Returning the placeholder on failure keeps the loop running instead of letting
                // the exception reach the restart path.
                _logger?.Fatal($"DequeueLogItem failed: {e.GetExceptionPlot()}");
                return new KeyValuePair<LoggingLevel, string>(LoggingLevel.Dequeue, null);
            }
        }

        ///<summary>
        ///Tells the queue, that something can be read out
        ///</summary>
        private void PulseQueue()
        {
            // Used only at disposal to wake a waiting loop when no new item will arrive to pulse
            // it.
            try
            {
                lock (_lockObject)
                {
                    Monitor.Pulse(_lockObject);
                }
            }
            catch (Exception e)
            {
                _logger?.Fatal($"PulseQueue failed: {e.GetExceptionPlot()}");
            }
        }

        #endregion Dequeue

        #endregion Queue

        /// <summary>
        /// _logger is cleared before pulsing so the woken loop sees null and exits. The task is not
        /// awaited, and items still queued at this point are dropped.
        /// </summary>
        protected override void DisposeManaged()
        {
            base.DisposeManaged();
            _logger = null;
            PulseQueue();
        }


    }
}
