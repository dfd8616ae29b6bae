using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using System.Collections.ObjectModel;

namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V15
{
	using System.Collections.ObjectModel;

	[System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
	public class Parameters
	{
		[Newtonsoft.Json.JsonConstructorAttribute]
		public Parameters(ObservableCollection<Parameter> parameterList, int startupParameterSize)
		{
			StartupParameterSize = startupParameterSize;
			ParameterList = parameterList;
		}

		[Newtonsoft.Json.JsonPropertyAttribute("StartupParameterSize", Required = Newtonsoft.Json.Required.Always)]
		public int StartupParameterSize { get; }

		[Newtonsoft.Json.JsonPropertyAttribute("ParameterList", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]          
		public ObservableCollection<Parameter> ParameterList { get; }

		public string ToJson() 
		{
			return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings()
			{
			    PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All
			});
		}
		
		public static Parameters FromJson(string data) 
		{
			return Newtonsoft.Json.JsonConvert.DeserializeObject<Parameters>(data, new Newtonsoft.Json.JsonSerializerSettings()
			{
			    PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All
			});
		}
	}
}
