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
/// Request handler for getting trace result/s
/// </summary>
public class GetTraceResultExecuteHandler : MethodExecuteHandler, INeedTraceRecordManager
{
    private const string IdParameterKey = "ID";

    /// <summary>
    /// Method used for this request handler
    /// </summary>
    public override HttpMethod Method => HttpMethod.Get;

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

        // The query parameters are materialised once so they are not enumerated twice.
        var getParameters = request?.GetGetParameters()?.ToArray();
        if (getParameters == null || !getParameters.Any())
        {
            return ResponseObject.GetCommandNoParametersErrorResponseObject(request);
        }

        // Key match ignores case, so "id" or "Id" are accepted; the first matching key wins when
        // repeated.
        var idParameter = getParameters.FirstOrDefault(x => x.Key?.ToUpper() == IdParameterKey.ToUpper());
        // FirstOrDefault returns a default pair with a null key when nothing matches, which this
        // comparison rejects.
        if (!string.Equals(idParameter.Key, IdParameterKey, StringComparison.CurrentCultureIgnoreCase))
        {
            return ResponseObject.GetCommandIncorrectParametersErrorResponseObject(request, "ID not found");
        }

        // The ID must parse as a GUID; any other text is a parameter value error, not a not-found.
        if (!Guid.TryParse(idParameter.Value, out var id))
        {
            return ResponseObject.GetCommandParameterValueIncorrectErrorResponseObject(request, "ID value incorrect");
        }

        var traceResult = traceResultList.FirstOrDefault(x => Equals(x?.Id, id));

        if (traceResult == null)
        {
            return ResponseObject.GetNotFoundErrorResponseObject(request, $"Trace result with ID '{id}' not found");
        }

        return new ResponseObject(request, SerialisationHelper.Serialise(new TraceResultJsonContainer(traceResult, true), Formatting.Indented));
    }

    /// <summary>
    /// Gets serialized help for the request
    /// </summary>
    /// <param name="request"></param>
    /// <param name="callingBaseUrl">Base URL used to access the REST interface</param>
    /// <returns>Serialized help as a ResponseObject</returns>
    public override ResponseObject GetSerialisedRequestHelp(RequestObject request, string callingBaseUrl)
    {
        // The help shows the query form with an all-zero GUID as a placeholder ID.
        return new ResponseObject(request, $"GET PARAMETERS:\n" + $"\"/{Url}?{IdParameterKey}={Guid.Empty}\"");
    }

    

    /// <summary>
    /// Constructor
    /// </summary>
    public GetTraceResultExecuteHandler()
    {
    }

    /// <inheritdoc />
    public Func<ITraceRecordManager> TraceRecordManager { get; set; }
}
