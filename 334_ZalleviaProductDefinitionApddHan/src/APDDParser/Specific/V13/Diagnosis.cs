using Newtonsoft.Json;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;

namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V13
{
    #pragma warning disable 108 // Disable "CS0108 '{derivedDto}.ToJson()' hides inherited member '{dtoBase}.ToJson()'. Use the new keyword if hiding was intended."
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class Diagnosis 
    {
        [Newtonsoft.Json.JsonConstructor]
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

        [Newtonsoft.Json.JsonProperty("DiagnosisId", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^0[x][0-9a-fA-F]{8}$")]
        public string DiagnosisId { get;}

        [Newtonsoft.Json.JsonProperty("Name", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public string Name { get;}

        [Newtonsoft.Json.JsonProperty("Description", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public string Description { get;}

        [Newtonsoft.Json.JsonProperty("Arguments", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public ObservableCollection<DiagnosisArgument> Arguments { get;}

        [Newtonsoft.Json.JsonProperty("Guideline", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public string Guideline { get;}

        [Newtonsoft.Json.JsonProperty("ParameterIdSeverity", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public ParameterReference ParameterIdSeverity { get;}

        [Newtonsoft.Json.JsonProperty("ParameterIdAcknowledgementType", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public ParameterReference ParameterIdAcknowledgementType { get;}

        [Newtonsoft.Json.JsonProperty("ParameterIdFaultReaction", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public ParameterReference ParameterIdFaultReaction { get;}

        [Newtonsoft.Json.JsonProperty("ParameterIdRestartBehaviour", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public ParameterReference ParameterIdRestartBehaviour { get;}

        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }
        public static Diagnosis FromJson(string data)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<Diagnosis>(data, new Newtonsoft.Json.JsonSerializerSettings { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }
    }
}

#pragma warning restore  108
