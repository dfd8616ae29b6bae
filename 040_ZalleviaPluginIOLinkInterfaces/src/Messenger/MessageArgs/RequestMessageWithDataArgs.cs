/*
 * Request message arguments that also carry a payload: the answer callback and logging details go
 * to the base class, and the value sent with the request is kept in SendData.
 */
using System;
using Zallevia.Commissioning.Common.Interfaces.Messenger;

namespace Zallevia.Plugin.IOLink.Interfaces.Messenger.MessageArgs
{
    public class RequestMessageWithDataArgs<TType, TTypeSendData> : RequestMessageArgs<TType>
    {
        public RequestMessageWithDataArgs(Action<TType> answerMethod, LoggingLevel loggingLevel, string loggingMessage, TTypeSendData sendData)
            : base(answerMethod, loggingLevel, loggingMessage)
        {
            SendData = sendData;
        }

        public TTypeSendData SendData { get; }
    }
}
