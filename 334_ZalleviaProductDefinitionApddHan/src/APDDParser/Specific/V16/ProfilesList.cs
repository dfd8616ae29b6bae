#pragma warning disable // Disable all warnings

namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V16
{
    using System = global::System;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class ProfilesList : System.Collections.ObjectModel.ObservableCollection<int>
    {
        [Newtonsoft.Json.JsonConstructor]
        public ProfilesList() : base()
        {
        }
    
    
        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings() { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }
    
        public static ProfilesList FromJson(string data)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<ProfilesList>(data, new Newtonsoft.Json.JsonSerializerSettings() { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }
    }
}
