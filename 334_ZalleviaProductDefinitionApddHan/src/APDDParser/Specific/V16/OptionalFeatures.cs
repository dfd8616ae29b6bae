using System;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.CompilerServices;
namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V16
{
#pragma warning disable // Disable all warnings

    /// <summary>
    /// Optional features used by the master that are only allowed with an engineering tool (KOKA) to unlock
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class OptionalFeatures 
    {
        [JsonConstructor]
        public OptionalFeatures(int isProxy, int kokaInvisible, int kokaNeedProxy)
        {
            KokaInvisible = kokaInvisible;
            KokaNeedProxy = kokaNeedProxy;
            IsProxy = isProxy;
        }

        /// <summary>
        /// Should the product be visible in KOKA / is it connectable.
        /// </summary>
        [JsonProperty("KokaInvisible", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.Range(0, 1)]
        public int KokaInvisible { get; }

        /// <summary>
        /// Must devices be proxied by KOKA
        /// </summary>
        [JsonProperty("KokaNeedProxy", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.Range(0, 1)]
        public int KokaNeedProxy { get; }

        /// <summary>
        /// Is this device a proxy device, or a &#34;real&#34; device. Also the KokaNeedProxy flags also has be set to true to be identified as a proxy
        /// </summary>
        [JsonProperty("IsProxy", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.Range(0, 1)]
        public int IsProxy { get; }

        public string ToJson() 
        {
            return JsonConvert.SerializeObject(this, new JsonSerializerSettings { PreserveReferencesHandling = PreserveReferencesHandling.All });
        }
        
        public static OptionalFeatures FromJson(string data) 
        {
            return JsonConvert.DeserializeObject<OptionalFeatures>(data, new JsonSerializerSettings { PreserveReferencesHandling = PreserveReferencesHandling.All });
        }   }
#pragma warning restore // Restore warnings
}
