/*
 * Message types for requests that wait for an answer. The progress dialog answers with a bool and
 * the message box with a DialogButton, and each type is tied to its own args class.
 */
using System;
using Zallevia.SuiteUI.Contract.Dialog;
using Zallevia.Tool.Sdk.Messenger.Interfaces;

namespace Zallevia.Tool.Drives.Interfaces.Messenger
{
    /// <summary>
    /// Message type to send information for showing an progress-dialog
    /// </summary>
    public class RequestProgressDialogMessageType : RequestMessageType<bool>, IMessageType<RequestProgressDialogMessageArgs>
    {
        /// <inheritdoc />
        public RequestProgressDialogMessageType(string name, params Type[] allowedTypes) : base(name, allowedTypes)
        {
        }
    }

    /// <summary>
    /// Like the progress dialog type, this only passes the name and allowed types to the base
    /// constructor.
    /// </summary>
    public class RequestMessageBoxMessageType : RequestMessageType<DialogButton>, IMessageType<RequestMessageBoxMessageArgs>
    {
        /// <inheritdoc />
        public RequestMessageBoxMessageType(string name, params Type[] allowedTypes) : base(name, allowedTypes)
        {
        }
    }
}
