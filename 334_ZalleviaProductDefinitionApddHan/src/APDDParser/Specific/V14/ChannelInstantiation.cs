namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V14 {
    using System;
    using System.ComponentModel.DataAnnotations;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    using System.Runtime.CompilerServices;
    using System.CodeDom.Compiler;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class ChannelInstantiation {

        [JsonConstructor()]
        public ChannelInstantiation(ushort bitOffset, int channelId, int count, int offset) {
            ChannelId = channelId;
            Count = count;
            Offset = offset;
            BitOffset = bitOffset;
        }
        
        [JsonProperty("ChannelId", Required = Required.Always)]
        public int ChannelId { get; }

        [JsonProperty("Count", Required = Required.Always)]
        public int Count { get; }

        [JsonProperty("Offset", Required = Required.Always)]
        public int Offset { get; }

        [JsonProperty("BitOffset", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        [Range(0, 65535)]
        public ushort BitOffset { get; }

        public string ToJson() {
            return JsonConvert.SerializeObject(this, new JsonSerializerSettings {PreserveReferencesHandling = PreserveReferencesHandling.All});
        }
        
        public static ChannelInstantiation FromJson(string data) {
            return JsonConvert.DeserializeObject<ChannelInstantiation>(data, new JsonSerializerSettings {PreserveReferencesHandling = PreserveReferencesHandling.All});
        }
    }
}
