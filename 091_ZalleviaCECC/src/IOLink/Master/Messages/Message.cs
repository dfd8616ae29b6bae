/*
 * Represents a plain text message with a severity, which is posted to or cleared from the message
 * storage under MessageCategory.Instance. The message carries no source location: its object GUID
 * is empty, its project handle is -1, and its length and positions are zero, so it does not point
 * into any object.
 */
using _3S.CoDeSys;
using _3S.CoDeSys.Core.Components;
using _3S.CoDeSys.Core.Messages;
using _3S.CoDeSys.Core.Objects;
using System;

namespace Zallevia.CECC.IOLink.Master.Messages
{
    [TypeGuid("{033A16E9-EED0-4E19-8887-3D109BAD44E1}")]
    public class Message : IMessage
    {
        private string text;
        private Severity severity;

        public Message(Severity severity, string text)
        {
            this.severity = severity;
            this.text = text;
        }

        #region IMessage Members

        /// <summary>
        /// A length of zero, like the zero position fields, means no text range is marked.
        /// </summary>
        public short Length
        {
            get { return 0; }
        }

        public Guid ObjectGuid
        {
            get { return Guid.Empty; } // no inplace error handling
        }

        public long Position
        {
            get { return 0; } // no inplace error handling
        }

        public short PositionOffset
        {
            get { return 0; } // no inplace error handling
        }

        public int ProjectHandle
        {
            get { return -1; } // no inplace error handling
        }

        public Severity Severity
        {
            get { return severity; }
        }

        public string Text
        {
            get { return text; }
        }

        /// <summary>
        /// PostMessage and Clear both use MessageCategory.Instance, so Clear removes the messages
        /// posted here.
        /// </summary>
        public static void PostMessage(Severity severity, string text)
        {
            Message message = new Message(severity, text);
            SystemInstances.MessageStorage.AddMessage(
                (IMessageCategory)Zallevia.CECC.IOLink.Master.Messages.MessageCategory.Instance, (IMessage)message);
        }

        public static void Clear()
        {
            SystemInstances.MessageStorage.ClearMessages((IMessageCategory)MessageCategory.Instance);
        }
        #endregion
    }
}
