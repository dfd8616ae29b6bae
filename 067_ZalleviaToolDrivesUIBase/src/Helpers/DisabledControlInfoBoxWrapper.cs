/*
 * Keeps a list of distinct text messages under a title, and exposes whether any exist and which
 * one came first, for a bound info box. AddMessage and RemoveMessage change the list and then
 * raise change notifications for the three derived properties. Those properties have no setters
 * and are computed from the list, so the view learns of their changes only through these
 * notifications. The constructor creates the list. Once Dispose sets it to null, add and remove
 * skip the list change but still raise the notifications.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.ComponentModel;

namespace Zallevia.Tool.Drives.UIBase.Helpers
{
    public class DisabledControlInfoBoxWrapper : INotifyPropertyChanged, IDisposable
    {
        private ObservableCollection<string> _messages;
        private string _title;

        public ObservableCollection<string> Messages { get { return _messages; } set { _messages = value; OnPropertyChanged(); } }

        /// <summary>
        /// A message already in the list is ignored, so each text appears at most once. The
        /// notifications are raised in that case too.
        /// </summary>
        public void AddMessage(string message)
        {
            if (Messages != null
                && !Messages.Contains(message))
            {
                this.Messages.Add(message);
            }
            OnPropertyChanged(nameof(ShowDisabledControlInfoBox));
            OnPropertyChanged(nameof(FirstMessage));
            OnPropertyChanged(nameof(MessagesAvailable));
        }
        public void RemoveMessage(string message)
        {
            if (Messages != null
                && Messages.Contains(message))
            {
                this.Messages.Remove(message);
            }
            OnPropertyChanged(nameof(ShowDisabledControlInfoBox));
            OnPropertyChanged(nameof(FirstMessage));
            OnPropertyChanged(nameof(MessagesAvailable));
        }

        public bool ShowDisabledControlInfoBox => this.Messages.Count > 0;

        public DisabledControlInfoBoxWrapper(string title)
        {
            this.Title = title;
            Messages = new ObservableCollection<string>();
        }

        public string Title { get { return _title; } set { _title = value; OnPropertyChanged(); } }

        public string FirstMessage
        {
            get
            {
                // Returns the oldest message still present. For example, after adding "A" then "B"
                // and removing "A", this returns "B". With no messages it returns an empty string.
                if (this.Messages.Count > 0)
                {
                    return this.Messages[0];
                }
                return string.Empty;
            }
        }

        public bool MessagesAvailable => this.Messages.Count > 0;

        public void Dispose()
        {
            Messages = null;
        }

        #region INotifyPropertyChanged
        /// <summary>
        /// Event indicating a property has been changed
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Call with PropertyName of the changed Property to fire
        /// PropertyChanged event.
        /// </summary>
        /// <param name="propertyName">The Name of the changed property</param>
        protected virtual void OnPropertyChanged(
            [System.Runtime.CompilerServices.CallerMemberName]
            string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion //INotifyPropertyChanged
    }
}
