/*
 * Handles POST "SetProcessData" by setting one boolean output item of the selected process data
 * instance, found by the bit offset given in the JSON body. The checks run in a fixed order:
 * online state, manager delegate present, body parsed, output data supported, item found, user
 * writable, bool type. The first check that fails returns an execution error response. The value
 * is written as text to the item's prepared parameter and then applied, and the response body is
 * "True".
 */
using System;
using System.Linq;
using Zallevia.Commissioning.Common.Interfaces;
using Zallevia.Plugin.IOLink.Interfaces;
using Zallevia.Plugin.IOLink.Interfaces.NeedyStuff;
using Zallevia.Plugin.IOLink.Interfaces.ProcessData;
using Zallevia.Plugin.IOLink.RestUI.RestHandler;
using Zallevia.Plugin.IOLink.RestUI.RestRequestHandlers.Helpers;
using Zallevia.Plugin.IOLink.RestUI.RestRequestHandlers.ProcessData.Internal;

namespace Zallevia.Plugin.IOLink.RestUI.RestRequestHandlers.ProcessData
{
    public class SetProcessDataExecuteHandler : MethodExecuteHandler, INeedOnlineState, INeedProcessDataManager
    {
        public bool IsOnline { get; set; }
        public Func<IProcessDataManager> ProcessDataManager { get; set; }
        public SetProcessDataExecuteHandler()
        {
        }

        public override HttpMethod Method => HttpMethod.Post;

        public override string Url => "SetProcessData";

        public override ResponseObject HandleAndGetResponse(RequestObject request)
        {
            // An offline device is refused before the body is even read.
            if (!IsOnline)
            {
                return ResponseObject.GetNotConnectedToDeviceResponseObject(request);
            }

            if (ProcessDataManager == null)
            {
                return ResponseObject.GetCommandResultExecutionErrorResponseObject(request,
                    "The ProcessDataManager is null.");
            }

            ProcessDataRequest deserialised =
                SerialisationHelper.Deserialise<ProcessDataRequest>(request.Body);

            if (deserialised == null)
            {
                return ResponseObject.GetCommandResultExecutionErrorResponseObject(request,
                    "Could not deserialise process data request.");
            }

            // Each Invoke fetches the manager again, so the instance checked here is fetched anew
            // for the lookup below.
            if (ProcessDataManager?.Invoke().SelectedProcessDataInstance.HasOutData == false)
            {
                return ResponseObject.GetCommandResultExecutionErrorResponseObject(request,
                    "The device doesn't support output data.");
            }

            // If several output items share the requested offset, the first one in list order is
            // used.
            IProcessDataItem dp = ProcessDataManager?.Invoke().SelectedProcessDataInstance.OutProcessDataItems
                .Where(x => x.BitOffset == deserialised.BitOffset).FirstOrDefault();

            if (dp == null)
            {
                return ResponseObject.GetCommandResultExecutionErrorResponseObject(request,
                    "Could not find specified output item.");
            }

            if (!dp.PreparedParameter.IsUserWritable)
            {
                return ResponseObject.GetCommandResultExecutionErrorResponseObject(request,
                    "The specified output item is not user writable.");
            }

            // Only bool-typed items are accepted, so a request cannot write a multi-bit value.
            if (dp.PreparedParameter.DataTypeDefinition.Type != typeof(bool))
            {
                return ResponseObject.GetCommandResultExecutionErrorResponseObject(request,
                    "The function supports only set bits to true ot false.");
            }

            // Value.ToString() gives "True" or "False". The text has to be set before
            // ApplyBindableValueTextToValue is called, because that call works from this text.
            dp.PreparedParameter.BindableValueText = deserialised.Value.ToString();
            dp.PreparedParameter.ApplyBindableValueTextToValue();

            // The reply is "True" whenever the call gets this far.
            return new ResponseObject(request, true.ToString(), (int)ResponseObject.HttpStatusCode.Ok);
        }

        public override ResponseObject GetSerialisedRequestHelp(RequestObject request, string callingBaseUrl)
        {
            return new ResponseObject(request, string.Empty, (int)ResponseObject.HttpStatusCode.Ok);
        }
    }
}
