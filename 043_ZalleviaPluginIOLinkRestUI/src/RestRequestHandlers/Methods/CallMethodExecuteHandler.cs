/*
 * Runs a device method chosen by index over a POST to CallMethod and answers with whether it
 * succeeded. The handler first requires IsOnline, then reads a MethodItem from the body and takes
 * the first IODD data model from DataModels. It walks the method definitions grouped by component
 * address, in the same order GetMethods lists them. The first enum-entry button whose index
 * matches is sent to the Messenger as a method execution request. The request's callback stores
 * the device's result, and its Successful flag becomes the "True" or "False" body.
 */
namespace Zallevia.Plugin.IOLink.RestUI.RestRequestHandlers.Methods
{
    using System;
    using System.Composition;
    using System.Linq;
    using Zallevia.Commissioning.Common.Interfaces.Messenger;
    using Zallevia.Commissioning.DataModel;
    using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
    using Zallevia.Commissioning.DataModel.Interfaces.Parameters.ParameterValueBase;
    using Zallevia.Commissioning.DataModel.Iodd;
    using Zallevia.Commissioning.DataModel.Parameters;
    using Zallevia.Plugin.IOLink.Interfaces.Messenger;
    using Zallevia.Plugin.IOLink.Interfaces.Messenger.MessageArgs;
    using Zallevia.Plugin.IOLink.RestUI.RestHandler;
    using Zallevia.Plugin.IOLink.RestUI.RestRequestHandlers.Methods.Helpers;
    using Zallevia.Plugin.IOLink.RestUI.RestRequestHandlers.Helpers;
    using Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.MethodDefinition;
    using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
    using Zallevia.Commissioning.Common.Interfaces;

    [Shared]
    [Export(typeof(IRestRequestHandler))]
    public class CallMethodExecuteHandler : MethodExecuteHandler, INeedDataModels, INeedOnlineState
    {
        public override HttpMethod Method => HttpMethod.Post;

        public override string Url => "CallMethod";

        public bool IsOnline { get; set; }

        public Func<System.Collections.Generic.IEnumerable<IDataModel>> DataModels { get; set; }

        /// <summary>
        /// Calls DataModels again on every read and takes the first IODD model. It yields null when
        /// DataModels is unset or holds none, which is why the handler reads it once into a local.
        /// </summary>
        private IoddDataModel DeviceDataModel => this.DataModels?.Invoke()?.OfType<IoddDataModel>()?.FirstOrDefault();

        public override ResponseObject HandleAndGetResponse(RequestObject request)
        {
            // Checked before the body is parsed, so an offline device gets the not-connected
            // answer even for a malformed body.
            if (!this.IsOnline)
            {
                return ResponseObject.GetNotConnectedToDeviceResponseObject(request);
            }

            MethodItem deserializedMethodItem = SerialisationHelper.Deserialise<MethodItem>(request.Body);
            if (deserializedMethodItem == null)
            {
                return ResponseObject.GetCommandIncorrectParametersErrorResponseObject(request, $"Body could not be parsed");
            }

            // Unlike the Parameters handler, this needs an IODD model to be present, and
            // answers with an error without one.
            var deviceDataModel = this.DeviceDataModel;
            if (deviceDataModel == null)
            {
                return ResponseObject.GetCommandIncorrectParametersErrorResponseObject(request, $"No IODD data model available");
            }

            // Groups the definitions by ComponentAddress. The loops below run group by group, so
            // when two buttons share an index, the first one reached is the one executed.
            var validMethodDefinitions = deviceDataModel.GetMethodDefinitions(true).ToLookup(x => x.ComponentAddress);

            foreach (var componentAdress in validMethodDefinitions)
            {
                foreach (var methodDefinition in componentAdress)
                {
                    var methodButtons = methodDefinition?.GetButtons();
                    if (methodButtons != null)
                    {
                        foreach (var button in methodButtons)
                        {
                            if (button.Item1 is EnumEntry eEntry && eEntry.Index == deserializedMethodItem.Index)
                            {
                                object methodResult = null;
                                // The callback writes methodResult. A null Messenger, or a request
                                // no one answers, leaves answered false, and that is reported as
                                // not connected.
                                var answered = this.Messenger?.SendRequest(
                                    MessageTypes.OnlineFeatures.MethodExecutionRequest,
                                    this,
                                    new RequestMessageWithDataArgs<object, MethodExecutionRequestData>(
                                        result => methodResult = result,
                                        LoggingLevel.Debug,
                                        string.Empty,
                                        new MethodExecutionRequestData(methodDefinition, this.GetMethodParameters(eEntry)))) ?? false;
                                if (!answered)
                                {
                                    return ResponseObject.GetNotConnectedToDeviceResponseObject(request);
                                }

                                // The response is whether the device accepted the method call, as
                                // "True" or "False".
                                var resultCode = ((methodResult as Zallevia.Common.Contract.IResult)?.Successful ?? false).ToString();
                                return new ResponseObject(request, SerialisationHelper.Serialise(resultCode));
                            }
                        }
                    }
                }
            }

            // No button matched the index, so the body is "False", the same as a call the device
            // refused.
            return new ResponseObject(request, SerialisationHelper.Serialise(false.ToString()));
        }

        /// <summary>
        /// Wraps the chosen enum entry, with its entry set and parent, in a parameter value that
        /// carries the method argument.
        /// </summary>
        private IParameterValueBase GetMethodParameters(EnumEntry argument)
        {
            return new BasicParameterValue<EnumEntry>(argument.EnumEntries, argument.Parent, argument, argument, null, null);
        }

        /// <summary>
        /// No help text is offered; the body is empty.
        /// </summary>
        public override ResponseObject GetSerialisedRequestHelp(RequestObject request, string callingBaseUrl)
        {
            return new ResponseObject(request, string.Empty);
        }
    }
}
