/*
 * Answers POST requests on "Parameters" with the same indented JSON ParameterList as the GET
 * handler, but takes the wanted addresses from the request body. GetParameterList parses the body
 * first, and a parse error it returns is sent back unchanged. If the body yields no device
 * parameters, every user-readable parameter of the first IoddDataModel is returned, sorted by
 * address. Otherwise each requested address is looked up and checked, and the first failure ends
 * the request with an error response.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Zallevia.Commissioning.Common.Extensions;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Iodd;
using Zallevia.Plugin.IOLink.RestUI.RestHandler;
using Zallevia.Plugin.IOLink.RestUI.RestRequestHandlers.Helpers;
using Newtonsoft.Json;

namespace Zallevia.Plugin.IOLink.RestUI.RestRequestHandlers.Parameters
{
    public class ParametersPostRequestHandler : RestRequestHandler, INeedDataModels
    {
        private IoddDataModel DeviceDataModel => (DataModels?.Invoke()?.OfType<IoddDataModel>())?.FirstOrDefault();

        public Func<IEnumerable<IDataModel>> DataModels { get; set; }

        public ParametersPostRequestHandler() : base()
        {
        }

        public override HttpMethod Method
        {
            get { return HttpMethod.Post; }
        }

        public sealed override string Url => "Parameters";

        public sealed override string HelpUrl
        {
            get { return Url + "_" + Method.GetDescription(); }
        }

        public override ResponseObject HandleAndGetResponse(RequestObject request)
        {
            var parametersResult = GetParameterList(request);
            // Item1 holds an error response and Item2 the parsed list. When the body is empty,
            // both are null and the handler continues.
            if (parametersResult?.Item1 != null)
            {//error
                return parametersResult.Item1;
            }
            CultureInfo ci = System.Globalization.CultureInfo.CurrentCulture;
            ci = ci.GetNonConflictingCultureInfoInNumberFormatInfo();
            var parameterList = new ParameterList()
            {
                Language = ci.Name,
                DecimalSeparator = ci.GetNonConflictingCultureInfoInNumberFormatInfo().NumberFormat.NumberDecimalSeparator,
                DeviceParameters = new List<DeviceParameter>()
            };
            // "!= true" covers a null tuple item, a null DeviceParameters list and an empty one
            // alike. An empty body, or a ParameterList body carrying no DeviceParameters,
            // therefore gets the full list.
            if (parametersResult?.Item2?.DeviceParameters?.Any() != true)
            {
                // Sorted by ParameterAddress, which the GET handler does not do. Null entries
                // still pass through the sort and are skipped below.
                var readableParameters = DeviceDataModel?.GetParameters()?
                    .OrderBy(x => x?.ParameterAddress).ToList();
                if (readableParameters != null)
                {
                    foreach (var item in readableParameters)
                    {
                        if (item != null && item.IsUserReadable)
                        {
                            var deviceParameter = new DeviceParameter(item);
                            parameterList.DeviceParameters.Add(deviceParameter);
                        }
                    }
                }
            }
            else if (parametersResult.Item2?.DeviceParameters?.Count > 0)
            {
                foreach (DeviceParameter item in parametersResult.Item2?.DeviceParameters)
                {
                    // A null entry in the posted list rejects the whole request, with no detail
                    // text.
                    if (item == null)
                    {
                        return ResponseObject.GetCommandIncorrectParametersErrorResponseObject(request, null);
                    }
                    string currentParameter = item.Address;
                    var parameter = DeviceDataModel?.GetParameter(currentParameter);
                    // Unlike the GET handler, an unknown address here answers NotFound instead of
                    // being skipped.
                    if (parameter == null)
                    {
                        return ResponseObject.GetNotFoundErrorResponseObject(request, currentParameter);
                    }
                    // The device flag is checked before the user flag, as in the GET handler, so
                    // Forbidden wins over Unauthorized.
                    if (!parameter.IsReadable)
                    {//not allowed by deice
                        return ResponseObject.GetForbiddenErrorResponseObject(request, currentParameter);
                    }
                    if (!parameter.IsUserReadable)
                    {//not allowed by user
                        return ResponseObject.GetUnauthorizedErrorResponseObject(request, currentParameter);
                    }
                    var deviceParameter = new DeviceParameter(parameter);
                    parameterList.DeviceParameters.Add(deviceParameter);
                }
            }
            if (!parameterList.DeviceParameters.Any())
            {
                parameterList.DeviceParameters = null;
            }
            var serialized = SerialisationHelper.Serialise<ParameterList>(parameterList, Formatting.Indented);
            return new ResponseObject(request, serialized, (int)ResponseObject.HttpStatusCode.Ok);
        }

        /// <summary>
        /// Returns (error, list); at most one of the two is set, and both are null for an empty
        /// body. The body is first tried as a ParameterList object, then as a plain JSON array of
        /// address strings.
        /// </summary>
        private static Tuple<ResponseObject, ParameterList> GetParameterList(RequestObject request)
        {
            if (string.IsNullOrEmpty(request.Body))
            {
                return new Tuple<ResponseObject, ParameterList>(null, null);
            }

            // A null result makes the method try the string-array form next.
            ParameterList paramList = SerialisationHelper.Deserialise<ParameterList>(request.Body);
            if (paramList != null)
            {
                return new Tuple<ResponseObject, ParameterList>(null, paramList);
            }
            List<string> addressesList = SerialisationHelper.Deserialise<List<string>>(request.Body);
            if (addressesList != null)
            {
                paramList = new ParameterList()
                {
                    DeviceParameters = new List<DeviceParameter>()
                };
                foreach (var item in addressesList)
                {
                    if (item != null && item.StartsWith("P"))
                    {
                        paramList.DeviceParameters.Add(new DeviceParameter(item));
                    }
                    else
                    {
                        return new Tuple<ResponseObject, ParameterList>(ResponseObject.GetCommandIncorrectParametersErrorResponseObject(request, item), null);
                    }
                }
                return new Tuple<ResponseObject, ParameterList>(null, paramList);
            }
            // Reached when the body parses as neither form.
            return new Tuple<ResponseObject, ParameterList>(ResponseObject.GetCommandIncorrectParametersErrorResponseObject(request, "Body format unknown!"), null);
        }

        public override ResponseObject GetSerialisedRequestHelp(RequestObject request, string callingBaseUrl)
        {
            string address = "P0.0.0.0";
            string address2 = "I0";
            var options1 = new ParameterList()
            {
                DeviceParameters = new List<DeviceParameter>() { new DeviceParameter(address) }
            };
            var options2 = new ParameterList()
            {
                GroupKeys = new List<string>() { "GROUP_KEY" }
            };
            // The help text shows three body forms: a DeviceParameters list, a GroupKeys list and
            // a plain array of addresses.
            return new ResponseObject(request, $"OPTIONAL BODY:\n{SerialisationHelper.Serialise<ParameterList>(options1, Formatting.Indented)}\nOR:\n{SerialisationHelper.Serialise<ParameterList>(options2, Formatting.Indented)}\nOR:\n{SerialisationHelper.Serialise<List<string>>(new List<string>() { address, address2 }, Formatting.Indented)}", (int)ResponseObject.HttpStatusCode.Ok);
        }
    }
}
