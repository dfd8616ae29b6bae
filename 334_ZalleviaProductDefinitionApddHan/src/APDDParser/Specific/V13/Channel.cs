using System;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V13
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class Channel 
    {
        [Newtonsoft.Json.JsonConstructorAttribute]
        public Channel(
        int apNodeId, 
        int arraySize, 
        int bits, 
        bool byteSwapNeeded, 
        int channelId, 
        string dataType, 
        string description, 
        Direction direction, 
        string name, 
        ObservableCollection<int> parameterGroupIds, 
        int physicalQuantityId, 
        int profile)
        {
            ChannelId = channelId;
            Name = name;
            Description = description;
            Direction = direction;
            DataType = dataType;
            ArraySize = arraySize;
            Bits = bits;
            Profile = profile;
            ApNodeId = apNodeId;
            PhysicalQuantityId = physicalQuantityId;
            ParameterGroupIds = parameterGroupIds;
            ByteSwapNeeded = byteSwapNeeded;
        }
                
        [JsonProperty("ChannelId", Required = Required.AllowNull)]
        public int ChannelId { get;}
                
        [JsonProperty("Name", Required = Required.AllowNull)]
        [System.ComponentModel.DataAnnotations.Required()]
        public string Name { get;}
                
        [JsonProperty("Description", Required = Required.AllowNull)]
        [System.ComponentModel.DataAnnotations.Required()]
        [System.ComponentModel.DataAnnotations.StringLength(1024, MinimumLength = 8)]
        public string Description { get;}
                
        [JsonProperty("Direction", Required = Required.AllowNull)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        [JsonConverter(typeof(StringEnumConverter))]
        public Direction Direction { get;}
                
        [JsonProperty("DataType", Required = Required.AllowNull)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public string DataType { get;}
                
        [JsonProperty("ArraySize", Required = Required.Always, NullValueHandling = NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.Range(1, 2147483647)]
        public int ArraySize { get;}
                
        [JsonProperty("Bits", Required = Required.AllowNull)]
        [System.ComponentModel.DataAnnotations.Range(1, 2147483647)]
        public int Bits { get;}
                
        [JsonProperty("Profile", Required = Required.Always, NullValueHandling = NullValueHandling.Ignore)]
        public int Profile { get;}
                
        [JsonProperty("ApNodeId", Required = Required.Always, NullValueHandling = NullValueHandling.Ignore)]
        public int ApNodeId { get;}
                
        [JsonProperty("PhysicalQuantityId", Required = Required.Always, NullValueHandling = NullValueHandling.Ignore)]
        public int PhysicalQuantityId { get;}
                
        [JsonProperty("ParameterGroupIds", Required = Required.Always, NullValueHandling = NullValueHandling.Ignore)]
        public ObservableCollection<int> ParameterGroupIds { get;}
                
        [JsonProperty("ByteSwapNeeded", Required = Required.Always, NullValueHandling = NullValueHandling.Ignore)]
        public bool ByteSwapNeeded { get;}

        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.Objects });
        }
        
        public static Channel FromJson(string data) 
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<Channel>(data, new Newtonsoft.Json.JsonSerializerSettings { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.Objects });
        }
    }
}
