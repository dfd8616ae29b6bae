using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;

namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V15
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
	public class DeviceFeatures
	{
		[Newtonsoft.Json.JsonConstructorAttribute]
		public DeviceFeatures(Oscilloscope oscilloscope)
		{
			Oscilloscope = oscilloscope;
		}

		[Newtonsoft.Json.JsonPropertyAttribute("Oscilloscope", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]           
		public Oscilloscope Oscilloscope { get; }

		public string ToJson() 
		{
			return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings()
			{
			    PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All
			});
		}
		
		public static DeviceFeatures FromJson(string data) 
		{
			return Newtonsoft.Json.JsonConvert.DeserializeObject<DeviceFeatures>(data, new Newtonsoft.Json.JsonSerializerSettings()
			{
			    PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All
			});
		}
	}
}
