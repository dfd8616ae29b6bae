/*
 * Handles a GET on "TraceChannels" and returns a serialised list of TraceChannelData, one entry
 * per configured trace channel. Each entry gets its id, checked state, signal address and signal
 * name, and the list is then sorted by id. The manager is obtained from an injected factory
 * delegate that is null-checked before use.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Commissioning.DataModel.Modules.Interfaces.TraceConfiguration;
using Zallevia.Commissioning.DataModel.Modules.Interfaces.TraceConfigurationProfiles.Profiles;
using Zallevia.Plugin.IOLink.RestUI.RestHandler;
using Zallevia.Plugin.IOLink.RestUI.RestRequestHandlers.Helpers;

namespace Zallevia.Plugin.IOLink.RestUI.RestRequestHandlers.TraceConfiguration
{
    /// <inheritdoc />
    public class GetTraceChannelsExecuteHandler : MethodExecuteHandler, INeedTraceConfigurationManager
    {
        /// <inheritdoc />
        public Func<ITraceConfigurationManager> TraceConfigurationManager { get; set; }

        /// <inheritdoc />
        public override HttpMethod Method => HttpMethod.Get;

        /// <inheritdoc />
        public sealed override string Url => "TraceChannels";

        /// <inheritdoc />
        public override ResponseObject HandleAndGetResponse(RequestObject request)
        {
            // Only the delegate is checked, and a manager it returns is used without a further
            // null test.
            if (TraceConfigurationManager == null)
            {
                return ResponseObject.GetCommandCanNotExecuteInternalErrorResponseObject(request, "Trace Configuration is null");
            }
            var list2Return = new List<TraceChannelData>();
            foreach (var traceChannelsDataInstance in TraceConfigurationManager().TraceChannelsList)
            {
                var channelData = new TraceChannelData();
                // Each item must implement ITraceChannelRowProfile, or the explicit cast throws.
                // The id is then cast to int to fit the nullable int field.
                channelData.ChannelId = (int)((ITraceChannelRowProfile)traceChannelsDataInstance).ChannelId ;
                channelData.IsActive = traceChannelsDataInstance.IsChecked;
                // Signal is dereferenced directly, so a channel without a signal throws here.
                channelData.Address = traceChannelsDataInstance.Signal.Address.ToString();
                channelData.Signal = traceChannelsDataInstance.Signal.Name;
                   
                list2Return.Add(channelData);
            }

            // The null-coalescing key would sort a missing id as 0, but every entry built above
            // has an id. OrderBy is stable, so entries with equal ids keep the manager's order.
            list2Return = list2Return.OrderBy(x => x.ChannelId ?? 0).ToList();
            return new ResponseObject(request, SerialisationHelper.Serialise(list2Return));
        }

        /// <inheritdoc />
        public override ResponseObject GetSerialisedRequestHelp(RequestObject request, string callingBaseUrl)
        {
            // This request needs no body, so the help text is empty.
            return new ResponseObject(request, string.Empty);
        }
    }
}
