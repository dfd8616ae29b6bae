using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using System.Collections.ObjectModel;

namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V15
{
	using System.Collections.ObjectModel;

	[System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
	public class ChannelGroup
	{
		[Newtonsoft.Json.JsonConstructorAttribute]
		public ChannelGroup(int channelGroupId, ObservableCollection<ChannelInstance> channels, int failSafeParameterGroupId, string name, ObservableCollection<int> parameterGroupIds)
		{
			Name = name;
			ChannelGroupId = channelGroupId;
			Channels = channels;
			FailSafeParameterGroupId = failSafeParameterGroupId;
			ParameterGroupIds = parameterGroupIds;
		}

		[Newtonsoft.Json.JsonPropertyAttribute("Name", Required = Newtonsoft.Json.Required.Always)]
		[System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
		public string Name { get; }

		[Newtonsoft.Json.JsonPropertyAttribute("ChannelGroupId", Required = Newtonsoft.Json.Required.Always)]
		public int ChannelGroupId { get; }

		[Newtonsoft.Json.JsonPropertyAttribute("Channels", Required = Newtonsoft.Json.Required.Always)]
		[System.ComponentModel.DataAnnotations.Required]
		public ObservableCollection<ChannelInstance> Channels { get; }

		[Newtonsoft.Json.JsonPropertyAttribute("FailSafeParameterGroupId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]         
		public int FailSafeParameterGroupId { get; }

		[Newtonsoft.Json.JsonPropertyAttribute("ParameterGroupIds", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]        
		public ObservableCollection<int> ParameterGroupIds { get; }

		public string ToJson() 
		{
			return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings()
			{
			    PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All
			});
		}
		
		public static ChannelGroup FromJson(string data) 
		{
			return Newtonsoft.Json.JsonConvert.DeserializeObject<ChannelGroup>(data, new Newtonsoft.Json.JsonSerializerSettings()
			{
			    PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All
			});
		}
	}
}
