/*
 * Declares a request message type whose arguments are RequestMessageWithDataArgs, adding no
 * behavior beyond passing its name and allowed types to the base.
 */
using System;
using Zallevia.Commissioning.Common.Interfaces.Messenger;

namespace Zallevia.Plugin.IOLink.Interfaces.Messenger.MessageArgs
{
    public class RequestMessageWithDataType<TType, TTypeSendData> : RequestMessageType<TType>, IMessageType<RequestMessageWithDataArgs<TType, TTypeSendData>>, IMessageType
    {
        public RequestMessageWithDataType(string name, params Type[] allowedTypes)
            : base(name, allowedTypes)
        {
        }
    }
}
