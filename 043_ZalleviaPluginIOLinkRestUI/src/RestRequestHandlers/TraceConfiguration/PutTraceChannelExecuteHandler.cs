 /*
  * Adds one parameter of the connected device as an active trace channel and echoes the resulting
  * channel back as JSON. The PUT body is read as a TraceChannelData, and only its Address is used
  * to find the parameter in the first IODD data model supplied by the DataModels delegate. The
  * trace configuration manager creates a channel, the parameter becomes its signal, and the
  * channel is marked checked before it is added or updated. The checks run in this order: manager
  * delegate unset gives an internal error, an unreadable body and an unknown parameter each give
  * an incorrect-parameters error, no new channel gives forbidden, and a failed add gives an
  * internal error.
  */
 using System;
 using System.Linq;
 using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
 using Zallevia.Commissioning.DataModel.Iodd;
 using Zallevia.Commissioning.DataModel.Modules.Interfaces.TraceConfiguration;
 using Zallevia.Commissioning.DataModel.Modules.Signals;
 using Zallevia.Plugin.IOLink.RestUI.RestHandler;

 namespace Zallevia.Plugin.IOLink.RestUI.RestRequestHandlers.TraceConfiguration
 {
     public class PutTraceChannelExecuteHandler : MethodExecuteHandler, INeedTraceConfigurationManager, INeedDataModels
     {
         /// <summary>
         /// The delegate is invoked once to create the channel and again to add it, so both calls
         /// use whatever manager it returns at that moment.
         /// </summary>
         public Func<ITraceConfigurationManager> TraceConfigurationManager { get; set; }

         /// <summary>
         /// Re-evaluated on every access, here once for the lookup and once for the signal. It
         /// yields null when DataModels is unset, returns null, or holds no IoddDataModel, and that
         /// null surfaces as "Parameter not found".
         /// </summary>
         private IoddDataModel DeviceDataModel
         {
             get { return DataModels?.Invoke()?.OfType<IoddDataModel>()?.FirstOrDefault(); }
         }

         public Func<System.Collections.Generic.IEnumerable<IDataModel>> DataModels { get; set; }

         public override HttpMethod Method
         {
             get { return HttpMethod.Put; }
         }

         public sealed override string Url
         {
             get { return "TraceChannel"; }
         }

         /// <summary>
         /// The method's description is appended so that help for the PUT on TraceChannel gets a
         /// URL of its own.
         /// </summary>
         public sealed override string HelpUrl
         {
             get { return Url + "_" + Method.GetDescription(); }
         }

         public override ResponseObject HandleAndGetResponse(RequestObject request)
         {
             // Only the delegate is checked here, not the manager it returns.
             if (TraceConfigurationManager == null)
             {
                 return ResponseObject.GetCommandCanNotExecuteInternalErrorResponseObject(request, "Trace Configuration is null");
             }

             var traceChannel = Helpers.SerialisationHelper.Deserialise<Helpers.TraceChannelData>(request.Body);
             if (traceChannel == null)
             {
                 return ResponseObject.GetCommandIncorrectParametersErrorResponseObject(request, "Body could not be parsed");
             }

             var parameterTechnologicalAddress = traceChannel.Address;
             var parameter = DeviceDataModel?.GetParameter(parameterTechnologicalAddress);
             if (parameter == null)
             {
                 return ResponseObject.GetCommandIncorrectParametersErrorResponseObject(request, "Parameter not found");
             }

             // A null channel from the manager is read as a full channel list and answered with
             // forbidden further down.
             var newTraceChannel = TraceConfigurationManager().CreateNewTraceChannel();
             if (newTraceChannel != null)
             {
                 newTraceChannel.Signal = new ParameterSignal(DeviceDataModel, parameter);
                 // Checking the channel makes it active, and the echoed IsActive reflects this
                 // value.
                 newTraceChannel.IsChecked = true;

                 var success = TraceConfigurationManager().AddOrUpdateTraceChannel(newTraceChannel);

                 if (success)
                 {
                     // The reply carries the channel number assigned by the manager, so the caller
                     // learns which channel the parameter ended up on.
                     var tcd = new Helpers.TraceChannelData
                     {
                         Address = parameterTechnologicalAddress,
                         ChannelId = (int)newTraceChannel.ChannelId,
                         IsActive = newTraceChannel.IsChecked,
                         Signal = newTraceChannel.Signal.Name,
                     };
                     var response = Helpers.SerialisationHelper.Serialise(tcd);
                     return new ResponseObject(request, response, 200);
                 }
                 else
                 {
                     return ResponseObject.GetCommandCanNotExecuteInternalErrorResponseObject(request, "Internal error");
                 }
             }
             else
             {
                 return ResponseObject.GetForbiddenErrorResponseObject(request, "Trace Channel List is full");
             }
         }

         public override ResponseObject GetSerialisedRequestHelp(RequestObject request, string callingBaseUrl)
         {
             // Only Address is filled, because it is the only field of the body the handler reads.
             var body = new Helpers.TraceChannelData
             {
                 Address = "<ParameterAddress>",
             };
             return new ResponseObject(request, Helpers.SerialisationHelper.Serialise(body), 200);
         }
     }
 }
