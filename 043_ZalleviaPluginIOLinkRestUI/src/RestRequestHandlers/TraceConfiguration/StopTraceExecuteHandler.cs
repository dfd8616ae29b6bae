/*
 * Stops trace recording on the connected device by sending the recording toggle with false. Unlike
 * starting, it needs no valid trace configuration, only the online state. It always answers with
 * the text "True", whether or not a recording was running.
 */
using Zallevia.Commissioning.Common.Interfaces;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Plugin.IOLink.Interfaces.Messenger;
using Zallevia.Plugin.IOLink.RestUI.RestHandler;

namespace Zallevia.Plugin.IOLink.RestUI.RestRequestHandlers.TraceConfiguration
{
    public class StopTraceExecuteHandler: MethodExecuteHandler, INeedOnlineState
    {
        public bool IsOnline { get; set; }

        public override HttpMethod Method
        {
            get { return HttpMethod.Post; }
        }

        public override string Url
        {
            get { return "StopTrace"; }
        }

        public override ResponseObject HandleAndGetResponse(RequestObject request)
        {
            if (!IsOnline)
                return ResponseObject.GetNotConnectedToDeviceResponseObject(request);
            
            // The toggle message is sent without waiting for any reply, so the response cannot
            // tell whether recording really stopped.
            Messenger.Send(MessageTypes.OnlineFeatures.TraceRecordingToggled, this, new DataMessageArgs<bool>(false));
            return new ResponseObject(request, true.ToString(), 200);
        }

        public override ResponseObject GetSerialisedRequestHelp(RequestObject request, string callingBaseUrl)
        {
            return new ResponseObject(request, string.Empty, 200);
        }
    }
}
