using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using System.Collections.ObjectModel;
using System.CodeDom.Compiler;
using Newtonsoft.Json.Bson;

namespace Zallevia.Engp.Workflows.AP.Topology.Interpreter.SchemaV3
{
    #pragma warning disable // Disable all warnings

    [GeneratedCode("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class Anonymous
    {
        [JsonConstructorAttribute]
        public Anonymous(ObservableCollection<Anonymous2> connectors, bool? invisible, int koKaID, int manKaID, int moduleCode, int partNo, string productKey, int pU0_ID, int pU1_ID, int? rackID, bool @virtual)
        {
            KoKaID = koKaID;
            ManKaID = manKaID;
            PU0_ID = pU0_ID;
            PU1_ID = pU1_ID;
            ModuleCode = moduleCode;
            PartNo = partNo;
            ProductKey = productKey;
            Invisible = invisible;
            Virtual = @virtual;
            RackID = rackID;
            Connectors = connectors;
        }
        
        [JsonPropertyAttribute("KoKaID", Required = Required.Always)]
        [Range(1, 2147483647)]
        public int KoKaID { get; }

        [JsonPropertyAttribute("ManKaID", Required = Required.Always)]
        [Range(0, 2147483647)]
        public int ManKaID { get; }

        [JsonPropertyAttribute("PU0_ID", Required = Required.Always)]
        [Range(0, 2147483647)]
        public int PU0_ID { get; }

        [JsonPropertyAttribute("PU1_ID", Required = Required.Always)]
        [Range(0, 2147483647)]
        public int PU1_ID { get; }

        [JsonPropertyAttribute("ModuleCode", Required = Required.Always)]
        public int ModuleCode { get; }

        [JsonPropertyAttribute("PartNo", Required = Required.Always)]
        [Range(1, 2147483647)]
        public int PartNo { get; }

        [JsonPropertyAttribute("ProductKey", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        
        [StringLength(11, MinimumLength = 11)]
        [RegularExpression("^([a-zA-Z]|[0-9]){11}")]

        public string ProductKey { get; }

        [JsonPropertyAttribute("Invisible", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? Invisible { get; }

        [JsonPropertyAttribute("Virtual", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool Virtual { get; }

        [JsonPropertyAttribute("RackID", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [Range(1, 2147483647)]
        public int? RackID { get; }

        [JsonPropertyAttribute("Connectors", Required = Required.Always)]
        [Required]
        public ObservableCollection<Anonymous2> Connectors { get; }

        public string ToJson() {
            return JsonConvert.SerializeObject(this, new JsonSerializerSettings {
                PreserveReferencesHandling = PreserveReferencesHandling.Objects
            });
        }
        public static Anonymous FromJson(string data) {
            return JsonConvert.DeserializeObject<Anonymous>(data, new JsonSerializerSettings {
                PreserveReferencesHandling = PreserveReferencesHandling.Objects
            });
        }
    }

    [GeneratedCode("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class Description
    {
        [JsonConstructorAttribute]
        public Description(int fileVersion, string fileVersionDate, string generatedBy, int topologySchemaVersion)
        {
            GeneratedBy = generatedBy;
            TopologySchemaVersion = topologySchemaVersion;
            FileVersion = fileVersion;
            FileVersionDate = fileVersionDate;
        }
        
        [JsonPropertyAttribute("GeneratedBy", Required = Required.Always)]
        [Required(AllowEmptyStrings = true)]
        public string GeneratedBy { get; }

        [JsonPropertyAttribute("TopologySchemaVersion", Required = Required.Always)]
        public int TopologySchemaVersion { get; }

        [JsonPropertyAttribute("FileVersion", Required = Required.Always)]
        public int FileVersion { get; }

        [JsonPropertyAttribute("FileVersionDate", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]

        public string FileVersionDate { get; }

        public string ToJson() {
            return JsonConvert.SerializeObject(this, new JsonSerializerSettings {
                PreserveReferencesHandling = PreserveReferencesHandling.Objects
            });
        }

        public static Description FromJson(string data) {
            return JsonConvert.DeserializeObject<Description>(data, new JsonSerializerSettings {
                PreserveReferencesHandling = PreserveReferencesHandling.Objects
            });
        }
    }

    [GeneratedCode("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class Anonymous2
    {
        [JsonConstructorAttribute]
        public Anonymous2(int cableLength, string role, int targetKoKaID, string type)
        {
            Role = role;
            Type = type;
            TargetKoKaID = targetKoKaID;
            CableLength = cableLength;
        }
        
        [JsonPropertyAttribute("Role", Required = Required.Always)]
        [Required(AllowEmptyStrings = true)]
        [RegularExpression("^(In|Out)$")]
        public string Role { get; }

        [JsonPropertyAttribute("Type", Required = Required.Always)]
        [Required(AllowEmptyStrings = true)]
        [RegularExpression("^(Internal|Backplane|Socket|VTUX|AP-RJ45|Other|N/A|Unknown|Unused)")]

        public string Type { get; }

        [JsonPropertyAttribute("TargetKoKaID", Required = Required.Always)]
        [Range(-1, 2147483647)]
        public int TargetKoKaID { get; }

        [JsonPropertyAttribute("CableLength", Required = Required.Always)]
        [Range(-1, 2147483647)]
        public int CableLength { get; }

        public string ToJson() {
            return JsonConvert.SerializeObject(this, new JsonSerializerSettings {
                PreserveReferencesHandling = PreserveReferencesHandling.Objects
            });
        }
        public static Anonymous2 FromJson(string data) {
            return JsonConvert.DeserializeObject<Anonymous2>(data, new JsonSerializerSettings {
                PreserveReferencesHandling = PreserveReferencesHandling.Objects
            });
        }
    }
    #pragma warning restore // Restore warnings
}
