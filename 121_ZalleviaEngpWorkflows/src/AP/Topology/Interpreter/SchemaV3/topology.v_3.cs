namespace Zallevia.Engp.Workflows.AP.Topology.Interpreter.SchemaV3 {
    using System;
    
    using System.Collections.ObjectModel;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class ApTopologyFile_v3 {
        
        [Newtonsoft.Json.JsonConstructorAttribute]
        public ApTopologyFile_v3(System.Collections.ObjectModel.ObservableCollection<Anonymous> apAsicList, Description description, int numberOfApAsics) {
            this.Description = description;
            this.NumberOfApAsics = numberOfApAsics;
            this.ApAsicList = apAsicList;
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("Description", Required=Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required()]
        public Description Description { get; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("NumberOfApAsics", Required=Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Range(0, 2147483647)]
        public int NumberOfApAsics { get; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("ApAsicList", Required=Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required()]
        public System.Collections.ObjectModel.ObservableCollection<Anonymous> ApAsicList { get; }
        
        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings() { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.Objects });
        }
        
        public static ApTopologyFile_v3 FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<ApTopologyFile_v3>(data, new Newtonsoft.Json.JsonSerializerSettings() { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.Objects });
        }
    }
}
