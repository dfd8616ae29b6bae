using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using System.Collections.ObjectModel;

namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V15
{
	using System.Collections.ObjectModel;
	using System;

	[System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
	public class Channel
	{
		[Newtonsoft.Json.JsonConstructorAttribute]
		public Channel(int apNodeId, int arraySize, int bits, bool byteSwapNeeded, int channelId, string dataType, string description, Direction direction, string name, ObservableCollection<int> parameterGroupIds, object physicalUnit, ObservableCollection<int> profileList)
		{
			ChannelId = channelId;
			Name = name;
			Description = description;
			Direction = direction;
			DataType = dataType;
			ArraySize = arraySize;
			Bits = bits;
			ProfileList = profileList;
			ApNodeId = apNodeId;
			ParameterGroupIds = parameterGroupIds;
			ByteSwapNeeded = byteSwapNeeded;
			PhysicalUnit = physicalUnit;
		}

		[Newtonsoft.Json.JsonPropertyAttribute("ChannelId", Required = Newtonsoft.Json.Required.Always)]
		public int ChannelId { get; }

		[Newtonsoft.Json.JsonPropertyAttribute("Name", Required = Newtonsoft.Json.Required.Always)]
		[System.ComponentModel.DataAnnotations.Required]
		public string Name { get; }

		[Newtonsoft.Json.JsonPropertyAttribute("Description", Required = Newtonsoft.Json.Required.Always)]
		[System.ComponentModel.DataAnnotations.Required]
		[System.ComponentModel.DataAnnotations.StringLength(1024, MinimumLength = 8)]
		public string Description { get; }

		[Newtonsoft.Json.JsonPropertyAttribute("Direction", Required = Newtonsoft.Json.Required.Always)]
		[System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
		[Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
		public Direction Direction { get; }

		[Newtonsoft.Json.JsonPropertyAttribute("DataType", Required = Newtonsoft.Json.Required.Always)]
		[System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
		public string DataType { get; }

		[Newtonsoft.Json.JsonPropertyAttribute("ArraySize", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]           
		[System.ComponentModel.DataAnnotations.Range(1, 2147483647)]
		public int ArraySize { get; }

		[Newtonsoft.Json.JsonPropertyAttribute("Bits", Required = Newtonsoft.Json.Required.Always)]
		[System.ComponentModel.DataAnnotations.Range(1, 2147483647)]
		public int Bits { get; }

		[Newtonsoft.Json.JsonPropertyAttribute("ProfileList", Required = Newtonsoft.Json.Required.Always)]
		[System.ComponentModel.DataAnnotations.Required]
		public ObservableCollection<int> ProfileList { get; }

		[Newtonsoft.Json.JsonPropertyAttribute("ApNodeId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]              
		public int ApNodeId { get; }

		[Newtonsoft.Json.JsonPropertyAttribute("ParameterGroupIds", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]        
		public ObservableCollection<int> ParameterGroupIds { get; }

		[Newtonsoft.Json.JsonPropertyAttribute("ByteSwapNeeded", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]         
		public bool ByteSwapNeeded { get; }

		[Newtonsoft.Json.JsonPropertyAttribute("PhysicalUnit", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]          
		public object PhysicalUnit { get; }

		public string ToJson() 
		{
			return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings()
			{
			    PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All
			});
		}
		
		public static Channel FromJson(string data) 
		{
			return Newtonsoft.Json.JsonConvert.DeserializeObject<Channel>(data, new Newtonsoft.Json.JsonSerializerSettings()
			{
			    PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All
			});
		}
	}
}
