using ApplicationDispatcher = Zallevia.Tool.Drives.UIBase.Helpers.ApplicationDispatcher;
using Zallevia.Tool.CommonUIComponents.Helpers;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Threading;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Parameter.ViewModels;

namespace Zallevia.Tool.Drives.UIBase.Controls.MessageControl
{
    /// <summary>
    /// used as view model for MessageControl
    /// </summary>
    public class MessageControlViewModel : ViewModelBase, IDisposable
    {
        #region fieldsand constants

        /// <summary>
        /// Maximum messages in view
        /// </summary>
        private const int MaxCollectionSize = 1000;
        /// <summary>
        /// Task for message processing
        /// </summary>
        private Task _messageHandlerTask;
        /// <summary>
        /// Lock for message queue
        /// </summary>
        private readonly object _messageQueueLockObject = new object();
        
        /// <summary>
        /// Lock for message handling
        /// </summary>
        private readonly object _messageHandlerLockObject = new object();
        
        /// <summary>
        /// Holds the diagnosis to view
        /// </summary>
        private ObservableCollection<Message> _messages;

        /// <summary>
        /// Show or Hide Info messages
        /// </summary>
        private bool _infoSelected;

        /// <summary>
        /// Show or Hide Waning messages
        /// </summary>
        private bool _warningSelected;

        /// <summary>
        /// Show or Hide Error messages
        /// </summary>
        private bool _errorSelected;

        /// <summary>
        /// Show or Hide Default messages
        /// </summary>
        
        private bool _defaultSelected;

        /// <summary>
        /// Holds the visible messages
        /// </summary>
        private ObservableCollection<Message> _visibleMessages;

        /// <summary>
        /// Lock for visible messages
        /// </summary>
        private object _visibleMessagesLock = new object();

        /// <summary>
        /// Holds the warning count
        /// </summary>
        private int _warningCount;

        /// <summary>
        /// Holds the error count
        /// </summary>
        private int _errorCount;

        /// <summary>
        /// Holds the info count
        /// </summary>
        private int _infoCount;

        /// <summary>
        /// Is object disposed
        /// </summary>
        private bool _disposed;

        /// <summary>
        /// Relay command for clear button
        /// </summary>
        private RelayCommand _clearCommand;

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="MessageControlViewModel"/> class.
        /// </summary>
        public MessageControlViewModel()
        {
            // Messages holds every received entry up to MaxCollectionSize, and VisibleMessages
            // holds the subset whose Visible flag is set.
            Messages = new ObservableCollection<Message>();
            VisibleMessages = new ObservableCollection<Message>();
            MessageHandlerQueue = new Queue<Message>();
            //set selected per default
            _defaultSelected = true;
            _errorSelected = true;
            _infoSelected = true;
            _warningSelected = true;

            ClearCommand = new RelayCommand(Clear);
        }

        #region properties

        /// <summary>
        /// Gets or sets messages
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<Message> Messages
        {
            get
            {
                return _messages;
            }
            set
            {
                _messages = value;
                OnPropertyChanged(nameof(Messages));
            }
        }

        /// <summary>
        /// Flag to signal handler thread for shutdown
        /// </summary>
        public bool IsMessageHandlerShutdown { get; private set; }

        /// <summary>
        /// Gets or sets DefaultSelected
        /// </summary>
        public bool DefaultSelected
        {
            get
            {
                return _defaultSelected;
            }
            set
            {
                if (_defaultSelected == value)
                {
                    return;
                }

                // The flag and the snapshot are taken under the lock so that the handler cannot
                // add a message between the two steps. Visibility is then changed on the copy
                // outside the lock.
                List<Message> copy;

                lock (_visibleMessagesLock)
                {
                    _defaultSelected = value;
                    copy = Messages.ToList();
                }

                // This only updates the Visible flags. VisibleMessages is rebuilt from those flags
                // by the next call.
                ChangeMessagesVisibility(copy.Where(x => x.LoggingLevel == LoggingLevel.Default), value);

                // The call is not awaited, so the property changes before VisibleMessages is
                // rebuilt.
                UpdateVisibleMessagesAsync();

                OnPropertyChanged(nameof(DefaultSelected));
            }
        }

        /// <summary>
        /// Gets or sets ErrorSelected
        /// </summary>
        public bool ErrorSelected
        {
            get
            {
                return _errorSelected;
            }
            set
            {
                if (_errorSelected == value)
                {
                    return;
                }

                List<Message> copy;

                lock (_visibleMessagesLock)
                {
                    _errorSelected = value;
                    copy = Messages.ToList();
                }

                ChangeMessagesVisibility(copy.Where(x => x.LoggingLevel == LoggingLevel.Error), value);

                UpdateVisibleMessagesAsync();

                OnPropertyChanged(nameof(ErrorSelected));
            }
        }

