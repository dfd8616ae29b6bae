namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V14 {
    using System.ComponentModel.DataAnnotations;
    using System.Collections.ObjectModel;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    using System.Runtime.CompilerServices;
    using System.CodeDom.Compiler;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class Diagnosis {

        [JsonConstructor()]
        public Diagnosis(ObservableCollection<DiagnosisArgument> arguments, string description, string diagnosisId, string guideline, string name, ParameterReference parameterIdAcknowledgementType, ParameterReference parameterIdFaultReaction, ParameterReference parameterIdRestartBehaviour, ParameterReference parameterIdSeverity) {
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
        
        [JsonProperty("DiagnosisId", Required = Required.Always)]
        [Required(AllowEmptyStrings=true)]
        [RegularExpression(@"^0[x][0-9a-fA-F]{8}$")]
        public string DiagnosisId { get; }

        [JsonProperty("Name", Required = Required.Always)]
        [Required(AllowEmptyStrings=true)]
        public string Name { get; }

        [JsonProperty("Description", Required = Required.Always)]
        [Required(AllowEmptyStrings=true)]
        public string Description { get; }

        [JsonProperty("Arguments", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public ObservableCollection<DiagnosisArgument> Arguments { get; }

        [JsonProperty("Guideline", Required = Required.Always)]
        [Required(AllowEmptyStrings=true)]
        public string Guideline { get; }

        [JsonProperty("ParameterIdSeverity", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public ParameterReference ParameterIdSeverity { get; }

        [JsonProperty("ParameterIdAcknowledgementType", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public ParameterReference ParameterIdAcknowledgementType { get; }

        [JsonProperty("ParameterIdFaultReaction", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public ParameterReference ParameterIdFaultReaction { get; }

        [JsonProperty("ParameterIdRestartBehaviour", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public ParameterReference ParameterIdRestartBehaviour { get; }

        public string ToJson() {
            return JsonConvert.SerializeObject(this, new JsonSerializerSettings {PreserveReferencesHandling = PreserveReferencesHandling.All});
        }
        
        public static Diagnosis FromJson(string data) {
            return JsonConvert.DeserializeObject<Diagnosis>(data, new JsonSerializerSettings {PreserveReferencesHandling = PreserveReferencesHandling.All});
        }
    }
}
