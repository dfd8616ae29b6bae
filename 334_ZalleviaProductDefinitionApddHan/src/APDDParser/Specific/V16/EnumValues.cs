namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V16
{
    using System = global::System;
    using System.ComponentModel.DataAnnotations;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using System.Collections.ObjectModel;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class EnumValues : ObservableCollection<int> {
        [Newtonsoft.Json.JsonConstructorAttribute]
        public EnumValues() {
        }
        
        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }
    
        public static EnumValues FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<EnumValues>(data, new Newtonsoft.Json.JsonSerializerSettings{ PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All});
        }
    
    }
    
}
