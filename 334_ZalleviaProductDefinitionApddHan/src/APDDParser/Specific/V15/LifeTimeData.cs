using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using System.Collections.ObjectModel;

namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V15
{
	using System.Collections.ObjectModel;

	[System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
	public class LifeTimeData
	{
		[Newtonsoft.Json.JsonConstructorAttribute]
		public LifeTimeData(ObservableCollection<TraceElement> trace)
		{
			Trace = trace;
		}

		[Newtonsoft.Json.JsonPropertyAttribute("Trace", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]            
		public ObservableCollection<TraceElement> Trace { get; }

		public string ToJson() 
		{
			return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings()
			{
			    PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All
			});
		}
		
		public static LifeTimeData FromJson(string data) 
		{
			return Newtonsoft.Json.JsonConvert.DeserializeObject<LifeTimeData>(data, new Newtonsoft.Json.JsonSerializerSettings()
			{
			    PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All
			});
		}
	}
}
