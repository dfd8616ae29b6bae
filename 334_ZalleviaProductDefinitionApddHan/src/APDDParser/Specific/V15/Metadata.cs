using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using System.Collections.ObjectModel;

namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V15
{
	using System.Collections.ObjectModel;

	[System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
	public class Metadata
	{
		[Newtonsoft.Json.JsonConstructorAttribute]
		public Metadata(ObservableCollection<EnumDataTypeDefinition> enumDataTypes, ObservableCollection<PhysicalQuantity> physicalQuantities)
		{
			EnumDataTypes = enumDataTypes;
			PhysicalQuantities = physicalQuantities;
		}

		[Newtonsoft.Json.JsonPropertyAttribute("EnumDataTypes", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]           
		public ObservableCollection<EnumDataTypeDefinition> EnumDataTypes { get; }

		[Newtonsoft.Json.JsonPropertyAttribute("PhysicalQuantities", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]          
		public ObservableCollection<PhysicalQuantity> PhysicalQuantities { get; }

		public string ToJson() 
		{
			return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings()
			{
			    PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All
			});
		}
		
		public static Metadata FromJson(string data) 
		{
			return Newtonsoft.Json.JsonConvert.DeserializeObject<Metadata>(data, new Newtonsoft.Json.JsonSerializerSettings()
			{
			    PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All
			});
		}
	}
}
