using System;
using System.Linq;
using Zallevia.Commissioning.DataModel.Interfaces.Messenger;
using Zallevia.Commissioning.Modules.Trace.Interfaces;
using Zallevia.Plugin.IOLink.RestUI.RestHandler;
using Zallevia.Plugin.IOLink.RestUI.RestRequestHandlers.Helpers;
using Zallevia.Plugin.IOLink.RestUI.RestRequestHandlers.TraceResults.Helpers;
using Newtonsoft.Json;

namespace Zallevia.Plugin.IOLink.RestUI.RestRequestHandlers.TraceResults;

/// <summary>
/// Request handler for deleting a single trace result
/// </summary>
public class DeleteTraceResultExecuteHandler : MethodExecuteHandler, INeedTraceRecordManager
{
    /// <summary>
    /// Method used for this request handler
    /// </summary>
    public override HttpMethod Method => HttpMethod.Delete;

    /// <summary>
    /// Url used for this request handler
    /// </summary>
    public override string Url => "TraceResult";

    /// <summary>
    /// Url used for help
    /// </summary>
    public override string HelpUrl => Url + "_" + Method.GetDescription();

    /// <summary>
    /// Handles the request and gets response
    /// </summary>
    /// <param name="request"></param>
    /// <returns>ResponseObject</returns>
    public override ResponseObject HandleAndGetResponse(RequestObject request)
    {
        // The manager is fetched per request through the injected factory, so it reflects the
        // current one; an unset factory gives an internal error.
        var traceRecordManager = TraceRecordManager?.Invoke();

        if (traceRecordManager == null)
        {
            return ResponseObject.GetCommandCanNotExecuteInternalErrorResponseObject(request, "TraceRecordManager is null");
        }

        var traceResultList = traceRecordManager.TraceRecordList;

        if (traceResultList == null)
        {
            return ResponseObject.GetCommandCanNotExecuteInternalErrorResponseObject(request, "TraceResultList is null");
        }

        // The ID comes from a JSON body, unlike the GET handler which reads it from the query
        // string.
        var rawContainer = SerialisationHelper.Deserialise<TraceResultJsonContainer>(request?.Body);

        if (rawContainer == null)
        {
            return ResponseObject.GetCommandNoParametersErrorResponseObject(request);
        }

        // Equals on the Id value, so a body lacking an ID matches only a record whose Id equals
        // the container's default.
        var traceResult = traceResultList.FirstOrDefault(x => Equals(x?.Id, rawContainer.Id));

        if (traceResult == null)
        {
            return ResponseObject.GetNotFoundErrorResponseObject(request, $"Trace result with ID '{rawContainer.Id}' not found");
        }

        // The serialised result of the removal is returned as the response body.
        var result = traceRecordManager.RemoveTraceRecord(traceResult);
        return new ResponseObject(request, SerialisationHelper.Serialise(result, Formatting.Indented));

    }

    /// <summary>
    /// Gets serialized help for the request
    /// </summary>
    /// <param name="request"></param>
    /// <param name="callingBaseUrl">Base URL used to access the REST interface</param>
    /// <returns>Serialized help as a ResponseObject</returns>
    public override ResponseObject GetSerialisedRequestHelp(RequestObject request, string callingBaseUrl)
    {
        // The help is a sample body with an all-zero GUID showing the expected JSON shape.
        var rawContainer = new TraceResultJsonContainer();
        rawContainer.Id = Guid.Empty;
        return new ResponseObject(request, SerialisationHelper.Serialise(rawContainer, Formatting.Indented));
    }

    /// <summary>
    /// Constructor
    /// </summary>
    public DeleteTraceResultExecuteHandler()
    {
    }

    /// <inheritdoc />
    public Func<ITraceRecordManager> TraceRecordManager { get; set; }
}
