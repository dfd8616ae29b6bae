/*
 * Writes the device parameters sent in a PUT to Parameters and returns their new state. Every
 * entry is first checked against the first IODD data model, and any bad entry ends the request
 * before a value is written. Union type selections are then applied and read back. Only after that
 * are values set and applied, with each written parameter copied into the response list. A help
 * request gets a sample body.
 */
namespace Zallevia.Plugin.IOLink.RestUI.RestRequestHandlers.Parameters
{
    using System;
    using System.Composition;
    using System.Linq;
    using Zallevia.Commissioning.Common.Interfaces.Types;
    using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
    using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
    using Zallevia.Commissioning.DataModel.Iodd;
    using Zallevia.Plugin.IOLink.RestUI.RestHandler;
    using Zallevia.Plugin.IOLink.RestUI.RestRequestHandlers.Helpers;
    using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
    using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.UnionDefinition;

    [Shared]
    [Export(typeof(IRestRequestHandler))]
    public class ParametersPutRequestHandler : RestRequestHandler, INeedDataModels
    {
        public override HttpMethod Method => HttpMethod.Put;

        public sealed override string Url => "Parameters";

        /// <summary>
        /// Joins Url and the HTTP method's description with an underscore, so the help route names
        /// both the resource and the verb.
        /// </summary>
        public sealed override string HelpUrl => this.Url + "_" + this.Method.GetDescription();

        public Func<System.Collections.Generic.IEnumerable<IDataModel>> DataModels { get; set; }

        private IoddDataModel DeviceDataModel => this.DataModels?.Invoke()?.OfType<IoddDataModel>()?.FirstOrDefault();

        public override ResponseObject HandleAndGetResponse(RequestObject request)
        {
            ParameterList parameterList = SerialisationHelper.Deserialise<ParameterList>(request.Body);

            if (parameterList == null)
            {
                return ResponseObject.GetCommandNoParametersErrorResponseObject(request);
            }

            // A null or empty DeviceParameters list is answered the same way as a missing body.
            if (!(parameterList.DeviceParameters?.Any() == true))
            {
                return ResponseObject.GetCommandNoParametersErrorResponseObject(request);
            }

            ParameterList parameterListResponse = new ParameterList { DeviceParameters = new System.Collections.Generic.List<DeviceParameter>() };

            if (parameterList.DeviceParameters?.Count > 0)
            {
                // Holds each request entry with its model parameter and chosen union type, so all
                // checks finish before anything is changed.
                var parsedParameters = new System.Collections.Generic.List<Tuple<DeviceParameter, IParameter, IDataTypeDefinition>>();
                foreach (var deviceParameterRest in parameterList.DeviceParameters)
                {
                    if (deviceParameterRest == null)
                    {
                        // A null element rejects the whole request; nothing has been written yet.
                        return ResponseObject.GetCommandIncorrectParametersErrorResponseObject(request);
                    }

                    string paraAddress = deviceParameterRest.Address;

                    // An entry needs Value or RawValue; when both are given, Value wins in the
                    // write loop below.
                    if (deviceParameterRest.Value == null && deviceParameterRest.RawValue == null)
                    {
                        return ResponseObject.GetCommandParameterValueIncorrectErrorResponseObject(request, paraAddress);
                    }

                    // DeviceDataModel is looked up again for each entry. With no IODD model, every
                    // address is reported as not found.
                    IParameter devicePara = this.DeviceDataModel?.GetParameter(paraAddress, true);

                    if (devicePara is null)
                    {
                        return ResponseObject.GetNotFoundErrorResponseObject(request, paraAddress);
                    }

                    // Not writable is tested before not user-writable, so a parameter failing both
                    // answers Forbidden.
                    if (!devicePara.IsWritable)
                    {
                        return ResponseObject.GetForbiddenErrorResponseObject(request, paraAddress);
                    }
                    if (!devicePara.IsUserWritable)
                    {
                        return ResponseObject.GetUnauthorizedErrorResponseObject(request, paraAddress);
                    }

                    IDataTypeDefinition updatedUnionType = null;
                    // A union type name is only looked up for union parameters. For any other
                    // parameter, SelectedUnionDataType is ignored and Item3 stays null.
                    if (devicePara.DataTypeDefinition is IUnionDataTypeDefinition && deviceParameterRest.SelectedUnionDataType != null)
                    {
                        // Matched on the exact, case-sensitive default name of each candidate
                        // type.
                        updatedUnionType = devicePara.UnionDataTypeDefinitions.FirstOrDefault(x => x.Name.DefaultValue == deviceParameterRest.SelectedUnionDataType);
                        if (updatedUnionType is null)
                        {
                            return ResponseObject.GetNotFoundErrorResponseObject(request, $"\"{deviceParameterRest.SelectedUnionDataType}\" is not a valid type for \"{deviceParameterRest.Address}\"");
                        }
                    }

                    parsedParameters.Add(new(deviceParameterRest, devicePara, updatedUnionType));
                }

                foreach (var tuple in parsedParameters)
                {
                    // Update union type
                    if (tuple.Item2.DataTypeDefinition is IUnionDataTypeDefinition && tuple.Item3 != null)
                    {
                        tuple.Item2.SelectedUnionDataTypeDefinition = tuple.Item3;
                    }

                    // Reading the selection back catches a setter that kept the old type. Union
                    // selections already set for earlier entries in this loop stay in place when a
                    // later one fails here.
                    if (tuple.Item3 != null && !object.Equals(tuple.Item2.SelectedUnionDataTypeDefinition, tuple.Item3))
                    {
                        return ResponseObject.GetForbiddenErrorResponseObject(request, $"\"{tuple.Item3}\" is not changeable for \"{tuple.Item1.Address}\". It is locked by a specific use case!");
                    }
                }

                foreach (var tuple in parsedParameters)
                {
                    // RawValue is used only when Value is null. Either way the text is then
                    // applied, and the parameter, as it now stands, goes into the response.
                    if (tuple.Item1.Value == null && tuple.Item1.RawValue != null)
                    {
                        tuple.Item2.SetRawValueText(tuple.Item1.RawValue);
                    }
                    else
                    {
                        tuple.Item2.BindableValueText = tuple.Item1.Value;
                    }

                    tuple.Item2.ApplyBindableValueText(false);
                    parameterListResponse.DeviceParameters.Add(new DeviceParameter(tuple.Item2));
                }
            }

            if (!parameterListResponse.DeviceParameters.Any())
            {
                parameterListResponse.DeviceParameters = null;
            }

            var serialisedParameterListResult = SerialisationHelper.Serialise(parameterListResponse);
            return new ResponseObject(request, serialisedParameterListResult);
        }

        public override ResponseObject GetSerialisedRequestHelp(RequestObject request, string callingBaseUrl)
        {
            // Builds a sample body with one entry whose Value is a placeholder, serialised the
            // same way a real request is read.
            var parameterList = new ParameterList { DeviceParameters = new System.Collections.Generic.List<DeviceParameter> { new("P0.0.0.0") { Value = "<VALUE>" } } };
            var body = $"BODY:\n{SerialisationHelper.Serialise(parameterList)}";

            return new ResponseObject(request, body);
        }
    }
}
