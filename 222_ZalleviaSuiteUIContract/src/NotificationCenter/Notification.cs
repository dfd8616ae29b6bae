using System;
using System.Diagnostics.CodeAnalysis;
using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.SuiteUI.Contract.NotificationCenter
{
    /// <summary>
    /// Data structure to describe a notification message.
    /// </summary>
    [Serializable]
    [SuppressMessage("Design", "CA1051:Do not declare visible instance fields", Justification = "Serializable classes must contain fields that can be changed.")]
    public struct Notification
    {
        #region //Required members

        /// <summary>
        /// Icon key to display a notification icon.
        /// </summary>
        public string IconKey { get; set; }

        /// <summary>
        /// Title text of the notification.
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// Additional notification text.
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// Date and time when the notification has been triggered the first time. If the same notification
        /// is sent or updated, the time stamp will not be changed.
        /// </summary>
        public DateTime TimeStamp { get; set; }

        /// <summary>
        /// Link to a resource that is connected to the notification. For example a link to a reference manual.
        /// </summary>
        public string Link { get; set; }

        #endregion
    }
}
