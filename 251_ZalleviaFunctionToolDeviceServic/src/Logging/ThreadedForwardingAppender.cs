using System;
using System.Collections.Generic;
using System.Threading;
using log4net.Appender;
using log4net.Core;
using log4net.Util;

namespace Zallevia.FunctionTool.DeviceServices.Logging
{
    /// <summary>
    /// Log4Net appender implementation that appends 
    /// the <see cref="LoggingEvent"/> to another appender in a thread-safe way.
    /// The messages are stored in a queue and proceeded by a worker thread.
    /// </summary>
    public class ThreadedForwardingAppender : AppenderSkeleton, IAppenderAttachable, IDisposable
    {
        private readonly Queue<LoggingEvent> _messageQueue ;
        private readonly object _syncRoot;

        private readonly Thread _workerThread;

        private bool _run;

        AppenderAttachedImpl _mAppenderAttachedImpl;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public ThreadedForwardingAppender()
        {
            _messageQueue = new Queue<LoggingEvent>();
            _syncRoot = new object();

            // Started in the constructor, so the thread is waiting before any event arrives; as a
            // lowest-priority background thread it does not keep the process alive at exit.
            _workerThread = new Thread(DoThreadWork) { IsBackground = true, Priority = ThreadPriority.Lowest };
            _run = true;
            _workerThread.Start();
        }

        #region Implementation of IAppenderAttachable
        
        /// <summary>
        /// Gets all attached appenders.
        /// </summary>
        /// <value>
        /// A collection of attached appenders, or <c>null</c>
        /// if there are no attached appenders.
        /// </value>
        /// <remarks>
        /// <para>
        /// The read only collection of all currently attached appenders.
        /// </para>
        /// </remarks>
        public virtual AppenderCollection Appenders
        {
            get
            {
                lock (_syncRoot)
                {
                    return _mAppenderAttachedImpl == null ?
                           AppenderCollection.EmptyCollection :
                           _mAppenderAttachedImpl.Appenders;
                }
            }
        }


        /// <summary>
        /// Attaches an appender.
        /// </summary>
        /// <param name="newAppender">The appender to add.</param>
        /// <remarks>
        /// <para>
        /// If the appender is already in the list it won't be added again.
        /// </para>
        /// </remarks>
        public virtual void AddAppender(IAppender newAppender)
        {
            if (newAppender == null)
            {
                throw new ArgumentNullException("newAppender");
            }
            lock (_syncRoot)
            {
                if (_mAppenderAttachedImpl == null)
                {
                    _mAppenderAttachedImpl = new AppenderAttachedImpl();
                }

                _mAppenderAttachedImpl.AddAppender(newAppender);
            }
        }


        /// <summary>
        /// Gets an attached appender with the specified name.
        /// </summary>
        /// <param name="name">The name of the appender to get.</param>
        /// <returns>
        /// The appender with the name specified, or <c>null</c> if no appender with the
        /// specified name is found.
        /// </returns>
        /// <remarks>
        /// <para>
        /// Lookup an attached appender by name.
        /// </para>
        /// </remarks>
        public virtual IAppender GetAppender(string name)
        {
            lock (_syncRoot)
            {
                if (_mAppenderAttachedImpl == null || name == null)
                {
                    return null;
                }

                return _mAppenderAttachedImpl.GetAppender(name);
            }
        }


        /// <summary>
        /// Removes all attached appenders.
        /// </summary>
        /// <remarks>
        /// <para>
        /// Removes and closes all attached appenders
        /// </para>
        /// </remarks>
        public virtual void RemoveAllAppenders()
        {
            lock (_syncRoot)
            {
                if (_mAppenderAttachedImpl != null)
                {
                    _mAppenderAttachedImpl.RemoveAllAppenders();
                    _mAppenderAttachedImpl = null;
                }
            }
        }


