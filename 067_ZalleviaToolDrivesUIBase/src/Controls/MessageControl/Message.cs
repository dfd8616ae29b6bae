/*
 * Holds one reported message. The text and logging level are fixed at construction, and the report
 * time is taken in UTC at that moment. Only visibility can change later, and it raises a change
 * notification when it does.
 */
using System;
using Zallevia.Parameter.ViewModels;
using Zallevia.Tool.Sdk.Messenger.Interfaces;

namespace Zallevia.Tool.Drives.UIBase.Controls.MessageControl
{
    public class Message : ViewModelBase
    {
        public Message(string text, LoggingLevel loggingLevel)
        {
            Text = text;
            LoggingLevel = loggingLevel;
            ReportDateTime = DateTime.UtcNow;
        }

        private bool _visible = true;

        public bool Visible 
        {
             get => _visible;
             set
            {
                // Assigning the current value again returns early, so bindings get no redundant
                // notification.
                if (_visible == value)
                {
                    return;
                }

                _visible = value;
                OnPropertyChanged(nameof(Visible));
            }
        }

        public string Text { get; }
        public DateTime ReportDateTime { get; }

        public LoggingLevel LoggingLevel { get; }
    }
}
