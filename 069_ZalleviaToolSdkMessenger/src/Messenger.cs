/*
 * Dispatches typed messages to registered delegates and writes log entries from a background task.
 * Delegates are kept per message type in two lists, one for plain messages and one for request
 * messages, and each list has its own lock. Register and RegisterRequest add delegates. Send and
 * SendRequest copy the delegate list for a type under that lock, then call each delegate
 * synchronously on the sender's thread. The caller's class is checked against the message type's
 * allowed types when a plain message is sent and when a request handler is registered. Log entries
 * go into a queue guarded by _lockObject; the task started by the constructor waits on that queue,
 * formats each entry and writes it to the external logger and the optional stream.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Tool.Sdk.Messenger.Interfaces;

namespace Zallevia.Tool.Sdk.Messenger
{
    public class Messenger : IMessenger
    {
        private const double DequeueMaxWaittime = 500;
        private const string LoggerPrefix = "\t({0}), {1} (line {2}): {3} - {4}";

        public Task MessengerTask { get; private set; }
        public IExternalLogger Logger { get; }
        private readonly StreamWriter _localLogger;
        /// <summary>
        /// Guards _loggingQueue and is also the monitor the consumer waits on and producers pulse.
        /// </summary>
        private readonly object _lockObject = new object();
        private readonly Queue<LogItem> _loggingQueue = new Queue<LogItem>();
        /// <summary>
        /// One container per message type; each container's Value holds the delegates for that type
        /// as plain objects.
        /// </summary>
        private readonly List<CallbackContainer> _callbacks = new List<CallbackContainer>();
        private readonly List<CallbackContainer> _requestCallbacks = new List<CallbackContainer>();
        private readonly object _callbacksLock = new object();
        private readonly object _requestCallbacksLock = new object();

        /// <summary>
        /// The logging consumer starts here, so entries queued by later calls are written in the
        /// order they were queued. Both logger and localLogger may be null; the Log methods then
        /// skip that output.
        /// </summary>
        public Messenger(IExternalLogger logger, StreamWriter localLogger = null)
        {

            try
            {
                Logger = logger;
                _localLogger = localLogger;

                MessengerTask = Task.Run(() => Start());
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        public IReadOnlyCollection<KeyValuePair<IMessageType, IEnumerable<object>>> ReadOnlyCallbacks
        {
            get
            {
                ReadOnlyCollection<KeyValuePair<IMessageType, IEnumerable<object>>> returnValue;

                lock (_callbacksLock)
                {
                    // Each delegate list is copied with ToList while the lock is held, so the
                    // returned snapshot does not change when delegates are later registered or
                    // deregistered.
                    returnValue = new ReadOnlyCollection<KeyValuePair<IMessageType, IEnumerable<object>>>(_callbacks.Select(x => new KeyValuePair<IMessageType, IEnumerable<object>>(x.Key, x.Value?.ToList())).ToList());
                }
                return returnValue;
            }
        }


        public IReadOnlyCollection<KeyValuePair<IMessageType, IEnumerable<object>>> ReadOnlyRequestCallbacks
        {
            get
            {
                ReadOnlyCollection<KeyValuePair<IMessageType, IEnumerable<object>>> returnValue;

                lock (_requestCallbacksLock)
                {
                    returnValue = new ReadOnlyCollection<KeyValuePair<IMessageType, IEnumerable<object>>>(_requestCallbacks.Select(x => new KeyValuePair<IMessageType, IEnumerable<object>>(x.Key, x.Value?.ToList())).ToList());
                }
                return returnValue;
            }
        }

        /// <summary>
        /// Counts message types that have a container, not delegates; a type stays counted after
        /// all its delegates are deregistered, because Deregister only replaces the list.
        /// </summary>
        public int CallbacksCount => _callbacks.Count;
        public int RequestCallbacksCount => _requestCallbacks.Count;

        public bool ContainsCallback<TMessageArgs>(IMessageType<TMessageArgs> messageType,
            Action<TMessageArgs> method, [CallerMemberName] string memberName = "",
            [CallerFilePath] string filePath = "", [CallerLineNumber] int lineNumber = 0)
            where TMessageArgs : IMessageArgs
        {
            if (method != null)
            {
                List<object> handler;
                lock (_callbacksLock)
                {
                    // The list is copied under the lock and searched after the lock is released.
                    // Delegate Equals compares target and method, so the same method on two
                    // different instances counts as two distinct entries.
                    handler = _callbacks?.FirstOrDefault(x => Equals(x.Key, messageType))?.Value?.ToList();
                }
                return handler != null && handler.Any(x => Equals(x, method));
            }
            else
            {
                EnqueueLogItem(
                    new LogItem(new MessageArgs(LoggingLevel.Warning, "Second parameter \"method\" is Null"),
                        memberName, filePath, lineNumber), nameof(ContainsCallback));
                return false;
            }
        }


        public bool ContainsRequestCallback<TReturnType>(IRequestMessageType<TReturnType> messageType,
            Action<RequestMessageArgs<TReturnType>> method, [CallerMemberName] string memberName = "",
            [CallerFilePath] string filePath = "", [CallerLineNumber] int lineNumber = 0)
        {
            if (method != null)
            {
                List<object> handler;
                lock (_requestCallbacksLock)
                {
                    handler = _requestCallbacks?.FirstOrDefault(x => Equals(x.Key, messageType))?.Value?.ToList();
                }
                return handler != null && handler.Any(x => Equals(x, method));
            }
            else
            {
                EnqueueLogItem(new LogItem(new MessageArgs(LoggingLevel.Warning,
                        "Second parameter \"method\" is Null"),
                    memberName, filePath, lineNumber), nameof(ContainsRequestCallback));
                return false;
            }
        }

        public void Register<TMessageArgs>(IMessageType<TMessageArgs> messageType, Action<TMessageArgs> method,
            [CallerMemberName] string memberName = "", [CallerFilePath] string filePath = "",
            [CallerLineNumber] int lineNumber = 0) where TMessageArgs : IMessageArgs
        {
            // A null messageType or method lands in the else branch, is logged as a warning and
            // registers nothing.
            if (method != null && messageType != null)
            {
                // This check takes and releases the lock on its own, so the same test is repeated
                // under the lock below; without it, two threads passing this check at once could
                // both add the same delegate.
                if (!ContainsCallback(messageType, method))
                {
                    lock (_callbacksLock)
                    {
                        var value = _callbacks?.FirstOrDefault(x => Equals(x.Key, messageType))?.Value;

                        // The first registration for a message type creates its container.
                        if (value == null)
                        {
                            value = new List<object>();
                            _callbacks?.Add(new CallbackContainer(messageType, value));
                        }

                        if (!value.Any(x => Equals(x, method)))
                        {
                            value.Add(method);
                        }
                    }
                }
                else
                {
                    // A duplicate registration is logged at Information level and otherwise
                    // ignored.
                    EnqueueLogItem(
                        new LogItem(
                            new MessageArgs(LoggingLevel.Information,
                                "Object allready registered(" + messageType + ", " + method.GetMethodInfo().Name + ")"),
                            memberName, filePath, lineNumber), nameof(Register));
                }
            }
            else
            {
                EnqueueLogItem(new LogItem(new MessageArgs(LoggingLevel.Warning, "Second parameter \"method\" is Null"),
                    memberName, filePath, lineNumber), nameof(Register));
            }
        }
        /// <summary>
        /// The filtered copy replaces the container's list instead of being removed from it in
        /// place. An unknown message type or a method that is not registered leaves everything
        /// unchanged. The container stays even when the new list is empty.
        /// </summary>
        public void Deregister<TMessageArgs>(IMessageType<TMessageArgs> messageType, Action<TMessageArgs> method) where TMessageArgs : IMessageArgs
        {
            lock (_callbacksLock)
            {
                var handler = _callbacks?.FirstOrDefault(x => Equals(x.Key, messageType))?.Value?.ToList();
                if (handler == null)
                {
                    return;
                }
                handler = handler.Where(x => !Equals(x, method)).ToList();
                var callback = _callbacks?.FirstOrDefault(x => Equals(x.Key, messageType));
                if (callback != null)
                {
                    callback.Value = handler;
                }
            }
        }

        public void RegisterRequest<TReturnType>(IRequestMessageType<TReturnType> messageType,
            Action<RequestMessageArgs<TReturnType>> method, [CallerMemberName] string memberName = "",
            [CallerFilePath] string filePath = "", [CallerLineNumber] int lineNumber = 0)
        {
            if (method != null && messageType != null)
            {
                if (!ContainsRequestCallback(messageType, method))
                {
                    // Unlike Register, a request handler is only stored if the class calling
                    // RegisterRequest passes the message type's allowed-type check. A rejected
                    // caller is not logged.
                    var isAllowed = true;

                    //Check for allowed types. If callerType is not allowed (AllowedType), then it will not be registered.
                    var stackTrace = new StackTrace();
                    // Frame 0 is this method, so frame 1 is the direct caller; its ReflectedType
                    // is the class the check is made against.
                    MethodBase currentMethod = stackTrace.GetFrame(1).GetMethod();
                    Type callerType = currentMethod.ReflectedType;

                    isAllowed = CheckAllowedTypes(messageType?.AllowedTypes, callerType);

                    if (isAllowed)
                    {
                        lock (_requestCallbacksLock)
                        {
                            var value = _requestCallbacks?.FirstOrDefault(x => Equals(x.Key, messageType))?.Value;

                            if (value == null)
                            {
                                value = new List<object>();
                                _requestCallbacks?.Add(new CallbackContainer(messageType, value));
                            }

                            if (!value.Any(x => Equals(x, method)))
                            {
                                value.Add(method);
                            }
                        }
                    }
                }
                else
                {
                    EnqueueLogItem(
                        new LogItem(
                            new MessageArgs(LoggingLevel.Information,
                                "Object allready registered(" + messageType + ", " + method.GetMethodInfo().Name + ")"),
                            memberName, filePath, lineNumber), nameof(RegisterRequest));
                }
            }
            else
            {
                EnqueueLogItem(new LogItem(new MessageArgs(LoggingLevel.Warning, "Second parameter \"method\" is Null"),
                    memberName, filePath, lineNumber), nameof(RegisterRequest));
            }
        }

        /// <summary>
        /// Works like Deregister but on the request list and its lock.
        /// </summary>
        public void DeregisterRequest<TReturnType>(IRequestMessageType<TReturnType> messageType, Action<RequestMessageArgs<TReturnType>> method)
        {
            lock (_requestCallbacksLock)
            {
                var handler = _requestCallbacks?.FirstOrDefault(x => Equals(x.Key, messageType))?.Value?.ToList();
                if (handler == null)
                {
                    return;
                }
                handler = handler.Where(x => !Equals(x, method)).ToList();
                var callback = _requestCallbacks?.FirstOrDefault(x => Equals(x.Key, messageType));
                if (callback != null)
                {
                    callback.Value = handler;
                }
            }
        }

        public void Send<TMessageArgs>(IMessageType<TMessageArgs> messageType, TMessageArgs args,
            [CallerMemberName] string memberName = "", [CallerFilePath] string filePath = "",
            [CallerLineNumber] int lineNumber = 0) where TMessageArgs : IMessageArgs
        {
            // An entry with LoggingLevel.None is not queued. A null args would fail here, because
            // LoggingLevel is read without a null check.
            if (args.LoggingLevel != LoggingLevel.None)
            {
                // The lock on the queue is taken here, and EnqueueLogItem then takes _lockObject
                // inside it, so this path always acquires the two locks in that order.
                lock (_loggingQueue)
                {
                    EnqueueLogItem(new LogItem(args, memberName, filePath, lineNumber), nameof(Send));
                }
            }

            var isAllowed = true;

            //Check for allowed types. If callerType is not allowed (AllowedType), then it will not be executed.
            var stackTrace = new StackTrace();
            // The caller check runs on every send, after logging, so a rejected send is still
            // logged but reaches no handler.
            MethodBase currentMethod = stackTrace.GetFrame(1).GetMethod();
            Type callerType = currentMethod.ReflectedType;

            isAllowed = CheckAllowedTypes(messageType.AllowedTypes, callerType);

            if (isAllowed)
            {
                List<object> handler;
                lock (_callbacksLock)
                {
                    handler = _callbacks?.FirstOrDefault(x => Equals(x.Key, messageType))?.Value?.ToList();
                }
                // The handlers run outside the lock from the copied list, so a handler may
                // register or deregister without affecting this dispatch. The cast holds because
                // Register only stores Action<TMessageArgs> under an IMessageType<TMessageArgs>
                // key. An exception in a handler stops the remaining handlers and reaches the
                // sender.
                handler?.ForEach(x => ((Action<TMessageArgs>) x).Invoke(args));
            }
        }

        public void SendRequest<TReturnType>(IRequestMessageType<TReturnType> messageType,
            RequestMessageArgs<TReturnType> args, [CallerMemberName] string memberName = "",
            [CallerFilePath] string filePath = "", [CallerLineNumber] int lineNumber = 0)
        {
            // With null args, null is not equal to None, so an entry is still queued;
            // FormatedLogging then skips it because it has no message.
            if (args?.LoggingLevel != LoggingLevel.None)
            {
                lock (_loggingQueue)
                {
                    EnqueueLogItem(new LogItem(args, memberName, filePath, lineNumber), nameof(SendRequest));
                }
            }
            // No allowed-type check is made here; for request messages only registration is
            // checked.
            List<object> handler;
            lock (_requestCallbacksLock)
            {
                handler = _requestCallbacks?.FirstOrDefault(x => Equals(x.Key, messageType))?.Value?.ToList();
            }
            handler?.ForEach(x => ((Action<RequestMessageArgs<TReturnType>>) x).Invoke(args));
        }

        /// <summary>
        /// Runs on the task started by the constructor. A null from DequeueLogItem, such as after a
        /// pulse that came with no entry, just starts the next wait. Any exception, including the
        /// one for an unknown logging level, leaves the loop and ends the task.
        /// </summary>
        private void Start()
        {
            try
            {

                while (true)
                {
                    LogItem logItem = DequeueLogItem();
                    if (logItem != null)
                    {
                        FormatedLogging(logItem.MessageArgs, logItem.ParentName, logItem.MemberName, logItem.FilePath,
                            logItem.LineNumber);
                        // The entry is disposed only after it has been written.
                        logItem.Dispose();
                    }
                }
            }
            catch (Exception exception)
            {
                throw exception;
            }

        }

        /// <summary>
        /// Returns true when allowedTypes is null or empty. Otherwise the caller must match at
        /// least one entry. A null entry allows any caller that is not null. An interface entry
        /// matches any caller that implements it. Any other entry matches the caller type and all
        /// types derived from it. Example: with {typeof(IFoo)}, a class Bar : IFoo is allowed and
        /// an unrelated class Baz is not.
        /// </summary>
        private bool CheckAllowedTypes(Type[] allowedTypes, Type callerType)
        {
            var isAllowed = true;

            // An empty list (a message type declared without allowed types) means no restriction,
            // like a null list; otherwise those message types could never be sent or handled.
            if (allowedTypes != null && allowedTypes.Length > 0)
            {
                // A null callerType makes every entry false, so the whole check fails. A null
                // allowedType returns true before GetTypeInfo is called on it.
                isAllowed = allowedTypes.Any(allowedType => (callerType != null //null is not allowed
                                                             && ((allowedType == null //null is allowed! Everything is allowed
                                                                  ||
                                                                  callerType
                                                                      .GetTypeInfo().ImplementedInterfaces.Contains(
                                                                          allowedType)) //interface is allowed (and all derived types)
                                                                 || allowedType
                                                                     .GetTypeInfo().IsAssignableFrom(
                                                                         callerType.GetTypeInfo()))));
            }
            return isAllowed;
        }

        /// <summary>
        /// The caller-info attributes do not apply here, because Start always passes the member,
        /// path and line stored in the LogItem.
        /// </summary>
        private void FormatedLogging(IMessageArgs args, string parentName,
            [CallerMemberName] string methodName = "", [CallerFilePath] string filePath = "",
            [CallerLineNumber] int lineNumber = 0)
        {
            // If there is no message, skip.
            if (string.IsNullOrWhiteSpace(args?.LoggingMessage))
            {
                return;
            }

            string messageToLog;
            try
            {
                // Only the file name is logged, not the directory. An ArgumentException from an
                // invalid path is replaced by the fixed text below.
                messageToLog = Path.GetFileName(filePath);
            }
            catch (ArgumentException)
            {
                messageToLog = "FilePath contains invalid characters !";
            }

            // Each level that is logged uses the same prefix format and differs only in the Log
            // method it calls. None is dropped silently. Any other value throws, which ends the
            // consumer task.
            switch (args.LoggingLevel)
            {
                case LoggingLevel.Default:
                    LogDefault(String.Format(CultureInfo.InvariantCulture,
                        LoggerPrefix, parentName, messageToLog, lineNumber,
                        methodName, args.LoggingMessage));
                    break;
                case LoggingLevel.Information:
                    LogInformation(String.Format(CultureInfo.InvariantCulture,
                        LoggerPrefix, parentName, messageToLog, lineNumber,
                        methodName, args.LoggingMessage));
                    break;
                case LoggingLevel.Warning:
                    LogWarning(String.Format(CultureInfo.InvariantCulture,
                        LoggerPrefix, parentName, messageToLog, lineNumber,
                        methodName, args.LoggingMessage));
                    break;
                case LoggingLevel.Error:
                    LogError(String.Format(CultureInfo.InvariantCulture,
                        LoggerPrefix, parentName, messageToLog, lineNumber,
                        methodName, args.LoggingMessage));
                    break;
                case LoggingLevel.Fatal:
                    LogFatal(String.Format(CultureInfo.InvariantCulture,
                        LoggerPrefix, parentName, messageToLog, lineNumber,
                        methodName, args.LoggingMessage));
                    break;
                case LoggingLevel.None:
                    break;
                default:
                    var exception = new ArgumentOutOfRangeException(
                        String.Format(CultureInfo.InvariantCulture,
                            "LoggingLevel unbekannt: {0} ({1}::{2}::{3}({4})", args.LoggingLevel.ToString(),
                            parentName, messageToLog, methodName, lineNumber));
                    throw exception;
            }
        }

        /// <summary>
        /// Debug on the external logger handles the Default level. The local line gets a UTC
        /// timestamp formatted with the current culture and a level tag.
        /// </summary>
        private void LogDefault(string text)
        {
            this.Logger?.Debug(text);
            this._localLogger?.WriteLine(DateTime.UtcNow.ToString() + " DEFAULT :: " + text);
            // Flushing after each line puts the entry in the stream right away instead of leaving
            // it in the writer's buffer.
            this._localLogger?.Flush();
        }

        private void LogInformation(string text)
        {
            this.Logger?.Info(text);
            this._localLogger?.WriteLine(DateTime.UtcNow.ToString() + " INFO :: " + text);
            this._localLogger?.Flush();
        }

        private void LogWarning(string text)
        {
            this.Logger?.Warn(text);
            this._localLogger?.WriteLine(DateTime.UtcNow.ToString() + " WARN :: " + text);
            this._localLogger?.Flush();
        }

        private void LogError(string text)
        {
            this.Logger?.Error(text);
            this._localLogger?.WriteLine(DateTime.UtcNow.ToString() + " ERROR :: " + text);
            this._localLogger?.Flush();
        }

        private void LogFatal(string text)
        {
            this.Logger?.Fatal(text);
            this._localLogger?.WriteLine(DateTime.UtcNow.ToString() + " FATAL :: " + text);
            this._localLogger?.Flush();
        }

        /// <summary>
        /// parentName gets the name of the messenger method that called this one, for example Send
        /// or Register; that name becomes the first field of the formatted line.
        /// </summary>
        private void EnqueueLogItem(LogItem logItem, [CallerMemberName] string parentName = "")
        {
            try
            {
                lock (_lockObject)
                {
                    logItem.ParentName = parentName;
                    _loggingQueue?.Enqueue(logItem);
                    // Pulse wakes the consumer if it is waiting in DequeueLogItem. The pulse is
                    // sent while the lock is held, so the entry is already in the queue when the
                    // consumer wakes.
                    Monitor.Pulse(_lockObject);
                }
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }
        /// <summary>
        /// Blocks until something pulses _lockObject when the queue is empty. Monitor.Wait releases
        /// the lock while waiting and takes it back before returning.
        /// </summary>
        private LogItem DequeueLogItem()
        {
            try
            {
                lock (_lockObject)
                {
                    if (_loggingQueue.Count <= 0)
                    {
                        Monitor.Wait(_lockObject);
                    }
                    // The queue is checked again after the wait because a pulse can arrive with
                    // nothing enqueued; in that case the method returns null instead of calling
                    // Dequeue on an empty queue.
                    if (_loggingQueue?.Count > 0)
                    {
                        LogItem logItem = _loggingQueue?.Dequeue();
                        return logItem;
                    }

                    return null;
                }
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }
        /// <summary>
        /// Wakes a waiting consumer without adding an entry, so DequeueLogItem returns null and the
        /// Start loop goes back to waiting.
        /// </summary>
        private void PulseQueue()
        {
            try
            {
                lock (_lockObject)
                {
                    Monitor.Pulse(_lockObject);
                }
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }
    }
}