        /// <summary>
        /// Gets or sets InfoSelected
        /// </summary>
        public bool InfoSelected
        {
            get
            {
                return _infoSelected;
            }
            set
            {
                if (_infoSelected == value)
                {
                    return;
                }

                List<Message> copy;

                lock (_visibleMessagesLock)
                {
                    _infoSelected = value;
                    copy = Messages.ToList();
                }

                ChangeMessagesVisibility(copy.Where(x => x.LoggingLevel == LoggingLevel.Info), value);

                UpdateVisibleMessagesAsync();

                OnPropertyChanged(nameof(InfoSelected));
            }
        }

        /// <summary>
        /// Gets or sets WarningSelected
        /// </summary>
        public bool WarningSelected
        {
            get
            {
                return _warningSelected;
            }
            set
            {
                if (_warningSelected == value)
                {
                    return;
                }

                List<Message> copy;

                lock (_visibleMessagesLock)
                {
                    _warningSelected = value;
                    copy = Messages.ToList();
                }

                ChangeMessagesVisibility(copy.Where(x => x.LoggingLevel == LoggingLevel.Warning), value);

                UpdateVisibleMessagesAsync();

                OnPropertyChanged(nameof(WarningSelected));

            }
        }

        /// <summary>
        /// Gets the error count
        /// </summary>
        public int ErrorCount
        {
            get { return _errorCount; }
            private set
            {
                _errorCount = value;
                OnPropertyChanged(nameof(ErrorCount));
            }
        }

        /// <summary>
        /// Gets the warning count
        /// </summary>
        public int WarningCount
        {
            get { return _warningCount; }
            private set
            {
                _warningCount = value;
                OnPropertyChanged(nameof(WarningCount));
            }
        }

        /// <summary>
        /// Gets the info count
        /// </summary>
        public int InfoCount
        {
            get { return _infoCount; }
            private set
            {
                _infoCount = value;
                OnPropertyChanged(nameof(InfoCount));
            }
        }

        /// <summary>
        /// Gets the visible messages
        /// </summary>
        public ObservableCollection<Message> VisibleMessages
        {
            get
            {
                return _visibleMessages;
            }

            private set
            {
                _visibleMessages = value;
                OnPropertyChanged(nameof(VisibleMessages));
            }
        }

        /// <summary>
        /// Gets the ClearCommand
        /// </summary>
        public RelayCommand ClearCommand
        {
            get
            {
                return _clearCommand;
            }

            private set
            {
                _clearCommand = value;
                OnPropertyChanged(nameof(ClearCommand));
            }
        }

        /// <summary>
        /// Gets or sets message handler queue
        /// </summary>
        private Queue<Message> MessageHandlerQueue { get; set; }


        #endregion

        #region public methods

        /// <summary>
        /// Clears internal collection
        /// </summary>
        public void Clear(object sender)
        {
            // Each selection setter and the handler fetch the lock object from this field every
            // time, so the collections and counts are cleared under that same lock.
            lock (_visibleMessagesLock)
            {
                Messages?.Clear();
                VisibleMessages?.Clear();
                ErrorCount = 0;
                WarningCount = 0;
                InfoCount = 0;
            }
        }

        /// <summary>
        /// Dispose method
        /// </summary>
        public void Dispose()
        {
            // This is set first so that AddMessage ignores any messages that arrive while the
            // collections are being torn down.
            _disposed = true;
            Clear(this);
            Messages = null;
            VisibleMessages = null;
            // The handler loop checks this flag only between messages, so a thread blocked in
            // GetMessage keeps waiting until something pulses the queue.
            IsMessageHandlerShutdown = true;
            lock (_messageQueueLockObject)
            {
                System.Threading.Monitor.PulseAll(_messageQueueLockObject);
            }
            _messageHandlerTask = null;
        }

        /// <summary>
        /// Adds message to handling queue
        /// </summary>
        public void AddMessage(Message message)
        {
            if (_disposed)
            {
                return;
            }
            // The handler starts lazily on the first message and is started only once, because the
            // field is never reset here while the view model is live.
            if (_messageHandlerTask == null)
            {
                _messageHandlerTask = Task.Run(RunMessageHandlerTask);
            }
            lock (_messageQueueLockObject)
            {
                MessageHandlerQueue.Enqueue(message);
                // Pulse wakes one thread blocked in GetMessage. It must be called while the lock
                // is held.
                System.Threading.Monitor.Pulse(_messageQueueLockObject);
            }
        }

