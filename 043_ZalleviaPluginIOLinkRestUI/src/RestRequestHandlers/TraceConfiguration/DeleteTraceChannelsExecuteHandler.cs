/*
 * Handles a DELETE on "TraceChannels" by removing every configured trace channel through the
 * manager from the injected factory delegate. The delegate is null-checked first. The success
 * message is returned whatever the individual removals report.
 */
using Zallevia.Commissioning.DataModel.Modules.Interfaces.TraceConfiguration;
using Zallevia.Plugin.IOLink.RestUI.RestHandler;
using System;
using System.Linq;

namespace Zallevia.Plugin.IOLink.RestUI.RestRequestHandlers.TraceConfiguration
{
    /// <inheritdoc />
    public class DeleteTraceChannelsExecuteHandler : MethodExecuteHandler, INeedTraceConfigurationManager
    {       
        /// <inheritdoc />
        public Func<ITraceConfigurationManager> TraceConfigurationManager { get; set; }

        /// <inheritdoc />
        public override HttpMethod Method => HttpMethod.Delete;

        /// <inheritdoc />
        public sealed override string Url => "TraceChannels";
       
        /// <inheritdoc />
        public override ResponseObject HandleAndGetResponse(RequestObject request)
        {
            if (TraceConfigurationManager == null)
            {
                return ResponseObject.GetCommandCanNotExecuteInternalErrorResponseObject(request, "Trace Configuration is null");
            }
            // ToList takes a snapshot, so the removals inside the loop do not alter the sequence
            // being enumerated.
            foreach (var traceChannelsDataInstance in TraceConfigurationManager().TraceChannelsList.ToList())
            {
                // The result of each removal is ignored, so a channel that fails to be removed
                // still leads to the "cleared" response.
                TraceConfigurationManager().RemoveTraceChannel(traceChannelsDataInstance);
            }

            return new ResponseObject(request, "Trace channel list cleared");
        }

        /// <inheritdoc />
        public override ResponseObject GetSerialisedRequestHelp(RequestObject request, string callingBaseUrl)
        {
            // This request needs no body, so the help text is empty.
            return new ResponseObject(request, string.Empty);
        }
    }
}
