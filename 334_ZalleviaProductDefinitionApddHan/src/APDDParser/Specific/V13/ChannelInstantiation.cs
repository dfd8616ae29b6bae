using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;

namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V13
{
    #pragma warning disable 108 // Disable "CS0108 '{derivedDto}.ToJson()' hides inherited member '{dtoBase}.ToJson()'. Use the new keyword if hiding was intended."
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class ChannelInstantiation 
    {
        [Newtonsoft.Json.JsonConstructor]
        public ChannelInstantiation(ushort bitOffset, int channelId, int count, int offset)
        {
            ChannelId = channelId;
            Count = count;
            Offset = offset;
            BitOffset = bitOffset;
        }

        [Newtonsoft.Json.JsonProperty("ChannelId", Required = Newtonsoft.Json.Required.Always)]
        public int ChannelId { get;}

        [Newtonsoft.Json.JsonProperty("Count", Required = Newtonsoft.Json.Required.Always)]
        public int Count { get;}

        [Newtonsoft.Json.JsonProperty("Offset", Required = Newtonsoft.Json.Required.Always)]
        public int Offset { get;}

        [Newtonsoft.Json.JsonProperty("BitOffset", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.Range(0, 65535)]
        public ushort BitOffset { get;}

        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }
        public static ChannelInstantiation FromJson(string data)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<ChannelInstantiation>(data, new Newtonsoft.Json.JsonSerializerSettings { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }
    }
}

#pragma warning restore  108
