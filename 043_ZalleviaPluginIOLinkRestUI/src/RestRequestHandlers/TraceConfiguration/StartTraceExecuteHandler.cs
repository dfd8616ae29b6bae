/*
 * Starts trace recording on the connected device, but only when a usable trace configuration
 * exists. The handler asks the messenger for the trace configuration, and the callback records
 * whether it is valid. An invalid configuration, no reply, or a null messenger all leave the flag
 * false and give an incorrect-parameters error with the localized hint about creating a trace
 * channel. Otherwise recording is switched on by a toggle message, and the body "True" is
 * returned.
 */
using Zallevia.Commissioning.Common.Interfaces;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Plugin.IOLink.Interfaces.Messenger;
using Zallevia.Plugin.IOLink.Localization;
using Zallevia.Plugin.IOLink.RestUI.RestHandler;

namespace Zallevia.Plugin.IOLink.RestUI.RestRequestHandlers.TraceConfiguration
{
    public class StartTraceExecuteHandler : MethodExecuteHandler, INeedOnlineState
    {
        public bool IsOnline { get; set; }

        public override HttpMethod Method
        {
            get { return HttpMethod.Post; }
        }

        public override string Url
        {
            get { return "StartTrace"; }
        }

        public override ResponseObject HandleAndGetResponse(RequestObject request)
        {
            if (!IsOnline)
                return ResponseObject.GetNotConnectedToDeviceResponseObject(request);
            
            var traceCfgAvailable = false;
            // The null-conditional call means a missing messenger is reported as an unusable
            // configuration rather than throwing.
            Messenger?.SendRequest(MessageTypes.OnlineFeatures.StartTraceRecordingRequest, this,
                    new RequestMessageArgs<Zallevia.Plugin.IOLink.Interfaces.Messenger.TraceConfiguration>(cfg =>
                    {
                        traceCfgAvailable = cfg.IsValid();
                    }));

            if (!traceCfgAvailable)
                return ResponseObject.GetCommandIncorrectParametersErrorResponseObject(request,
                    LocalizedTexts.ConfigureTracePageCreateNewTraceChannelText);
            
            // A toggle value of true starts the recording, and the stop handler sends false.
            Messenger?.Send(MessageTypes.OnlineFeatures.TraceRecordingToggled, this, new DataMessageArgs<bool>(true));
            // bool.ToString gives "True", so the body is that text rather than JSON.
            return new ResponseObject(request, true.ToString(), 200);
        }

        public override ResponseObject GetSerialisedRequestHelp(RequestObject request, string callingBaseUrl)
        {
            return new ResponseObject(request, string.Empty, 200);
        }
    }
}
