/*
 * Handles a DELETE on "TraceChannel": it reads a TraceChannelData body, finds the configured trace
 * channel with the same ChannelId and asks the trace configuration manager to remove it. The
 * manager comes from an injected factory delegate, which is checked for null first and then
 * invoked again each time it is used. A missing manager or a failed removal gives an
 * internal-error response. An unparsable body, an absent id or an id that matches no channel gives
 * an incorrect-parameters response.
 */
using System;
using System.Linq;
using Zallevia.Commissioning.DataModel.Modules.Interfaces.TraceConfiguration;
using Zallevia.Commissioning.DataModel.Modules.Interfaces.TraceConfigurationProfiles.Profiles;
using Zallevia.Plugin.IOLink.RestUI.RestHandler;
using Zallevia.Plugin.IOLink.RestUI.RestRequestHandlers.Helpers;

namespace Zallevia.Plugin.IOLink.RestUI.RestRequestHandlers.TraceConfiguration
{
    /// <inheritdoc />
    public class DeleteTraceChannelExecuteHandler : MethodExecuteHandler, INeedTraceConfigurationManager
    { 
        /// <inheritdoc />
        public Func<ITraceConfigurationManager> TraceConfigurationManager { get; set; }

        /// <inheritdoc />
        public override HttpMethod Method => HttpMethod.Delete;

        /// <inheritdoc />
        public sealed override string Url => "TraceChannel";

        /// <inheritdoc />
        public sealed override string HelpUrl => Url + "_" + Method.GetDescription();
        
        /// <inheritdoc />
        public override ResponseObject HandleAndGetResponse(RequestObject request)
        {
            // This tests the injected delegate itself, not the manager it would return.
            if (TraceConfigurationManager == null)
            {
                return ResponseObject.GetCommandCanNotExecuteInternalErrorResponseObject(request,
                    "Trace Configuration is null");
            }

            // A body that the serialiser cannot turn into a TraceChannelData yields null and is
            // rejected below.
            var object2Remove = SerialisationHelper.Deserialise<TraceChannelData>(request.Body);
            if (object2Remove == null)
            {
                return ResponseObject.GetCommandIncorrectParametersErrorResponseObject(request,
                    "Body could not be parsed");
            }

            // ChannelId is nullable, so a body such as an empty JSON object parses but carries no
            // id.
            if (!object2Remove.ChannelId.HasValue)
            {
                return ResponseObject.GetCommandIncorrectParametersErrorResponseObject(request,
                    "Channel Id should not be empty");
            }

            // Each list item is explicitly cast to ITraceChannelRowProfile, which throws if an
            // item does not implement it. The static object.Equals compares boxed values, so a
            // match needs ChannelId to hold an equal value of the same type as the uint cast. In
            // the default unchecked context a negative id such as -1 wraps to 4294967295 before
            // the comparison.
            var instance2Remove = TraceConfigurationManager().TraceChannelsList.FirstOrDefault(x => Equals(((ITraceChannelRowProfile)x).ChannelId, (uint)object2Remove.ChannelId.Value));
            if (instance2Remove != null)
            {
                // The manager's boolean result decides between the success message and the generic
                // internal error.
                var res = TraceConfigurationManager().RemoveTraceChannel(instance2Remove);
                if (res)
                {
                    return new ResponseObject(request,"Trace channel successfully removed");
                }
                return ResponseObject.GetCommandCanNotExecuteInternalErrorResponseObject(request, "Internal error");
            }

            return ResponseObject.GetCommandIncorrectParametersErrorResponseObject(request,
                "Channel Id does not exist");
        }

        /// <inheritdoc />
        public override ResponseObject GetSerialisedRequestHelp(RequestObject request, string callingBaseUrl)
        {
            // The help response is a serialised sample body that shows the expected shape, with
            // ChannelId set to 4.
            return new ResponseObject(request,
                SerialisationHelper.Serialise(new TraceChannelData
                {
                    ChannelId = 4
                }));
        }      
    }
}
