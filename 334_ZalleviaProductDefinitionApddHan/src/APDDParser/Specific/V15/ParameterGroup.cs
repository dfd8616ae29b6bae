using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using System.Collections.ObjectModel;

namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V15
{
	using System.Collections.ObjectModel;

	[System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
	public class ParameterGroup
	{
		[Newtonsoft.Json.JsonConstructorAttribute]
		public ParameterGroup(string name, int parameterGroupId, ObservableCollection<int> parameterIds)
		{
			Name = name;
			ParameterGroupId = parameterGroupId;
			ParameterIds = parameterIds;
		}

		[Newtonsoft.Json.JsonPropertyAttribute("Name", Required = Newtonsoft.Json.Required.Always)]
		[System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
		public string Name { get; }

		[Newtonsoft.Json.JsonPropertyAttribute("ParameterGroupId", Required = Newtonsoft.Json.Required.Always)]
		public int ParameterGroupId { get; }

		[Newtonsoft.Json.JsonPropertyAttribute("ParameterIds", Required = Newtonsoft.Json.Required.Always)]
		[System.ComponentModel.DataAnnotations.Required]
		public ObservableCollection<int> ParameterIds { get; }

		public string ToJson() 
		{
			return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings()
			{
			    PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All
			});
		}
		
		public static ParameterGroup FromJson(string data) 
		{
			return Newtonsoft.Json.JsonConvert.DeserializeObject<ParameterGroup>(data, new Newtonsoft.Json.JsonSerializerSettings()
			{
			    PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All
			});
		}
	}
}
