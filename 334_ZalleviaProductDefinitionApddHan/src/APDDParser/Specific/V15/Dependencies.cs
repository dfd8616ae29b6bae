using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using System.Collections.ObjectModel;

namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V15
{
	using System.Collections.ObjectModel;

	[System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
	public class Dependencies
	{
		[Newtonsoft.Json.JsonConstructorAttribute]
		public Dependencies(MechanicBackplane mechanicBackplane, ObservableCollection<ModuleDependency> modulesNeeded)
		{
			ModulesNeeded = modulesNeeded;
			MechanicBackplane = mechanicBackplane;
		}

		[Newtonsoft.Json.JsonPropertyAttribute("ModulesNeeded", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]          
		public ObservableCollection<ModuleDependency> ModulesNeeded { get; }

		[Newtonsoft.Json.JsonPropertyAttribute("MechanicBackplane", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]          
		public MechanicBackplane MechanicBackplane { get; }

		public string ToJson() 
		{
			return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings()
			{
			    PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All
			});
		}
		
		public static Dependencies FromJson(string data) 
		{
			return Newtonsoft.Json.JsonConvert.DeserializeObject<Dependencies>(data, new Newtonsoft.Json.JsonSerializerSettings()
			{
			    PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All
			});
		}
	}
}
