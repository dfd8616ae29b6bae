using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V13
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class Diagnoses 
    {
        [Newtonsoft.Json.JsonConstructorAttribute]
        public Diagnoses(ObservableCollection<Diagnosis> diagnosisList)
        {
            DiagnosisList = diagnosisList;
        }
                
        [JsonProperty("DiagnosisList", Required = Required.AllowNull)]
        [System.ComponentModel.DataAnnotations.Required()]
        public ObservableCollection<Diagnosis> DiagnosisList { get;}
        
        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.Objects });
        }
        
        public static Diagnoses FromJson(string data) 
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<Diagnoses>(data, new Newtonsoft.Json.JsonSerializerSettings { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.Objects });
        }
    }
}
