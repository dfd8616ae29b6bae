/*
 * Handles POST "WriteProcessData". When the device is online, it sends a WriteAllTriggered message
 * through Messenger with the default logging level and empty text, then answers "True". Offline,
 * it returns a not-connected response and sends nothing.
 */
using Zallevia.Commissioning.Common.Interfaces;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Plugin.IOLink.Interfaces.Messenger;
using Zallevia.Plugin.IOLink.RestUI.RestHandler;

namespace Zallevia.Plugin.IOLink.RestUI.RestRequestHandlers.ProcessData
{
    public class WriteProcessDataExecuteHandler : MethodExecuteHandler, INeedOnlineState
    {
        public bool IsOnline { get; set; }
        public WriteProcessDataExecuteHandler()
        {
        }

        public override HttpMethod Method => HttpMethod.Post;

        public override string Url => "WriteProcessData";

        public override ResponseObject HandleAndGetResponse(RequestObject request)
        {
            if (!IsOnline)
            {
                return ResponseObject.GetNotConnectedToDeviceResponseObject(request);
            }

            // The request body is not read; this message alone carries the trigger to whatever
            // listens for it.
            Messenger.Send<IMessageArgs>(MessageTypes.OnlineFeatures.WriteAllTriggered, this,
                new MessageArgs(default(LoggingLevel), string.Empty));

            return new ResponseObject(request, true.ToString(), (int)ResponseObject.HttpStatusCode.Ok);
        }

        public override ResponseObject GetSerialisedRequestHelp(RequestObject request, string callingBaseUrl)
        {
            // No help text is offered, so the help response has an empty body with status Ok.
            return new ResponseObject(request, string.Empty, (int)ResponseObject.HttpStatusCode.Ok);
        }
    }
}
