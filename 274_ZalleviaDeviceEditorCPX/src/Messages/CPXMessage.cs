using System;
using _3S.CoDeSys.Core.Messages;
using _3S.CoDeSys.Core;
using _3S.CoDeSys.Core.Components;

namespace Zallevia.DeviceEditorCPX.Messages
{
    /// <summary>
    /// A message showing import results
    /// </summary>
    [TypeGuid("{1fc30e3a-0d20-4d9c-aa0f-c5e1881534f7}")]
    public class CPXMessage : IMessage
    {
        private string text;
        private Severity severity;

        /// <summary>
        /// Initializes a new instance of the CPXMessage class
        /// </summary>
        /// <param name="severity">message severity</param>
        /// <param name="text">message text</param>
        public CPXMessage(Severity severity, string text)
        {
            this.severity = severity;
            this.text = text;
        }

        #region IMessage members

        /// <summary>
        /// Gets the length of the source code part message relates to
        /// </summary>
        public short Length
        {
            get
            {
                // Always 0, as are Position and PositionOffset, because these messages refer to no
                // source text.
                return 0;
            }
        }

        /// <summary>
        /// Gets the GUID of object message relates to
        /// </summary>
        public Guid ObjectGuid
        {
            get
            {
                // The empty GUID binds the message to no project object.
                return Guid.Empty;
            }
        }

        /// <summary>
        /// Gets the position of source code part message relates to
        /// </summary>
        public long Position
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// Gets the column's offset of the position of source code part message relates to
        /// </summary>
        public short PositionOffset
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// Gets the handle of project message belongs to
        /// </summary>
        public int ProjectHandle
        {
            get
            {
                // -1 ties the message to no project.
                return -1;
            }
        }

        /// <summary>
        /// Gets the severity level of message
        /// </summary>
        public Severity Severity
        {
            get
            {
                return severity;
            }
        }

        /// <summary>
        /// Gets the text of message
        /// </summary>
        public string Text
        {
            get
            {
                return text;
            }
        }
        #endregion

        /// <summary>
        /// Every message goes into CPXMessageCategory, so Clear removes all of them at once without
        /// touching other categories.
        /// </summary>
        public static void PostMessage(Severity severity, string text)
        {
            CPXMessage message = new CPXMessage(severity, text);
            SystemInstances.MessageStorage.AddMessage(CPXMessageCategory.Instance, message);
        }

        public static void Clear()
        {
            SystemInstances.MessageStorage.ClearMessages(CPXMessageCategory.Instance);
        }
    }
}
