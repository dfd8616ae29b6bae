using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using System.Collections.ObjectModel;

namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V15
{
	using System.Collections.ObjectModel;

	[System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
	public class Diagnoses
	{
		[Newtonsoft.Json.JsonConstructorAttribute]
		public Diagnoses(ObservableCollection<Diagnosis> diagnosisList)
		{
			DiagnosisList = diagnosisList;
		}

		[Newtonsoft.Json.JsonPropertyAttribute("DiagnosisList", Required = Newtonsoft.Json.Required.Always)]
		[System.ComponentModel.DataAnnotations.Required]
		public ObservableCollection<Diagnosis> DiagnosisList { get; }

		public string ToJson() 
		{
			return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings()
			{
			    PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All
			});
		}
		
		public static Diagnoses FromJson(string data) 
		{
			return Newtonsoft.Json.JsonConvert.DeserializeObject<Diagnoses>(data, new Newtonsoft.Json.JsonSerializerSettings()
			{
			    PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All
			});
		}
	}
}
