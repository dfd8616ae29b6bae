using System.Collections.Generic;
using Newtonsoft.Json;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;

namespace Zallevia.Plugin.IOLink.RestUI.RestRequestHandlers.Helpers
{
    // The JSON bodies the REST handlers read and write, and the plug-in's custom response codes they number their errors
    // with.

    /// <summary>
    /// JSON in and out of the REST requests (nulls left out).
    /// </summary>
    public static class SerialisationHelper
    {
        private static readonly JsonSerializerSettings Settings = new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore };

        public static string Serialise<T>(T value, Formatting formatting = Formatting.None)
        {
            return JsonConvert.SerializeObject(value, formatting, Settings);
        }

        public static T Deserialise<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json, Settings);
        }
    }

    /// <summary>
    /// The plug-in's REST error codes (the numbers of <see cref="RestHandler.CustomResponseCode"/>).
    /// </summary>
    public enum RestHandlerErrorCode : ushort
    {
        CommandResultExecutionError = RestHandler.CustomResponseCode.ExecutionErrorResponseCode453,
        CommandNoParameters = RestHandler.CustomResponseCode.ParametersAreMissingErrorResponseCode454,
        CommandIncorrectParameters = RestHandler.CustomResponseCode.ParametersAreIncorrectErrorResponseCode455,
        CommandParameterValueIncorrect = RestHandler.CustomResponseCode.ParameterValueIncorrectErrorResponseCode456,
        ResponseNotAbleToFormat = RestHandler.CustomResponseCode.ResponseNotAbleToFormatErrorResponseCode457,
        PlugInIncompatibleDeviceMethod = RestHandler.CustomResponseCode.PlugInIncompatibleDeviceMethodErrorResponseCode458,
        NotConnectedToDevice = RestHandler.CustomResponseCode.NotConnectedToDeviceErrorResponseCode459
    }

    /// <summary>
    /// One entry of the HELP listing: a request's method and URL, and where its own help is.
    /// </summary>
    public class MethodHelpInfo
    {
        public string MethodType { get; set; }

        public string MethodName { get; set; }

        public MethodHelpInfo Help { get; set; }
    }

    /// <summary>
    /// A method's in- or output value.
    /// </summary>
    public class MethodParameter
    {
        public MethodParameter()
        {
        }

        public MethodParameter(string id, IDataTypeDefinition dataTypeDefinition)
        {
            Id = id;
            DataType = dataTypeDefinition?.Name.DefaultValue;
        }

        public string Id { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public string DataType { get; set; }

        public string Unit { get; set; }

        public string Value { get; set; }

        public string RawValue { get; set; }

        public bool? Writable { get; set; }

        public string ValuePossibilities { get; set; }

        public string Minimum { get; set; }

        public string Maximum { get; set; }

        public string DefaultValue { get; set; }

        public string RecommendedDefaultValue { get; set; }

        public string RecommendedMinimum { get; set; }

        public string RecommendedMaximum { get; set; }

        public bool HasErrors { get; set; }

        public List<string> Errors { get; set; }

        public bool HasWarnings { get; set; }

        public List<string> Warnings { get; set; }
    }

    public class MethodParameterList
    {
        public List<MethodParameter> MethodParameters { get; set; }
    }

    /// <summary>
    /// A device parameter in the "Parameters" requests: its address, and its value as text or raw.
    /// </summary>
    public class DeviceParameter
    {
        public DeviceParameter()
        {
        }

        public DeviceParameter(string address)
        {
            Address = address;
        }

        public DeviceParameter(IParameter parameter)
        {
            Address = parameter.ParameterAddress?.ToString();
            Name = parameter.ShortName.Value;
            Value = parameter.BindableValueText;
            RawValue = parameter.GetRawValueText();
            Unit = parameter.Unit;
            SelectedUnionDataType = parameter.SelectedUnionDataTypeDefinition?.Name.DefaultValue;
        }

        public string Address { get; set; }

        public string Name { get; set; }

        public string Value { get; set; }

        public string RawValue { get; set; }

        public string Unit { get; set; }

        public string SelectedUnionDataType { get; set; }
    }

    /// <summary>
    /// The body of the "Parameters" requests: parameters by address or whole groups, and the culture their values are written in.
    /// </summary>
    public class ParameterList
    {
        public string Language { get; set; }

        public string DecimalSeparator { get; set; }

        public List<DeviceParameter> DeviceParameters { get; set; }

        public List<string> GroupKeys { get; set; }
    }

    /// <summary>
    /// A trace channel in the trace configuration requests.
    /// </summary>
    public class TraceChannelData
    {
        public string Address { get; set; }

        public int? ChannelId { get; set; }

        public bool? IsActive { get; set; }

        public string Signal { get; set; }
    }

    public class DeclinedTraceChannelData
    {
        public string Address { get; set; }

        public string Reason { get; set; }
    }

    /// <summary>
    /// The answer to a PUT of several trace channels: those added and those declined with the reason.
    /// </summary>
    public class PutTraceChannelsResponseData
    {
        public List<TraceChannelData> AcceptedChannels { get; set; }

        public List<DeclinedTraceChannelData> DeclinedChannels { get; set; }
    }
}
