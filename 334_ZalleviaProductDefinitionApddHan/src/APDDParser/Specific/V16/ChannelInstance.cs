using System;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.CompilerServices;
namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V16
{
#pragma warning disable // Disable all warnings

    /// <summary>
    /// Up to how many channel instances can be defined
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class ChannelInstance 
    {
        [JsonConstructor]
        public ChannelInstance(ushort bitOffset, int channelId, int count, int offset)
        {
            ChannelId = channelId;
            Count = count;
            Offset = offset;
            BitOffset = bitOffset;
        }

        [JsonProperty("ChannelId", Required = Required.Always)]
        public int ChannelId { get; }

        /// <summary>
        /// How many defined channel entries should be instanciated
        /// </summary>
        [JsonProperty("Count", Required = Required.Always)]
        public int Count { get; }

        /// <summary>
        /// Offset of first instantiated channel within the process data
        /// </summary>
        [JsonProperty("Offset", Required = Required.Always)]
        public int Offset { get; }

        /// <summary>
        /// Can be used alternatively (but not in combination) to offset to specify the location of the process data as bit offset (required in case of datatype BOOL that does not have a 0 bit offset)
        /// </summary>
        [JsonProperty("BitOffset", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.Range(0, 65535)]
        public ushort BitOffset { get; }

        public string ToJson() 
        {
            return JsonConvert.SerializeObject(this, new JsonSerializerSettings { PreserveReferencesHandling = PreserveReferencesHandling.All });
        }
        
        public static ChannelInstance FromJson(string data) 
        {
            return JsonConvert.DeserializeObject<ChannelInstance>(data, new JsonSerializerSettings { PreserveReferencesHandling = PreserveReferencesHandling.All });
        }   }
#pragma warning restore // Restore warnings
}