        /// <summary>
        /// Accesses the message queue.
        /// Blocking until there is a new entry
        /// </summary>
        private Message GetMessage()
        {
            lock (_messageQueueLockObject)
            {
                // A single if, rather than a loop, relies on this being the only consumer. An
                // empty queue after the wake-up would make Dequeue throw, and the handler loop
                // swallows that exception.
                if (MessageHandlerQueue.Count == 0)
                {
                    System.Threading.Monitor.Wait(_messageQueueLockObject);
                }
                return MessageHandlerQueue.Dequeue();
            }
        }

        #endregion

        #region private methods


        /// <summary>
        /// Run the message handler task
        /// </summary>
        private void RunMessageHandlerTask()
        {
            while (!IsMessageHandlerShutdown)
            {
                try
                {
                    var currentMessage = GetMessage();
                    // Counts and visibility are set on the handler thread, before the message
                    // reaches the dispatcher, so they are read against the current level filters.
                    InitMessage(currentMessage);
                    var dispatcher = ApplicationDispatcher.Current;
                    // Collection changes run on the UI dispatcher because ObservableCollection
                    // bindings must be modified on that thread. With no dispatcher, the message is
                    // counted but never listed.
                    dispatcher?.InvokeAsync(() =>
                    {
                        lock (_visibleMessagesLock)
                        {
                            Messages.Add(currentMessage);
                            AddToVisibleMessages(currentMessage);
                            // This caps Messages at MaxCollectionSize by removing from the oldest
                            // end. For example, adding entry 1001 removes entry 1, reduces its
                            // level count by one, and takes it out of VisibleMessages too.
                            while (Messages.Count > MaxCollectionSize)
                            {
                                CleanupMessage(Messages[0]);
                                if (VisibleMessages.Contains(Messages[0]))
                                {
                                    VisibleMessages.Remove(Messages[0]);
                                }
                                Messages.RemoveAt(0);
                            }
                        }

                    }, DispatcherPriority.ApplicationIdle);
                }
                catch (Exception )
                {
                    //App input error eg invalid { ' prevents from error message delivery, exception should prevent system from crash
                }
            }
        }

        /// <summary>
        /// Change visibility of all properties with specific level
        /// </summary>
        private void ChangeMessagesVisibility(IEnumerable<Message> list, bool visible)
        {
            foreach (var wrapper in list)
            {
                wrapper.Visible = visible;
            }
        }

        /// <summary>
        /// update visible at background lock at loop level
        /// </summary>
        private async void UpdateVisibleMessagesAsync()
        {
            await Task.Run(() =>
            {
                lock (_visibleMessagesLock)
                {
                    // The collection is replaced, not edited in place, so the binding sees a
                    // single change through the VisibleMessages property notification.
                    VisibleMessages = new ObservableCollection<Message>(Messages.Where(x => x.Visible));
                }
            });
        }
        
        /// <summary>
        /// Inits the message
        /// </summary>
        private void InitMessage(Message wrapper)
        {
            if (wrapper != null)
            {
                // Default messages and other levels keep their existing Visible value and are not
                // counted.
                lock (_visibleMessagesLock)
                {
                    switch (wrapper.LoggingLevel)
                    {
                        case LoggingLevel.Info:
                            wrapper.Visible = InfoSelected;
                            InfoCount++;
                            break;
                        case LoggingLevel.Warning:
                            wrapper.Visible = WarningSelected;
                            WarningCount++;
                            break;
                        case LoggingLevel.Error:
                            wrapper.Visible = ErrorSelected;
                            ErrorCount++;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Cleanup message
        /// </summary>
        private void CleanupMessage(Message wrapper)
        {
            if (wrapper != null)
            {
                // Clearing Visible keeps a removed message out of any later VisibleMessages
                // rebuild.
                wrapper.Visible = false;

                // This must mirror InitMessage, so that each count matches the retained messages
                // of its level.
                switch (wrapper.LoggingLevel)
                {
                    case LoggingLevel.Info:
                        InfoCount--;
                        break;
                    case LoggingLevel.Warning:
                        WarningCount--;
                        break;
                    case LoggingLevel.Error:
                        ErrorCount--;
                        break;
                }
            }
        }

        /// <summary>
        /// Add to visible messages if appropriate
        /// </summary>
        private void AddToVisibleMessages(Message wrapper)
        {
            if (wrapper.Visible)
            {
                VisibleMessages.Add(wrapper);
            }
        }
        #endregion
    }
}
