/*
 * Contract for the REST dispatcher: it needs initialization and a messenger, exposes its request
 * handlers and accepts a request together with a completion callback.
 */
using System;
using System.Collections.Generic;
using Zallevia.Plugin.IOLink.RestUI.RestRequestHandlers;
using Zallevia.Commissioning.Common.Interfaces;
using Zallevia.Commissioning.Common.Interfaces.Messenger;

namespace Zallevia.Plugin.IOLink.RestUI.RestHandler
{
    public interface IRestManager: INeedInitialization, INeedMessenger
    {
        IReadOnlyCollection<RestRequestHandler> RestHandlers {get;}
        /// <summary>
        /// Returns whether the request was accepted for processing, and the response arrives later
        /// through the callback.
        /// </summary>
        bool ParserInputAsync(RequestObject requestObject, Action<ResponseObject> action);
    }
}
