using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.CompilerServices;
namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V16
{
#pragma warning disable // Disable all warnings

    /// <summary>
    /// Description about the oscilloscope function a device may have
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class Oscilloscope 
    {
        [JsonConstructor]
        public Oscilloscope(ULoadOscilloscopeGraph uLoadOscilloscopeGraph)
        {
            ULoadOscilloscopeGraph = uLoadOscilloscopeGraph;
        }

        [JsonProperty("ULoadOscilloscopeGraph", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public ULoadOscilloscopeGraph ULoadOscilloscopeGraph { get; }

        public string ToJson() 
        {
            return JsonConvert.SerializeObject(this, new JsonSerializerSettings { PreserveReferencesHandling = PreserveReferencesHandling.All });
        }
        
        public static Oscilloscope FromJson(string data) 
        {
            return JsonConvert.DeserializeObject<Oscilloscope>(data, new JsonSerializerSettings { PreserveReferencesHandling = PreserveReferencesHandling.All });
        }   }
#pragma warning restore // Restore warnings
}
