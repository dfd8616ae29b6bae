/*
 * Runs a Task that also carries the state a progress dialog shows: a header, a message and a byte
 * progress value. Each of these raises PropertyChanged when it really changes, so a bound view can
 * refresh. Every constructor hands its arguments straight to the Task base and then sets the
 * header and message through the properties. CloseDialog raises DialogClosed to whoever listens.
 * CancelDialog first marks the task as canceled, so those listeners can tell a cancel from a
 * normal close.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.CustomDialogs
{
    public class ProgressDialogTask : Task, INotifyPropertyChanged
    {
        private string _header;
        private string _message;
        /// <summary>
        /// A byte holds 0 to 255 and no setter clamps it, so a value such as 150 is stored and
        /// reported as is.
        /// </summary>
        private byte _progress;

        public event EventHandler DialogClosed;
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// No handler can be attached while the constructor runs, so setting Header and Message
        /// here raises no event. A null header leaves the field null without a notification.
        /// </summary>
        public ProgressDialogTask(Action action, string header, string message) : base(action)
        {
            Header = header;
            Message = message;
        }

        public ProgressDialogTask(Action action, CancellationToken cancellationToken, string header, string message) : base(action, cancellationToken)
        {
            Header = header;
            Message = message;
        }

        public ProgressDialogTask(Action action, TaskCreationOptions creationOptions, string header, string message) : base(action, creationOptions)
        {
            Header = header;
            Message = message;
        }

        public ProgressDialogTask(Action action, CancellationToken cancellationToken, TaskCreationOptions creationOptions, string header, string message) : base(action, cancellationToken, creationOptions)
        {
            Header = header;
            Message = message;
        }

        public ProgressDialogTask(Action<object> action, object state, string header, string message) : base(action, state)
        {
            Header = header;
            Message = message;
        }

        public ProgressDialogTask(Action<object> action, object state, CancellationToken cancellationToken, string header, string message) : base(action, state, cancellationToken)
        {
            Header = header;
            Message = message;
        }

        public ProgressDialogTask(Action<object> action, object state, TaskCreationOptions creationOptions, string header, string message) : base(action, state, creationOptions)
        {
            Header = header;
            Message = message;
        }

        public ProgressDialogTask(Action<object> action, object state, CancellationToken cancellationToken, TaskCreationOptions creationOptions, string header, string message) : base(action, state, cancellationToken, creationOptions)
        {
            Header = header;
            Message = message;
        }

        public byte Progress
        {
            get => this._progress;
            set
            {
                // Setting the same value twice, for example 40 then 40, raises only one
                // notification.
                if (value == this._progress)
                    return;
                this._progress = value;
                this.OnPropertyChanged();
            }
        }

        public string Header
        {
            get => this._header;
            set
            {
                // String equality compares content, so an equal string from another source raises
                // no event.
                if (value == this._header)
                    return;
                this._header = value;
                this.OnPropertyChanged();
            }
        }

        public string Message
        {
            get => this._message;
            set
            {
                if (value == this._message)
                    return;
                this._message = value;
                this.OnPropertyChanged();
            }
        }

        public bool IsDialogCanceled { get; private set; }

        /// <summary>
        /// The null-conditional call makes closing harmless when nothing is subscribed.
        /// </summary>
        public void CloseDialog() => this.DialogClosed?.Invoke(this, EventArgs.Empty);

        public void CancelDialog()
        {
            // The flag is set before the event so DialogClosed handlers already see true. Nothing
            // resets it.
            this.IsDialogCanceled = true;
            this.CloseDialog();
        }

        /// <summary>
        /// CallerMemberName supplies the calling property's name, for example "Message", so setters
        /// pass no argument.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
            => this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
