/*
 * A log4net appender that queues each logging event on a background worker and returns at once;
 * the worker then forwards the event to the attached appenders. These sit in one lazily created
 * AppenderAttachedImpl guarded by a reader-writer lock: forwarding and lookups take the read lock,
 * adding and removing take the write lock, so the collection does not change through this class
 * while an event is forwarded. Closing shuts the worker down and detaches the appenders on a
 * separate task.
 */
using Zallevia.ToolSuite.SDK.Threading;
using log4net.Appender;
using log4net.Core;
using log4net.Util;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Zallevia.ToolSuite.Core.Logging
{
    public class AsyncForwardingAppender : AppenderSkeleton, IAppenderAttachable, IDisposable
    {
        /// <summary>
        /// ProcessItem is subscribed to its Process event in the constructor, and Append feeds it
        /// through Add.
        /// </summary>
        readonly BackgroundItemWorker<LoggingEvent> _backgroundWorker;
        readonly FastReaderWriterLock _syncRoot = new FastReaderWriterLock();
        /// <summary>
        /// Null until the first AddAppender and again after RemoveAllAppenders, so each reader
        /// checks for null.
        /// </summary>
        AppenderAttachedImpl _innerAppenderAttachable;

        public AsyncForwardingAppender()
        {
            _backgroundWorker = new BackgroundItemWorker<LoggingEvent>("Logging Worker", ThreadPriority.Lowest, ApartmentState.STA);
            _backgroundWorker.Process += this.ProcessItem;
        }

        /// <summary>
        /// Both steps run on a thread-pool task, so Close returns before they finish; the worker is
        /// shut down first, and the detach leaves the field set, unlike RemoveAllAppenders.
        /// </summary>
        protected override void OnClose()
        {
            Task.Run(() =>
            {
                _backgroundWorker.Shutdown();
                this._syncRoot.EnterWriteLock();
                try
                {
                    _innerAppenderAttachable?.RemoveAllAppenders();
                }
                finally
                {
                    this._syncRoot.ExitWriteLock();
                }
            });
        }

        /// <summary>
        /// Runs for each queued event; the read lock lets it forward alongside lookups but makes it
        /// wait while an appender is being added or removed.
        /// </summary>
        void ProcessItem(object sender, LoggingEvent e)
        {
            this._syncRoot.EnterReadLock();
            try
            {
                _innerAppenderAttachable?.AppendLoopOnAppenders(e);
            }
            finally
            {
                this._syncRoot.ExitReadLock();
            }
        }

        /// <summary>
        /// ThreadName, Identity, UserName and the context properties are fixed now because log4net
        /// fills them lazily from the current thread; read later on the worker they would name the
        /// worker.
        /// </summary>
        protected override void Append(LoggingEvent loggingEvent)
        {
            var _ = loggingEvent.ThreadName;
            _ = loggingEvent.Identity;
            _ = loggingEvent.UserName;
            loggingEvent.Fix = FixFlags.Properties;
            // Only queued here, so the caller does not wait for the attached appenders to write.
            this._backgroundWorker.Add(loggingEvent);
        }

        public virtual void AddAppender(IAppender newAppender)
        {
            if (newAppender == null)
                throw new ArgumentNullException("newAppender");

            this._syncRoot.EnterWriteLock();
            try
            {
                // The inner collection is created on the first added appender.
                if (this._innerAppenderAttachable == null)
                    this._innerAppenderAttachable = new AppenderAttachedImpl();

                this._innerAppenderAttachable.AddAppender(newAppender);
            }
            finally
            {
                this._syncRoot.ExitWriteLock();
            }
        }

        public virtual AppenderCollection Appenders
        {
            get
            {
                this._syncRoot.EnterReadLock();
                try
                {
                    // With nothing attached the shared empty collection is returned instead of
                    // null.
                    return _innerAppenderAttachable == null ? AppenderCollection.EmptyCollection : _innerAppenderAttachable.Appenders;
                }
                finally
                {
                    this._syncRoot.ExitReadLock();
                }
            }
        }

        public virtual IAppender GetAppender(string name)
        {
            this._syncRoot.EnterReadLock();
            try
            {
                // A null name or no attached appenders gives null without asking the inner
                // collection.
                return _innerAppenderAttachable != null && name != null ? _innerAppenderAttachable.GetAppender(name) : null;
            }
            finally
            {
                this._syncRoot.ExitReadLock();
            }
        }

        public virtual void RemoveAllAppenders()
        {
            this._syncRoot.EnterWriteLock();
            try
            {
                if (this._innerAppenderAttachable != null)
                {
                    this._innerAppenderAttachable.RemoveAllAppenders();
                    // Clearing the field lets a later AddAppender start a fresh collection.
                    this._innerAppenderAttachable = null;
                }
            }
            finally
            {
                this._syncRoot.ExitWriteLock();
            }
        }

        public virtual IAppender RemoveAppender(IAppender appender)
        {
            this._syncRoot.EnterWriteLock();
            try
            {
                // Null is returned when the argument is null or nothing is attached.
                return appender != null && this._innerAppenderAttachable != null ? this._innerAppenderAttachable.RemoveAppender(appender) : null;
            }
            finally
            {
                this._syncRoot.ExitWriteLock();
            }
        }

        public virtual IAppender RemoveAppender(string name)
        {
            this._syncRoot.EnterWriteLock();
            try
            {
                return name != null && this._innerAppenderAttachable != null ? this._innerAppenderAttachable.RemoveAppender(name) : null;
            }
            finally
            {
                this._syncRoot.ExitWriteLock();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposal goes through Close, which in AppenderSkeleton invokes OnClose.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            this.Close();
        }
    }
}
