/*
 * Routes typed messages and request messages to registered handler delegates, and sends log output
 * through a background task. Register and RegisterRequest store each delegate in a
 * per-message-type container. Send and SendRequest copy that container's list under its lock and
 * invoke the copy outside it, and the Deregister methods swap in a filtered list. Public
 * operations can enqueue a LogItem under a shared monitor, and the task started by the constructor
 * waits on that monitor, dequeues items and writes them to the external logger and the stream
 * writer. Dispose, accepted only from the constructor's parent, clears everything, wakes the task,
 * waits briefly and drops all references.
 */
namespace Zallevia.Commissioning.Common.Messenger
{
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Threading;
    using System.Threading.Tasks;
    using Interfaces.Messenger;

    /// <inheritdoc />
    /// <summary>Implementiert <see cref="P:Zallevia.Commissioning.Common.Interfaces.Messenger.IMessenger" /></summary>
    /// <seealso cref="T:Zallevia.Commissioning.Common.Interfaces.Messenger.IMessenger" />
    public class Messenger : IMessenger
    {
        #region Fields
        /// <summary>
        /// List of Available Callbacks
        /// </summary>
        private List<CallbackContainer> _callbacks = new List<CallbackContainer>();

        // ReSharper disable once InconsistentNaming

        /// <summary>
        /// Disposed wenn Dispose ausgeführt wurde
        /// </summary>
        // ReSharper disable once InconsistentNaming
        private bool _disposed;

        /// <summary>
        /// Interner Logger wenn ExternalLogger nicht verfügbar
        /// </summary>
        // ReSharper disable once InconsistentNaming
        private StreamWriter _localLogger;

        /// <summary>
        /// Meldungs Warteschlange
        /// </summary>
        // ReSharper disable once InconsistentNaming
        private Queue<LogItem> _loggingQueue = new Queue<LogItem>();

        /// <summary>
        /// Halter für den erzeugenden Parent
        /// </summary>
        // ReSharper disable once InconsistentNaming
        private object _parent;

        /// <summary>
        /// List of Available Request Callbacks
        /// </summary>
        private List<CallbackContainer> _requestCallbacks = new List<CallbackContainer>();

        /// <summary>
        /// ReadOnly Object zum Loggen
        /// </summary>
        private readonly object _lockObject = new object();

        /// <summary>
        /// ReadOnly Object als lock
        /// </summary>
        private readonly object _callbacksLock = new object();

        /// <summary>
        /// ReadOnly Object als lock
        /// </summary>
        private readonly object _requestCallbacksLock = new object();
        #endregion
        #region Constructors
        /// <inheritdoc />
        /// <summary>Initialisiert eine neue Instanz der <see cref="T:Zallevia.Commissioning.Common.Messenger.Messenger" /> Klasse.</summary>
        /// <param name="parent">Der erzeugende Parent</param>
        /// <param name="logger">lokale Logger Instanz</param>
        /// <param name="localLogger">Logging fallback, wenn keine Logger Instanz verfügbar</param>
        public Messenger(object parent, IExternalLogger logger, StreamWriter localLogger)
        {
            // _parent is later compared by reference in Dispose and CleanUp, so only this same
            // object can clear or dispose the instance.
            _parent = parent;
            Logger = logger;
            _localLogger = localLogger;

            // The logging loop starts at once; if both logger and localLogger are null, Start's
            // loop condition is false, the task completes immediately and EnqueueLogItem drops
            // every item.
            MessengerTask = Task.Run(Start);
        }

