/*
 * Adds several device parameters as trace channels in one PUT and reports which were accepted and
 * which were declined. The body is read as a list of TraceChannelData, and each entry goes through
 * the same steps as a single channel. Its Address is looked up in the first IODD data model, a
 * channel is created, the parameter is set as its signal, the channel is marked checked, and it is
 * added to the manager. A failure at any step puts that entry in the declined list with a reason
 * and moves on to the next entry, so one bad entry never stops the rest. The HTTP result depends
 * only on whether at least one channel was accepted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Iodd;
using Zallevia.Commissioning.DataModel.Modules.Interfaces.TraceConfiguration;
using Zallevia.Commissioning.DataModel.Modules.Signals;
using Zallevia.Plugin.IOLink.RestUI.RestHandler;
using Zallevia.Plugin.IOLink.RestUI.RestRequestHandlers.Helpers;

namespace Zallevia.Plugin.IOLink.RestUI.RestRequestHandlers.TraceConfiguration
{
    public class PutTraceChannelsExecuteHandler : MethodExecuteHandler,  INeedTraceConfigurationManager, INeedDataModels
    {
        /// <summary>
        /// Invoked twice per accepted entry, once to create the channel and once to add it.
        /// </summary>
        public Func<ITraceConfigurationManager> TraceConfigurationManager { get; set; }

        private IoddDataModel DeviceDataModel
        {
            // Each access invokes DataModels again, so every entry runs two fresh lookups. A
            // missing IODD model makes every entry decline with "Parameter not found".
            get { return DataModels?.Invoke()?.OfType<IoddDataModel>()?.FirstOrDefault(); }
        }

        public Func<IEnumerable<IDataModel>> DataModels { get; set; }

        public override HttpMethod Method
        {
            get { return HttpMethod.Put; }
        }

        public sealed override string Url
        {
            get { return "TraceChannels"; }
        }

        public override ResponseObject HandleAndGetResponse(RequestObject request)
        {
            if (TraceConfigurationManager == null)
            {
                return ResponseObject.GetCommandCanNotExecuteInternalErrorResponseObject(request, "Trace Configuration is null");
            }

            // A body that does not read as a JSON list yields null and is rejected before any
            // channel is created.
            var traceChannels = Helpers.SerialisationHelper.Deserialise<List<Helpers.TraceChannelData>>(request.Body);
            if (traceChannels == null)
            {
                return ResponseObject.GetCommandIncorrectParametersErrorResponseObject(request, "Body could not be parsed");
            }

            // An empty list is rejected up front, so the "nothing accepted" error further down
            // only ever reports real declines.
            if (traceChannels.Count == 0)
            {
                return ResponseObject.GetCommandIncorrectParametersErrorResponseObject(request, "No parameters");
            }

            var acceptedTraceChannels = new List<Helpers.TraceChannelData>();
            var declinedTraceChannels = new List<Helpers.DeclinedTraceChannelData>();

            // Entries are handled one by one with no check for repeated addresses, so an address
            // sent twice goes through the manager twice.
            foreach (var trace in traceChannels)
            {
                var parameterTechnologicalAddress = trace.Address;
            
                var parameter = DeviceDataModel?.GetParameter(parameterTechnologicalAddress);
            
                if (parameter == null)
                {
                    declinedTraceChannels.Add(new Helpers.DeclinedTraceChannelData(){Address = parameterTechnologicalAddress, Reason = "Parameter not found"});
                    // Continuing instead of returning keeps the remaining entries in play.
                    continue;
                }

                // A channel is requested anew for each entry, and a null result declines only the
                // current entry.
                var newTraceChannel = TraceConfigurationManager().CreateNewTraceChannel();
                if (newTraceChannel == null)
                {
                    declinedTraceChannels.Add(new Helpers.DeclinedTraceChannelData(){Address = parameterTechnologicalAddress, Reason = "Trace Channel List is full"});
                    continue;
                }
                newTraceChannel.Signal = new ParameterSignal(DeviceDataModel, parameter);
                newTraceChannel.IsChecked = true;

                // A failed add declines the entry with "Internal error", while the created channel
                // object is simply left unused.
                var success = TraceConfigurationManager().AddOrUpdateTraceChannel(newTraceChannel);

                if (success)
                {
                    var tcd = new Helpers.TraceChannelData
                    {
                        Address = parameterTechnologicalAddress,
                        ChannelId = (int)newTraceChannel.ChannelId,
                        IsActive = newTraceChannel.IsChecked,
                        Signal = newTraceChannel.Signal.Name,
                    };
                    acceptedTraceChannels.Add(tcd);
                }
                else
                {
                    declinedTraceChannels.Add(new Helpers.DeclinedTraceChannelData(){Address = parameterTechnologicalAddress, Reason = "Internal error"});
                }
            }

            // For example, entries valid, unknown and valid-but-list-full give one accepted and
            // two declined channels, with a 200 result.
            var responseData = new Helpers.PutTraceChannelsResponseData
            {
                AcceptedChannels = acceptedTraceChannels
                , DeclinedChannels = declinedTraceChannels
            };

            // When nothing was accepted, the same JSON with all the decline reasons is sent as the
            // message of an internal error response, so callers still learn why each entry failed.
            if(acceptedTraceChannels.Count == 0)
            {
                return ResponseObject.GetCommandCanNotExecuteInternalErrorResponseObject(request, Helpers.SerialisationHelper.Serialise(responseData));
            }

            return new ResponseObject(request, Helpers.SerialisationHelper.Serialise(responseData), 200);
        }

        /// <summary>
        /// Three placeholder entries show that the body is a JSON list of addresses.
        /// </summary>
        public override ResponseObject GetSerialisedRequestHelp(RequestObject request, string callingBaseUrl)
        {
            var body = new List<Helpers.TraceChannelData>();
            body.Add(new Helpers.TraceChannelData{Address = "<ParameterAddress>"});
            body.Add(new Helpers.TraceChannelData{Address = "<ParameterAddress>"});
            body.Add(new Helpers.TraceChannelData{Address = "<ParameterAddress>"});
            return new ResponseObject(request, Helpers.SerialisationHelper.Serialise(body), 200);
        }
    }
}