        /// <summary>
        /// Removes the specified appender from the list of attached appenders.
        /// </summary>
        /// <param name="appender">The appender to remove.</param>
        /// <returns>The appender removed from the list</returns>
        /// <remarks>
        /// <para>
        /// The appender removed is not closed.
        /// If you are discarding the appender you must call
        /// <see cref="IAppender.Close"/> on the appender removed. 
        /// </para>
        /// </remarks>
        public virtual IAppender RemoveAppender(IAppender appender)
        {
            lock (_syncRoot)
            {
                if (appender != null && _mAppenderAttachedImpl != null)
                {
                    return _mAppenderAttachedImpl.RemoveAppender(appender);
                }
            }
            return null;
        }


        /// <summary>
        /// Removes the appender with the specified name from the list of appenders.
        /// </summary>
        /// <param name="name">The name of the appender to remove.</param>
        /// <returns>The appender removed from the list</returns>
        /// <remarks>
        /// <para>
        /// The appender removed is not closed.
        /// If you are discarding the appender you must call
        /// <see cref="IAppender.Close"/> on the appender removed. 
        /// </para>
        /// </remarks>
        public virtual IAppender RemoveAppender(string name)
        {
            lock (_syncRoot)
            {
                if (name != null && _mAppenderAttachedImpl != null)
                {
                    return _mAppenderAttachedImpl.RemoveAppender(name);
                }
            }
            return null;
        }
        #endregion

        #region Overriden methods

        public void Dispose()
        {
            Close();
        }

        /// <summary>
        /// Stops the worker before removing the attached appenders so no batch is forwarded to
        /// appenders being closed.
        /// </summary>
        protected override void OnClose()
        {
            if (_run && _workerThread != null)
            {
                //stop worker thread if in progress
                _run = false;
                //notify worker thread that should wake up and try to terminate
                lock (_messageQueue)
                {
                    // Wakes the worker if it is blocked in Wait so it can see _run is false and
                    // exit; Join would otherwise wait forever on an empty queue.
                    Monitor.Pulse(_messageQueue);
                }
                _workerThread.Join(); // wait until worker thread is terminated                
            }

            // Unlike RemoveAllAppenders, this leaves the field set, so an empty attached list
            // remains after close.
            if (_mAppenderAttachedImpl != null)
            {
                _mAppenderAttachedImpl.RemoveAllAppenders();
            }           
        }        

        /// <summary>
        /// The caller only takes the queue lock and returns; the attached appenders are called
        /// later on the worker thread.
        /// </summary>
        protected override void Append(LoggingEvent loggingEvent)
        {
            //initially implemented by just a synchronized call, now we buffer in another queue and process that out of asynchronously.
            lock (_messageQueue)
            {
                _messageQueue.Enqueue(loggingEvent);
                Monitor.Pulse(_messageQueue);
            }
        }

        #endregion

        #region Worker thread
        private void DoThreadWork()
        {
            bool draining = true;
            while (draining)
            {
                LoggingEvent[] messagesArray;
                lock (_messageQueue)
                {
                    // One Wait per loop; a wake-up with an empty queue just produces an empty
                    // batch and the loop checks again.
                    if (_messageQueue.Count == 0 && _run)
                    {
                        Monitor.Wait(_messageQueue);
                    }

                    // The whole queue is taken as one batch and the lock released, so producers
                    // are not blocked while appenders write.
                    messagesArray = _messageQueue.ToArray();
                    _messageQueue.Clear();
                    draining = _run;
                }

                // Events already taken in this batch are still forwarded when the appender is closing.
                if (messagesArray.Length == 0) continue;

                // Holding _syncRoot while forwarding keeps the attached list from changing
                // mid-batch; with no attached appenders the batch is discarded.
                lock(_syncRoot)
                {
                    if (_mAppenderAttachedImpl == null) continue;
                    foreach (var loggingEvent in messagesArray)
                        _mAppenderAttachedImpl.AppendLoopOnAppenders(loggingEvent);
                }
            }
        }
        #endregion
    }
}