        /// <inheritdoc />
        ~Messenger()
        {
            // Passes the stored parent so the reference check in Dispose succeeds when the garbage
            // collector finalizes an instance that was never disposed.
            Dispose(_parent);
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets die Task Instanz der Logging Task
        /// </summary>
        /// <value>
        /// Task Instanz
        /// </value>
        /// <inheritdoc />
        public Task MessengerTask { get; private set; }

        /// <inheritdoc />
        /// <summary>
        /// Gets lokale Logger Instanz
        /// </summary>
        /// <value>lokale Logger Instanz</value>
        public IExternalLogger Logger { get; private set; }

        /// <inheritdoc />
        /// <summary>
        /// Gets die Message-Callbacks
        /// </summary>
        /// <value>Callbacks</value>
        // ReSharper disable once InconsistentNaming
        public IReadOnlyCollection<KeyValuePair<IMessageType, IEnumerable<object>>> ReadOnlyCallbacks
        {
            get
            {
                lock (_callbacksLock)
                {
                    // Builds a snapshot in which each handler list is copied with ToList, so
                    // callers cannot change the registrations and later Register or Deregister
                    // calls do not alter what they hold; a null handler list stays null.
                    return new ReadOnlyCollection<KeyValuePair<IMessageType, IEnumerable<object>>>(
                        _callbacks.Select(x => new KeyValuePair<IMessageType, IEnumerable<object>>(x.Key, x.Value?.ToList()))
                            .ToList());
                }
            }
        }

        /// <inheritdoc />
        /// <summary>
        /// Gets die Message-Callbacks
        /// </summary>
        /// <value>Callbacks</value>
        // ReSharper disable once InconsistentNaming
        public IReadOnlyCollection<KeyValuePair<IMessageType, IEnumerable<object>>> ReadOnlyRequestCallbacks
        {
            get
            {
                lock (_requestCallbacksLock)
                {
                    // Same snapshot as ReadOnlyCallbacks, taken from the request containers under
                    // their own lock.
                    return new ReadOnlyCollection<KeyValuePair<IMessageType, IEnumerable<object>>>(
                        _requestCallbacks.Select(x => new KeyValuePair<IMessageType, IEnumerable<object>>(x.Key, x.Value?.ToList()))
                            .ToList());
                }
            }
        }

        /// <inheritdoc />
        /// <summary>
        /// Gets die Callbacks-collection count
        /// </summary>
        /// <value>Callbacks count</value>
        // ReSharper disable once InconsistentNaming
        public int CallbacksCount => _callbacks.Count;

        /// <inheritdoc />
        /// <summary>
        /// Gets die RequestCallbacks-collection count
        /// </summary>
        /// <value>RequestCallbacks count</value>
        // ReSharper disable once InconsistentNaming
        public int RequestCallbacksCount => _requestCallbacks.Count;
        #endregion

        #region public methods

        /// <inheritdoc />
        /// <summary>
        /// Prüft, ob <paramref name="method" /> schon registriert ist.
        /// </summary>
        /// <param name="messageType">Message type</param>
        /// <param name="method">The method.</param>
        /// <param name="memberName">Name of the member.</param>
        /// <param name="filePath">The file path.</param>
        /// <param name="lineNumber">The line number.</param>
        /// <returns>True wenn enthalten</returns>
        public bool ContainsCallback<TMessageArgs>(IMessageType<TMessageArgs> messageType, Action<object, TMessageArgs> method, [CallerMemberName] string memberName = "", [CallerFilePath] string filePath = "", [CallerLineNumber] int lineNumber = 0)
            where TMessageArgs : IMessageArgs
        {
            // A null method logs a warning and reports not contained; a null messageType is not
            // checked here and simply matches no container.
            if (method == null)
            {
                EnqueueLogItem(
                    new LogItem(new MessageArgs(LoggingLevel.Warning, "Second parameter \"method\" is Null"), memberName,
                        filePath, lineNumber), nameof(ContainsCallback));
                return false;
            }

            List<object> callbacks;
            lock (_callbacksLock)
            {
                // Containers are matched with Equals on the message-type object, and the list is
                // copied under the lock so the search below runs without holding it.
                callbacks = _callbacks?.FirstOrDefault(x => Equals(x.Key, messageType))
                    ?.Value?.ToList();
            }
            if (callbacks == null) return false;
            // Delegate equality compares target and method, so a second delegate created from the
            // same method on the same instance counts as already registered.
            return callbacks.Any(x => Equals(x, method));
        }

        /// <inheritdoc />
        /// <summary>
        /// Prüft, ob <paramref name="method" /> schon registriert ist.
        /// </summary>
        /// <param name="messageType">Message type</param>
        /// <param name="method">The method.</param>
        /// <param name="memberName">Name of the member.</param>
        /// <param name="filePath">The file path.</param>
        /// <param name="lineNumber">The line number.</param>
        /// <returns>True wenn enthalten</returns>
        public bool ContainsRequestCallback<TReturnType>(IRequestMessageType<TReturnType> messageType, Action<object, RequestMessageArgs<TReturnType>> method, [CallerMemberName] string memberName = "", [CallerFilePath] string filePath = "", [CallerLineNumber] int lineNumber = 0)
        {
            // Mirrors ContainsCallback for the request registry and its separate lock.
            if (method == null)
            {
                EnqueueLogItem(
                    new LogItem(new MessageArgs(LoggingLevel.Warning, "Second parameter \"method\" is Null"), memberName,
                        filePath, lineNumber), nameof(ContainsRequestCallback));
                return false;
            }

            List<object> callbacks;
            lock (_requestCallbacksLock)
            {
                callbacks = _requestCallbacks?.FirstOrDefault(x => Equals(x.Key, messageType))
                    ?.Value?.ToList();
            }
            if (callbacks == null) return false;
            return callbacks.Any(x => Equals(x, method));
        }

        /// <inheritdoc />
        /// <summary>
        /// Registriert ein Objekt mit einer bestimmten Methode
        /// </summary>
        /// <param name="messageType">Message type</param>
        /// <param name="method">Die Methode</param>
        /// <param name="memberName">Name des Aufrufers</param>
        /// <param name="filePath">Dateipfad</param>
        /// <param name="lineNumber">Zeilennummer</param>
        public void Register<TMessageArgs>(IMessageType<TMessageArgs> messageType, Action<object, TMessageArgs> method, [CallerMemberName] string memberName = "", [CallerFilePath] string filePath = "", [CallerLineNumber] int lineNumber = 0)
            where TMessageArgs : IMessageArgs
        {
            // Either argument being null logs the same warning text and registers nothing.
            if (method == null || messageType == null)
            {
                EnqueueLogItem(
                    new LogItem(new MessageArgs(LoggingLevel.Warning, "Second parameter \"method\" is Null"), memberName,
                        filePath, lineNumber), nameof(Register));
                return;
            }

            // An existing registration is logged at Info level and left as it is rather than added
            // twice.
            if (ContainsCallback(messageType, method))
            {
                EnqueueLogItem(
                    new LogItem(
                        new MessageArgs(LoggingLevel.Info,
                            $"Object already registered({messageType}, {method.GetMethodInfo().Name})"),
                        memberName, filePath, lineNumber), nameof(Register));
                return;
            }

            lock (_callbacksLock)
            {
                // A message type gets its container on first registration; the container stays
                // even after all its handlers are deregistered, so CallbacksCount counts
                // containers, not live handlers.
                var callbacks = _callbacks?.FirstOrDefault(x => Equals(x.Key, messageType))
                    ?.Value;

                if (callbacks == null)
                {
                    callbacks = new List<object>();
                    _callbacks?.Add(new CallbackContainer(messageType, callbacks));
                }
                // The check above and this insertion take the lock separately, so the duplicate
                // test is repeated inside the lock to keep one entry per delegate when two threads
                // register at once.
                if (!callbacks.Any(x => Equals(x, method)))
                {
                    callbacks.Add(method);
                }
            }
        }

        /// <inheritdoc />
        /// <summary>Meldet <paramref name="method"/> bei der Message-Typ <paramref name="messageType"/> ab.</summary>
        /// <param name="messageType">Message type</param>
        /// <param name="method">Die Methode</param>
        public void Deregister<TMessageArgs>(IMessageType<TMessageArgs> messageType, Action<object, TMessageArgs> method) where TMessageArgs : IMessageArgs
        {
            lock (_callbacksLock)
            {
                var callbacks = _callbacks?.FirstOrDefault(x => Equals(x.Key, messageType))
                    ?.Value?.ToList();
                if (callbacks == null) return;
                // Builds a new list without the delegate instead of removing in place. Example:
                // [h1, h2] minus h1 gives a new list [h2]; a delegate that is not present yields
                // an equal copy.
                callbacks = callbacks.Where(x => !Equals(x, method)).ToList();
                var callbackContainer =
                    _callbacks?.FirstOrDefault(x => Equals(x.Key, messageType));
                if (callbackContainer != null)
                {
                    // The container is looked up again because the first lookup kept only a copy
                    // of its list; the container itself stays even when the new list is empty.
                    callbackContainer.Value = callbacks;
                }
            }
        }

        /// <inheritdoc />
        /// <summary>
        /// Registriert ein Objekt mit einer bestimmten Methode
        /// </summary>
        /// <param name="messageType">Message type</param>
        /// <param name="method">Die Methode</param>
        /// <param name="memberName">Name des Aufrufers</param>
        /// <param name="filePath">Dateipfad</param>
        /// <param name="lineNumber">Zeilennummer</param>
        public void RegisterRequest<TReturnType>(IRequestMessageType<TReturnType> messageType, Action<object, RequestMessageArgs<TReturnType>> method, [CallerMemberName] string memberName = "", [CallerFilePath] string filePath = "", [CallerLineNumber] int lineNumber = 0)
        {
            // Same flow as Register, including the repeated duplicate check, but on the request
            // registry guarded by _requestCallbacksLock.
            if (method == null || messageType == null)
            {
                EnqueueLogItem(
                    new LogItem(new MessageArgs(LoggingLevel.Warning, "Second parameter \"method\" is Null"), memberName,
                        filePath, lineNumber), nameof(RegisterRequest));
                return;
            }

            if (ContainsRequestCallback(messageType, method))
            {
                EnqueueLogItem(
                    new LogItem(
                        new MessageArgs(LoggingLevel.Info,
                            $"Object already registered({messageType}, {method.GetMethodInfo().Name})"),
                        memberName, filePath, lineNumber), nameof(RegisterRequest));
                return;
            }

            lock (_requestCallbacksLock)
            {
                var callbacks = _requestCallbacks?.FirstOrDefault(x => Equals(x.Key, messageType))
                    ?.Value;

                if (callbacks == null)
                {
                    callbacks = new List<object>();
                    _requestCallbacks?.Add(new CallbackContainer(messageType, callbacks));
                }
                if (!callbacks.Any(x => Equals(x, method)))
                {
                    callbacks.Add(method);
                }
            }
        }

        /// <inheritdoc />
        /// <summary>Meldet <paramref name="method"/> bei der Message-Typ <paramref name="messageType"/> ab.</summary>
        /// <param name="messageType">Message type</param>
        /// <param name="method">Die Methode</param>
        public void DeregisterRequest<TReturnType>(IRequestMessageType<TReturnType> messageType, Action<object, RequestMessageArgs<TReturnType>> method)
        {
            lock (_requestCallbacksLock)
            {
                var callbacks = _requestCallbacks?.FirstOrDefault(x => Equals(x.Key, messageType))
                    ?.Value?.ToList();
                if (callbacks == null) return;
                // As in Deregister, the filtered list replaces the container's list and the
                // emptied container is kept.
                callbacks = callbacks.Where(x => !Equals(x, method)).ToList();
                var callbackContainer =
                    _requestCallbacks?.FirstOrDefault(x => Equals(x.Key, messageType));
                if (callbackContainer != null)
                {
                    callbackContainer.Value = callbacks;
                }
            }
        }

        // ReSharper disable once InconsistentNaming

        /// <inheritdoc />
        /// <summary>
        /// Sender allgemeine Nachricht
        /// </summary>
        /// <param name="messageType">Message type</param>
        /// <param name="sender">Der Sender</param>
        /// <param name="args">Die Nachrichten Argumente</param>
        /// <param name="memberName">Name des Aufrufers</param>
        /// <param name="filePath">Dateipfad</param>
        /// <param name="lineNumber">Zeilennummer</param>
        public void Send<TMessageArgs>(IMessageType<TMessageArgs> messageType, object sender, TMessageArgs args, [CallerMemberName] string memberName = "", [CallerFilePath] string filePath = "", [CallerLineNumber] int lineNumber = 0)
            where TMessageArgs : IMessageArgs
        {
            // Anything but Silent is queued for logging, including a null args, which compares as
            // not Silent and is later skipped in FormatedLogging because it has no message.
            if (args?.LoggingLevel != LoggingLevel.Silent)
            {
                EnqueueLogItem(new LogItem(args, memberName, filePath, lineNumber), nameof(Send));
            }

            List<object> callbacks;
            lock (_callbacksLock)
            {
                // The handler list is copied under the lock and invoked after releasing it, so a
                // handler may register or deregister on this messenger without deadlocking or
                // changing the list being iterated.
                callbacks = _callbacks?.FirstOrDefault(x => Equals(x.Key, messageType))?
                    .Value?.ToList();
            }
            // Handlers run synchronously on the sending thread in registration order, cast to the
            // Action<object, TMessageArgs> type that Register stores for an
            // IMessageType<TMessageArgs> key; an exception from one handler propagates to the
            // caller and the rest are not called.
            callbacks?.ForEach(x => ((Action<object, TMessageArgs>)x).Invoke(sender, args));
        }

        /// <inheritdoc />
        /// <summary>
        /// Sender allgemeine Nachricht
        /// </summary>
        /// <param name="messageType">Message type</param>
        /// <param name="sender">Der Sender</param>
        /// <param name="args">Die Nachrichten Argumente</param>
        /// <param name="memberName">Name des Aufrufers</param>
        /// <param name="filePath">Dateipfad</param>
        /// <param name="lineNumber">Zeilennummer</param>
        public bool SendRequest<TReturnType>(IRequestMessageType<TReturnType> messageType, object sender, RequestMessageArgs<TReturnType> args, [CallerMemberName] string memberName = "", [CallerFilePath] string filePath = "", [CallerLineNumber] int lineNumber = 0)
        {
            if (args?.LoggingLevel != LoggingLevel.Silent)
            {
                EnqueueLogItem(new LogItem(args, memberName, filePath, lineNumber), nameof(SendRequest));
            }

            List<object> callbacks;
            lock (_requestCallbacksLock)
            {
                callbacks = _requestCallbacks?.FirstOrDefault(x => Equals(x.Key, messageType))?
                    .Value?.ToList();
            }
            // Every request handler receives the same args instance, one after another in
            // registration order.
            callbacks?.ForEach(x => ((Action<object, RequestMessageArgs<TReturnType>>)x).Invoke(sender, args));
            if (callbacks == null) return false;
            // The result tells only whether any handler ran: false when the type was never
            // registered or all its handlers were deregistered, true otherwise.
            return callbacks.Any();
        }

        /// <inheritdoc />
        /// <summary>
        /// Dispose der gesamten Instanz
        /// </summary>
        /// <param name="parent">der Parent für den der Dispose ausgeführt werden soll</param>
        public void Dispose(object parent)
        {
            // Reference comparison: a call with any object other than the stored parent is ignored
            // without logging.
            if (_parent != parent) return;

            // CleanUp runs first, so pending log items are discarded before the logging task is
            // told to stop.
            CleanUp(parent);

            // The flag must be set before the pulse: DequeueLogItem waits only while it is false,
            // so the woken task returns and Start's loop exits instead of waiting again.
            _disposed = true;
            PulseQueue();

            // Polls the task status up to 10 times with 10 ms sleeps, about 100 ms in all.
            // Task.Dispose is valid only for a task in a final state, so it is called only for
            // RanToCompletion, Faulted or Canceled, and setting i to the maximum then ends the
            // loop. A task still running after the last try is not disposed, only dereferenced
            // below.
            const int maxRetries = 10;
            for (var i = 0; i < maxRetries; i++)
            {
                var status = MessengerTask?.Status;
                if (status == null) break;
                // ReSharper disable once SwitchStatementMissingSomeCases
                switch (status)
                {
                    case TaskStatus.RanToCompletion:
                    case TaskStatus.Faulted:
                    case TaskStatus.Canceled:
                        MessengerTask.Dispose();
                        // finish an Dispose
                        i = maxRetries;
                        break;
                    default:
                        Thread.Sleep(10);
                        break;
                }
            }
            // With these references gone, Register, Deregister, Send and their request variants
            // find no container and do nothing, and EnqueueLogItem drops items because both sinks
            // are null.
            _parent = null;
            _callbacks = null;
            _requestCallbacks = null;
            _loggingQueue = null;
            _localLogger = null;
            Logger = null;
            MessengerTask = null;

            // The finalizer would only repeat this work, so it is suppressed.
            GC.SuppressFinalize(this);
        }
        
        /// <inheritdoc />
        /// <summary>
        /// Bereinigung aller Callbacks und Reset der Queue
        /// </summary>
        /// <param name="parent">der Parent für den der Dispose ausgeführt werden soll</param>
        public bool CleanUp(object parent)
        {
            // Returns false and changes nothing for a different parent; unlike Dispose, a
            // successful call leaves the instance usable, with logging still running.
            if (_parent != parent) return false;

            lock (_callbacksLock)
            {
                if (_callbacks != null)
                {
                    foreach (var callback in _callbacks)
                    {
                        // Each handler list is emptied before the container list is cleared;
                        // snapshots handed out by ReadOnlyCallbacks are copies and keep their
                        // contents.
                        callback.Value?.Clear();
                    }
                    _callbacks.Clear();
                }
            }
            lock (_requestCallbacksLock)
            {
                if (_requestCallbacks != null)
                {
                    foreach (var callback in _requestCallbacks)
                    {
                        callback.Value?.Clear();
                    }
                    _requestCallbacks.Clear();
                }
            }
            lock (_lockObject)
            {
                // Queued log items are discarded without being written.
                _loggingQueue?.Clear();
            }

            return true;
        }
        #endregion

        #region private methods

        /// <summary>
        /// Body of MessengerTask: runs until Dispose sets _disposed or both sinks are gone,
        /// blocking inside DequeueLogItem while the queue is empty instead of spinning.
        /// </summary>
        private void Start()
        {
            while (!_disposed && (Logger != null || _localLogger != null))
            {
                var logItem = DequeueLogItem();
                if (logItem != null)
                {
                    FormatedLogging(logItem.MessageArgs, logItem.ParentName, logItem.MemberName, logItem.FilePath,
                        logItem.LineNumber);
                    // The item is disposed only after it has been written.
                    logItem.Dispose();
                }
            }
        }

        /// <summary>
        /// Returns true when allowedTypes is null. Otherwise at least one entry must be null or be
        /// an interface callerType implements or a type callerType is assignable to; a null
        /// callerType fails every entry and an empty array yields false. Example: {
        /// typeof(IDisposable) } with callerType StreamWriter gives true through the interface
        /// check.
        /// </summary>
        private bool CheckAllowedTypes(Type[] allowedTypes, Type callerType)
        {
            var result = true;
            if (allowedTypes != null)
            {
                result = allowedTypes.Any(allowedType => callerType != null && (allowedType == null || callerType.GetTypeInfo().ImplementedInterfaces.Contains(allowedType) ||
                                                       allowedType.GetTypeInfo().IsAssignableFrom(callerType.GetTypeInfo())));
            }
            return result;
        }

        /// <summary>
        /// The caller-info attributes do not take effect here because Start passes the values
        /// recorded in the LogItem, which describe the code that called the messenger.
        /// </summary>
        private void FormatedLogging(IMessageArgs args, string parentName, [CallerMemberName] string methodName = "", [CallerFilePath] string filePath = "", [CallerLineNumber] int lineNumber = 0)
        {
            // Null args or an empty or whitespace message produce no output at any level.
            if (string.IsNullOrWhiteSpace(args?.LoggingMessage))
            {
                return;
            }
            switch (args.LoggingLevel)
            {
                case LoggingLevel.Default:
                    LogDefault(args.LoggingMessage, parentName, filePath, lineNumber, methodName);
                    break;

                case LoggingLevel.Info:
                    LogInformation(args.LoggingMessage, parentName, filePath, lineNumber, methodName);
                    break;

                case LoggingLevel.Warning:
                    LogWarning(args.LoggingMessage, parentName, filePath, lineNumber, methodName);
                    break;

                case LoggingLevel.Error:
                    LogError(args.LoggingMessage, parentName, filePath, lineNumber, methodName);
                    break;

                case LoggingLevel.Fatal:
                    LogFatal(args.LoggingMessage, parentName, filePath, lineNumber, methodName);
                    break;
                case LoggingLevel.Silent:
                    break;
                default:
                    // An unknown level throws on the logging task; nothing in Start catches it, so
                    // the task ends as Faulted and later items are not written.
                    throw new ArgumentOutOfRangeException(string.Format(System.Globalization.CultureInfo.InvariantCulture,
                        "LoggingLevel unbekannt: {0} ({1}::{2}::{3}({4})", args.LoggingLevel.ToString(), parentName, filePath, methodName, lineNumber));
            }
        }

        /// <summary>
        /// Each level writes to both sinks when both exist. The external logger takes the method
        /// name before the file name, while these helpers take file name and line first, so keep
        /// that mapping when editing a call.
        /// </summary>
        private void LogDefault(string text, string parentName, string fileName, int lineNumber, string methodName)
        {
            Logger?.Debug(text, parentName, methodName, fileName, lineNumber);
            // The stream line carries the UTC time, formatted by the current culture, and a level
            // tag; flushing after each line puts the entry into the stream at once.
            _localLogger?.WriteLine(DateTime.UtcNow + " DEFAULT :: " + text);
            _localLogger?.Flush();
        }

        private void LogInformation(string text, string parentName, string fileName, int lineNumber, string methodName)
        {
            Logger?.Info(text, parentName, methodName, fileName, lineNumber);
            _localLogger?.WriteLine(DateTime.UtcNow + " INFO :: " + text);
            _localLogger?.Flush();
        }

        private void LogWarning(string text, string parentName, string fileName, int lineNumber, string methodName)
        {
            Logger?.Warn(text, parentName, methodName, fileName, lineNumber);
            _localLogger?.WriteLine(DateTime.UtcNow + " WARN :: " + text);
            _localLogger?.Flush();
        }

        private void LogError(string text, string parentName, string fileName, int lineNumber, string methodName)
        {
            Logger?.Error(text, parentName, methodName, fileName, lineNumber);
            _localLogger?.WriteLine(DateTime.UtcNow + " ERROR :: " + text);
            _localLogger?.Flush();
        }

        private void LogFatal(string text, string parentName, string fileName, int lineNumber, string methodName)
        {
            Logger?.Fatal(text, parentName, methodName, fileName, lineNumber);
            _localLogger?.WriteLine(DateTime.UtcNow + " FATAL :: " + text);
            _localLogger?.Flush();
        }

        /// <summary>
        /// parentName is passed explicitly by each caller as the messenger method's name, while the
        /// LogItem already holds the caller-info of the code that called that method.
        /// </summary>
        private void EnqueueLogItem(LogItem logItem, [CallerMemberName] string parentName = "")
        {
            // With no sink the item is dropped, since Start has already exited or will exit on its
            // loop condition.
            if (Logger == null && _localLogger == null)
            {
                return;
            }

            lock (_lockObject)
            {
                logItem.ParentName = parentName;
                _loggingQueue?.Enqueue(logItem);
                // Pulsing while holding the lock wakes the logging task if it is waiting in
                // DequeueLogItem.
                Monitor.Pulse(_lockObject);
            }
        }

        private LogItem DequeueLogItem()
        {
            lock (_lockObject)
            {
                // Waits only while not disposed and the queue is empty; Monitor.Wait releases the
                // lock so EnqueueLogItem can add an item, then reacquires it before returning.
                if (!_disposed && _loggingQueue.Count <= 0)
                {
                    Monitor.Wait(_lockObject);
                }

                // After a wake-up the queue may still be empty, as after PulseQueue in Dispose, or
                // null once Dispose dropped it; null makes the comparison false and the
                // null-conditional Dequeue yields null, so both cases return null and Start
                // rechecks its loop condition.
                if (_loggingQueue?.Count <= 0)
                {
                    return null;
                }

                return _loggingQueue?.Dequeue();
            }
        }

        /// <summary>
        /// Wakes the logging task without queuing anything, so a DequeueLogItem waiting during
        /// Dispose returns and sees _disposed.
        /// </summary>
        private void PulseQueue()
        {
            lock (_lockObject)
            {
                Monitor.Pulse(_lockObject);
            }
        }
        #endregion
    }
}
