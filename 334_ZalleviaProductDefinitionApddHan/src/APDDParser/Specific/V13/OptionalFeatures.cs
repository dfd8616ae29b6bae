using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;

namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V13
{
    #pragma warning disable 108 // Disable "CS0108 '{derivedDto}.ToJson()' hides inherited member '{dtoBase}.ToJson()'. Use the new keyword if hiding was intended."
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class OptionalFeatures 
    {
        [Newtonsoft.Json.JsonConstructor]
        public OptionalFeatures(int isProxy, int kokaInvisible, int kokaNeedProxy)
        {
            KokaInvisible = kokaInvisible;
            KokaNeedProxy = kokaNeedProxy;
            IsProxy = isProxy;
        }

        [Newtonsoft.Json.JsonProperty("KokaInvisible", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.Range(0, 1)]
        public int KokaInvisible { get;}

        [Newtonsoft.Json.JsonProperty("KokaNeedProxy", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.Range(0, 1)]
        public int KokaNeedProxy { get;}

        [Newtonsoft.Json.JsonProperty("IsProxy", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.Range(0, 1)]
        public int IsProxy { get;}

        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }
        public static OptionalFeatures FromJson(string data)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<OptionalFeatures>(data, new Newtonsoft.Json.JsonSerializerSettings { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }
    }
}

#pragma warning restore  108
