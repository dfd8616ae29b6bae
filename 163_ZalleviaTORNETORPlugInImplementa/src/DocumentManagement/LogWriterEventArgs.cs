namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.DocumentManagement
{
    using System;
    using System.ComponentModel;

    /// <summary>
    /// Extended EventArgs-Class used for the LogWriterEvent.
    /// </summary>
    public class LogWriterEventArgs : EventArgs
    {
        /// <summary>
        /// time data field.
        /// </summary>
        private DateTime time;

        /// <summary>
        /// message data field.
        /// </summary>
        private string message;

        /// <summary>
        /// Gets the time time stamp of the Event/Message.
        /// </summary>
        [Description("Specifyes the message post time")]
        public DateTime Time
        {
            get
            {
                return this.time;
            }
        }

        /// <summary>
        /// Gets the message that was sent. 
        /// </summary>
        [Description("Specifyes the message")]
        public string Message
        {
            get
            {
                return this.message;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Zallevia.TORNETOR.PlugInImplementation.CmmoBase.DocumentManagement.LogWriterEventArgs"/> class.
        /// </summary>
        /// <param name="time">The time.</param>
        /// <param name="message">The message.</param>
        public LogWriterEventArgs(DateTime time, string message)
        {
            // Both values are fixed at construction and have no setters, so handlers can't change
            // them. Time is stored as passed in, with no conversion between local time and UTC.
            this.time = time;
            this.message = message;
        }
    }
}
