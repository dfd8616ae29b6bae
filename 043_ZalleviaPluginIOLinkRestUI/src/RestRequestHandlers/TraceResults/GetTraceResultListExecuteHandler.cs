/*
 * Handles a GET on "TraceResults" and returns every trace record as a summary. Each record becomes
 * a TraceResultJsonContainer built with showFull false, so the output holds the id, dates, name,
 * description and channel count but no channel data. The records come from the manager that the
 * injected factory delegate returns. A null delegate, a null manager or a null record list each
 * give an internal-error response.
 */
using Zallevia.Commissioning.Modules.Trace.Interfaces;
using Zallevia.Plugin.IOLink.RestUI.RestHandler;
using Zallevia.Plugin.IOLink.RestUI.RestRequestHandlers.Helpers;
using Zallevia.Plugin.IOLink.RestUI.RestRequestHandlers.TraceResults.Helpers;
using System;
using System.Linq;

namespace Zallevia.Plugin.IOLink.RestUI.RestRequestHandlers.TraceResults
{
    public class GetTraceResultListExecuteHandler : MethodExecuteHandler, INeedTraceRecordManager
    {
        public override HttpMethod Method => HttpMethod.Get;

        public override string Url => "TraceResults";

        public override ResponseObject HandleAndGetResponse(RequestObject request)
        {
            // The null-conditional invoke makes a null delegate and a delegate that returns null
            // take the same error path.
            var traceRecordManager = TraceRecordManager?.Invoke();
            if (traceRecordManager == null)
            {
                return ResponseObject.GetCommandCanNotExecuteInternalErrorResponseObject(request,
                    "TraceRecordManager is null");
            }

            var traceResultList = traceRecordManager.TraceRecordList;
            if (traceResultList == null)
            {
                return ResponseObject.GetCommandCanNotExecuteInternalErrorResponseObject(request,
                    "TraceResultList is null");
            }

            // Records are sorted oldest first by CreationDateTime. A null entry has a null key,
            // which the default comparer sorts before any value. That entry still becomes a
            // container with a Guid.Empty id and a channel count of 0.
            var returnObject = traceResultList.OrderBy(x => x?.CreationDateTime).Select(x => new TraceResultJsonContainer(x, false)).ToArray();
            return new ResponseObject(request, SerialisationHelper.Serialise(returnObject));
        }

        /// <summary>
        /// This request needs no body, so the help text is empty.
        /// </summary>
        public override ResponseObject GetSerialisedRequestHelp(RequestObject request, String callingBaseUrl)
        {
            return new ResponseObject(request, String.Empty);
        }

        public Func<ITraceRecordManager> TraceRecordManager { get; set; }
    }
}
