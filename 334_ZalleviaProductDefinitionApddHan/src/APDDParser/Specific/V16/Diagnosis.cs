using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.CompilerServices;
namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V16
{
#pragma warning disable // Disable all warnings

    /// <summary>
    /// Information about the diagnosis parameters like severity and fault reaction of this field device
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class Diagnosis 
    {
        [JsonConstructor]
        public Diagnosis(ObservableCollection<DiagnosisArgument> arguments, string description, string diagnosisId, string guideline, string name, ParameterReference parameterIdAcknowledgementType, ParameterReference parameterIdFaultReaction, ParameterReference parameterIdRestartBehaviour, ParameterReference parameterIdSeverity)
        {
            DiagnosisId = diagnosisId;
            Name = name;
            Description = description;
            Arguments = arguments;
            Guideline = guideline;
            ParameterIdSeverity = parameterIdSeverity;
            ParameterIdAcknowledgementType = parameterIdAcknowledgementType;
            ParameterIdFaultReaction = parameterIdFaultReaction;
            ParameterIdRestartBehaviour = parameterIdRestartBehaviour;
        }

        /// <summary>
        /// The ID consists of 4 bytes. The first byte defines the type of the diagnosis and must be either %x04 (ID class diagnosis) or %x85 (ID class diagnosis + ID alert). The second and the third byte must either be 0 or define the ID of the lane/channel in case of multi-lane applications. The last byte defines the diagnosis identifier and must be unique per incident.
        /// </summary>
        [JsonProperty("DiagnosisId", Required = Required.Always)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        [global::System.ComponentModel.DataAnnotations.RegularExpression("^0[x][0-9a-fA-F]{8}$")]
        public string DiagnosisId { get; }

        [JsonProperty("Name", Required = Required.Always)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public string Name { get; }

        [JsonProperty("Description", Required = Required.Always)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public string Description { get; }

        /// <summary>
        /// Additional information about the diagnosis message. It is appended to the message if not “null”
        /// </summary>
        [JsonProperty("Arguments", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public ObservableCollection<DiagnosisArgument> Arguments { get; }

        [JsonProperty("Guideline", Required = Required.Always)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public string Guideline { get; }

        [JsonProperty("ParameterIdSeverity", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public ParameterReference ParameterIdSeverity { get; }

        [JsonProperty("ParameterIdAcknowledgementType", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public ParameterReference ParameterIdAcknowledgementType { get; }

        [JsonProperty("ParameterIdFaultReaction", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public ParameterReference ParameterIdFaultReaction { get; }

        [JsonProperty("ParameterIdRestartBehaviour", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public ParameterReference ParameterIdRestartBehaviour { get; }

        public string ToJson() 
        {
            return JsonConvert.SerializeObject(this, new JsonSerializerSettings { PreserveReferencesHandling = PreserveReferencesHandling.All });
        }
        
        public static Diagnosis FromJson(string data) 
        {
            return JsonConvert.DeserializeObject<Diagnosis>(data, new JsonSerializerSettings { PreserveReferencesHandling = PreserveReferencesHandling.All });
        }   }
#pragma warning restore // Restore warnings
}
