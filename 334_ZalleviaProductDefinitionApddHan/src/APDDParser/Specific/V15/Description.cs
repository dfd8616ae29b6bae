using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;

namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V15
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
	public class Description
	{
		[Newtonsoft.Json.JsonConstructorAttribute]
		public Description(int apddSchemaVersion, int fileVersion, string fileVersionDate, string generatedBy, string language)
		{
			GeneratedBy = generatedBy;
			ApddSchemaVersion = apddSchemaVersion;
			FileVersion = fileVersion;
			FileVersionDate = fileVersionDate;
			Language = language;
		}

		[Newtonsoft.Json.JsonPropertyAttribute("GeneratedBy", Required = Newtonsoft.Json.Required.Always)]
		[System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
		public string GeneratedBy { get; }

		[Newtonsoft.Json.JsonPropertyAttribute("ApddSchemaVersion", Required = Newtonsoft.Json.Required.Always)]
		public int ApddSchemaVersion { get; }

		[Newtonsoft.Json.JsonPropertyAttribute("FileVersion", Required = Newtonsoft.Json.Required.Always)]
		public int FileVersion { get; }

		[Newtonsoft.Json.JsonPropertyAttribute("FileVersionDate", Required = Newtonsoft.Json.Required.Always)]
		[System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
		[System.ComponentModel.DataAnnotations.RegularExpression("^2[0-9]{3}-[0-1]{1}[0-9]{1}-[0-3]{1}[0-9]{1}$")]
		public string FileVersionDate { get; }

		[Newtonsoft.Json.JsonPropertyAttribute("Language", Required = Newtonsoft.Json.Required.Always)]
		[System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
		public string Language { get; }

		public string ToJson() 
		{
			return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings()
			{
			    PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All
			});
		}
		
		public static Description FromJson(string data) 
		{
			return Newtonsoft.Json.JsonConvert.DeserializeObject<Description>(data, new Newtonsoft.Json.JsonSerializerSettings()
			{
			    PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All
			});
		}
	}
}
