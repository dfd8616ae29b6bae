/*
 * Handles a POST on "TraceResult": the body names a trace record by its ID, and the response is
 * that record in the full TraceResultJsonContainer form, including channels and trigger details.
 * The record list is reached through an injected factory delegate. A null delegate, a null manager
 * or a null list gives an internal error. An unparsable body gives a no-parameters error, and an
 * unknown ID gives a not-found error.
 */
using Zallevia.Commissioning.Modules.Trace.Interfaces;
using Zallevia.Plugin.IOLink.RestUI.RestHandler;
using Zallevia.Plugin.IOLink.RestUI.RestRequestHandlers.Helpers;
using Zallevia.Plugin.IOLink.RestUI.RestRequestHandlers.TraceResults.Helpers;
using System;
using System.Linq;

namespace Zallevia.Plugin.IOLink.RestUI.RestRequestHandlers.TraceResults
{
    public class PostTraceResultExecuteHandler : MethodExecuteHandler, INeedTraceRecordManager
    {
        public override HttpMethod Method => HttpMethod.Post;

        public override string Url => "TraceResult";

        public override string HelpUrl => Url + "_" + Method.GetDescription();

        public override ResponseObject HandleAndGetResponse(RequestObject request)
        {
            // Despite its name, this variable holds the manager; a null delegate and a null return
            // take the same path.
            var traceResultList = TraceRecordManager?.Invoke();
            if (traceResultList == null)
            {
                return ResponseObject.GetCommandCanNotExecuteInternalErrorResponseObject(request,
                   "TraceResults is null");
            }

            var list = traceResultList.TraceRecordList;
            if (list == null)
            {
                return ResponseObject.GetCommandCanNotExecuteInternalErrorResponseObject(request,
                    "TraceResultList is null");
            }

            // The body is deserialised into the same container type, and only its Id is used for
            // the lookup.
            var traceResult = SerialisationHelper.Deserialise<TraceResultJsonContainer>(request?.Body);

            if (traceResult == null)
            {
                return ResponseObject.GetCommandNoParametersErrorResponseObject(request);
            }

            // The nullable id of each record is compared with the body's Guid, so null entries
            // never match. A body without an ID deserialises to Guid.Empty and matches only a
            // record with that id.
            var tr = list.FirstOrDefault(x => Equals(x?.Id, traceResult.Id));
            if (tr == null)
            {
                return ResponseObject.GetNotFoundErrorResponseObject(request,$"Trace result with ID '{traceResult.Id}' not found");
            }
            // No AddedToList value is passed, so that member is omitted from the full response.
            return new ResponseObject(request, SerialisationHelper.Serialise(new TraceResultJsonContainer(tr,true)));
        }

        public override ResponseObject GetSerialisedRequestHelp(RequestObject request, String callingBaseUrl)
        {
            // With only Id set, the sample serialises to an ID of all zeros and a ChannelCount of
            // 0. Every other member is null and is omitted.
            return new ResponseObject(request, SerialisationHelper.Serialise(new TraceResultJsonContainer { Id = Guid.Empty }));
        }

        public Func<ITraceRecordManager> TraceRecordManager { get; set; }
    }
}
