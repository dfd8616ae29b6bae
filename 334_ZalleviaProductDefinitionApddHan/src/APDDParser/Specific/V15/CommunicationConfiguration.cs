using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;

namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V15
{
	using System;

	[System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
	public class CommunicationConfiguration
	{
		[Newtonsoft.Json.JsonConstructorAttribute]
		public CommunicationConfiguration(ApPorts apPorts, bool hotplug, OptionalFeatures optionalFeatures, ProcessData processData, int startupDelay, Watchdog watchdog)
		{
			ApPorts = apPorts;
			ProcessData = processData;
			Hotplug = hotplug;
			Watchdog = watchdog;
			StartupDelay = startupDelay;
			OptionalFeatures = optionalFeatures;
		}

		[Newtonsoft.Json.JsonPropertyAttribute("ApPorts", Required = Newtonsoft.Json.Required.Always)]
		[System.ComponentModel.DataAnnotations.Required]
		public ApPorts ApPorts { get; }

		[Newtonsoft.Json.JsonPropertyAttribute("ProcessData", Required = Newtonsoft.Json.Required.Always)]
		[System.ComponentModel.DataAnnotations.Required]
		public ProcessData ProcessData { get; }

		[Newtonsoft.Json.JsonPropertyAttribute("Hotplug", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]                
		public bool Hotplug { get; }

		[Newtonsoft.Json.JsonPropertyAttribute("Watchdog", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]              
		public Watchdog Watchdog { get; }

		[Newtonsoft.Json.JsonPropertyAttribute("StartupDelay", Required = Newtonsoft.Json.Required.Always)]
		[System.ComponentModel.DataAnnotations.Range(1, 2147483647)]
		public int StartupDelay { get; }

		[Newtonsoft.Json.JsonPropertyAttribute("OptionalFeatures", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]             
		public OptionalFeatures OptionalFeatures { get; }

		public string ToJson() 
		{
			return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings()
			{
			    PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All
			});
		}
		
		public static CommunicationConfiguration FromJson(string data) 
		{
			return Newtonsoft.Json.JsonConvert.DeserializeObject<CommunicationConfiguration>(data, new Newtonsoft.Json.JsonSerializerSettings()
			{
			    PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All
			});
		}
	}
}
