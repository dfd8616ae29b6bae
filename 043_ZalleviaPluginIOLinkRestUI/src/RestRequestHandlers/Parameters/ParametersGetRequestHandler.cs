/*
 * Answers GET requests on "Parameters" with an indented JSON ParameterList built from the first
 * IoddDataModel that the DataModels delegate yields, and returns it with status Ok. Query entries
 * keyed "parameter" pick specific addresses; without any such entry, every user-readable parameter
 * is listed. Language and decimal separator come from the current culture after
 * GetNonConflictingCultureInfoInNumberFormatInfo is applied. A list that ends up empty is set to
 * null before serialising.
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
    public class ParametersGetRequestHandler : RestRequestHandler, INeedDataModels
    {
        /// <summary>
        /// Invokes DataModels again on every access, so each lookup in the loop below refetches the
        /// model. It is null if the delegate is unset, returns null, or yields no IoddDataModel.
        /// </summary>
        private IoddDataModel DeviceDataModel => (DataModels?.Invoke()?.OfType<IoddDataModel>())?.FirstOrDefault();

        public Func<IEnumerable<IDataModel>> DataModels { get; set; }

        public ParametersGetRequestHandler() : base()
        {
        }

        public override HttpMethod Method
        {
            get { return HttpMethod.Get; }
        }

        public sealed override string Url => "Parameters";

        public sealed override string HelpUrl
        {
            get { return Url + "_" + Method.GetDescription(); }
        }

        public override ResponseObject HandleAndGetResponse(RequestObject request)
        {
            CultureInfo ci = System.Globalization.CultureInfo.CurrentCulture;
            ci = ci.GetNonConflictingCultureInfoInNumberFormatInfo();
            var parameterList = new ParameterList()
            {
                Language = ci.Name,
                DecimalSeparator = ci.GetNonConflictingCultureInfoInNumberFormatInfo().NumberFormat.NumberDecimalSeparator,
                DeviceParameters = new List<DeviceParameter>()
            };
            // Keys are lowercased before comparing, so "Parameter" and "PARAMETER" also count, and
            // any other key is ignored here. If GetGetParameters returns null, the whole chain is
            // null and the full list is returned instead.
            List<KeyValuePair<string, string>> getValues = request.GetGetParameters()?.ToList()
                .Where(x => x.Key?.ToLower() == "parameter")?.ToList();
            if (getValues?.Count > 0)
            {
                foreach (var getValue in getValues)
                {
                    string currentParameter = getValue.Value;
                    var parameter = DeviceDataModel?.GetParameter(currentParameter);
                    // An unknown address is skipped without an error, so a query naming only
                    // unknown addresses still returns Ok with no parameters.
                    if (parameter != null)
                    {
                        // The first failing parameter ends the request, and anything already
                        // collected is dropped. The device flag is checked before the user flag,
                        // so a parameter the device cannot read gets Forbidden whatever its user
                        // flag says.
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
            }
            else
            {
                // With no address given, only IsUserReadable decides inclusion; IsReadable is not
                // checked on this path.
                var allParameters = DeviceDataModel?.GetParameters()?.ToList();
                if (allParameters != null)
                {
                    foreach (var parameter in allParameters)
                    {
                        if (parameter != null && parameter.IsUserReadable)
                        {
                            var deviceParameter = new DeviceParameter(parameter);
                            parameterList.DeviceParameters.Add(deviceParameter);
                        }
                    }
                }
            }
            if (!parameterList.DeviceParameters.Any())
            {
                parameterList.DeviceParameters = null;
            }
            var serialized = SerialisationHelper.Serialise<ParameterList>(parameterList, Formatting.Indented);
            return new ResponseObject(request, serialized, (int)ResponseObject.HttpStatusCode.Ok);
        }

        public override ResponseObject GetSerialisedRequestHelp(RequestObject request, string callingBaseUrl)
        {
            return new ResponseObject(request, $"OPTIONAL GET PARAMETERS:\n\"/{this.Url}?parameter=P0.0.0.0&parameter=P0.1.0.0&parameter=I0\"\nOR:\n\"/{this.Url}?groupKey=GROUP_KEY1&groupKey=GROUP_KEY2\"", (int)ResponseObject.HttpStatusCode.Ok);
        }
    }
}
