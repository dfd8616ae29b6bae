using System.Collections.Generic;
using System.Linq;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Plugin.IOLink.Interfaces.Diagnosis;
using Zallevia.Plugin.IOLink.Interfaces.Messenger;
using Zallevia.Plugin.IOLink.RestUI.RestHandler;
using Zallevia.Plugin.IOLink.RestUI.RestRequestHandlers.Helpers;
using Newtonsoft.Json;

namespace Zallevia.Plugin.IOLink.RestUI.RestRequestHandlers.DeviceErrorHandling
{
    // Declared nowhere in the checkout; written from the RestManager, which registers it first, and from the plug-in's
    // messenger request for the current diagnosis items (MessageTypes.OnlineFeatures.DiagnosisDataItemsRequest).

    /// <summary>
    /// GET "ReadCurrentDiagnosis": the device's current diagnosis events.
    /// </summary>
    public class ReadCurrentDiagnosisExecuteHandler : MethodExecuteHandler
    {
        public override HttpMethod Method => HttpMethod.Get;

        public override string Url => "ReadCurrentDiagnosis";

        public override ResponseObject HandleAndGetResponse(RequestObject request)
        {
            IReadOnlyCollection<IDiagnosisDataItem> items = null;
            var answered = Messenger?.SendRequest(MessageTypes.OnlineFeatures.DiagnosisDataItemsRequest, this,
                new RequestMessageArgs<IReadOnlyCollection<IDiagnosisDataItem>>(result => items = result, default(LoggingLevel), "DiagnosisDataItemsRequest: REST " + Url)) ?? false;
            if (!answered)
            {
                return ResponseObject.GetNotConnectedToDeviceResponseObject(request);
            }

            // the list keeps an empty (null) position for each Detailed Device Status entry without a diagnosis
            var diagnosis = (items ?? new IDiagnosisDataItem[0]).Where(item => item != null).Select(item => new
            {
                Code = item.DiagnosisDefinition?.Address?.ToString(),
                Text = item.DiagnosisDefinition?.Name.DefaultValue,
                Severity = item.Severity.ToString(),
                Mode = item.Mode.ToString(),
                item.TimeStamp
            }).ToList();
            return new ResponseObject(request, SerialisationHelper.Serialise(diagnosis, Formatting.Indented), 200);
        }

        public override ResponseObject GetSerialisedRequestHelp(RequestObject request, string callingBaseUrl)
        {
            return new ResponseObject(request, string.Empty, 200);
        }
    }
}
