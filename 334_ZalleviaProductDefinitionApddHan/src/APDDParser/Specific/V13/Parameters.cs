using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V13
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class Parameters 
    {
        [Newtonsoft.Json.JsonConstructorAttribute]
        public Parameters(
        ObservableCollection<Parameter> parameterList, 
        int startupParameterSize)
        {
            StartupParameterSize = startupParameterSize;
            ParameterList = parameterList;
        }
        
        [JsonProperty("StartupParameterSize", Required = Required.AllowNull)]
        public int StartupParameterSize { get;}
                
        [JsonProperty("ParameterList", Required = Required.Always, NullValueHandling = NullValueHandling.Ignore)]
        public ObservableCollection<Parameter> ParameterList { get;}

        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.Objects });
        }
        
        public static Parameters FromJson(string data) 
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<Parameters>(data, new Newtonsoft.Json.JsonSerializerSettings { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.Objects });
        }
    }
}
