namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V14 {
    using System;
    using System.ComponentModel.DataAnnotations;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    using System.Runtime.CompilerServices;
    using System.CodeDom.Compiler;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class OptionalFeatures {

        [JsonConstructor()]
        public OptionalFeatures(int isProxy, int kokaInvisible, int kokaNeedProxy) {
            KokaInvisible = kokaInvisible;
            KokaNeedProxy = kokaNeedProxy;
            IsProxy = isProxy;
        }
        
        [JsonProperty("KokaInvisible", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        [Range(0, 1)]
        public int KokaInvisible { get; }

        [JsonProperty("KokaNeedProxy", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        [Range(0, 1)]
        public int KokaNeedProxy { get; }

        [JsonProperty("IsProxy", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        [Range(0, 1)]
        public int IsProxy { get; }

        public string ToJson() {
            return JsonConvert.SerializeObject(this, new JsonSerializerSettings {PreserveReferencesHandling = PreserveReferencesHandling.All});
        }
        
        public static OptionalFeatures FromJson(string data) {
            return JsonConvert.DeserializeObject<OptionalFeatures>(data, new JsonSerializerSettings {PreserveReferencesHandling = PreserveReferencesHandling.All});
        }
    }
}
