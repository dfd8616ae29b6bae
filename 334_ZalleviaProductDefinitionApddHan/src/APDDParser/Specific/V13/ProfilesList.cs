namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V13
{
    using System.Collections.ObjectModel;
    using System.ComponentModel.DataAnnotations;

    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;

    /// <summary>The ProfilesList is used e.g. in AP-CORE and lists the CiA 402 sub profile ids the e.g. EtherCAT device provides. Allowed values see CiA 402: 402 — 20: CANopen interface indication (sub profile id) 402 — 21: EtherCAT indication (sub profile id) 402 — 22: Powerlink indication (sub profile id) 402 — 23: EtherNet/IP indication (sub profile id) 402 — 24: ProfiNet indication (sub profile id)</summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class ProfilesList : System.Collections.ObjectModel.ObservableCollection<int>
    {
        /// <summary>Initializes a new instance of the <see cref="ProfilesList" /> class.</summary>

        [JsonConstructor]
        public ProfilesList() 
        {
        }

        public string ToJson()
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings() { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }

        public static ProfilesList FromJson(string data)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<ProfilesList>(data, new Newtonsoft.Json.JsonSerializerSettings() { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }
    }

}
