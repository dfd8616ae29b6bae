using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using System.Collections.ObjectModel;
using System.CodeDom.Compiler;

namespace Zallevia.Engp.Workflows.AP.Topology.Interpreter.SchemaV1
{
    #pragma warning disable // Disable all warnings

    [GeneratedCode("NJsonSchema", "9.12.7.0 (Newtonsoft.Json v12.0.0.0)")]
    internal class ApTopologyFile_v1
    {
        [JsonConstructorAttribute]
        public ApTopologyFile_v1(ObservableCollection<ApDevice> apDeviceList, Description description, NumberOfApDevices numberOfApDevices)
        {
            Description = description;
            NumberOfApDevices = numberOfApDevices;
            ApDeviceList = apDeviceList;
        }
        
        [JsonPropertyAttribute("Description", Required = Required.Always)]
        [Required]
        public Description Description { get; }

        [JsonPropertyAttribute("NumberOfApDevices", Required = Required.Always)]
        [Required]
        public NumberOfApDevices NumberOfApDevices { get; }

        [JsonPropertyAttribute("ApDeviceList", Required = Required.Always)]
        [Required]
        public ObservableCollection<ApDevice> ApDeviceList { get; }

        public string ToJson() {
            return JsonConvert.SerializeObject(this);
        }

        public static ApTopologyFile_v1 FromJson(string data) {
            return JsonConvert.DeserializeObject<ApTopologyFile_v1>(data);
        }
    }

    [GeneratedCode("NJsonSchema", "9.12.7.0 (Newtonsoft.Json v12.0.0.0)")]
    public class ApDevice
    {
        [JsonConstructorAttribute]
        public ApDevice(DownLinkDevice downLinkDevice, EndPlate endPlate, bool junction, double koKaAddress, LeftNeighbor leftNeighbor, int manKaID, double moduleCode, int pU0_ID, int pU1_ID, bool recoveryMode, RightNeighbor rightNeighbor, UpLinkDevice upLinkDevice, bool visible)
        {
            ManKaID = manKaID;
            PU0_ID = pU0_ID;
            PU1_ID = pU1_ID;
            Visible = visible;
            ModuleCode = moduleCode;
            EndPlate = endPlate;
            Junction = junction;
            LeftNeighbor = leftNeighbor;
            RightNeighbor = rightNeighbor;
            UpLinkDevice = upLinkDevice;
            DownLinkDevice = downLinkDevice;
            KoKaAddress = koKaAddress;
            RecoveryMode = recoveryMode;
        }
        
        [JsonPropertyAttribute("ManKaID", Required = Required.Always)]
        public int ManKaID { get; }

        [JsonPropertyAttribute("PU0_ID", Required = Required.Always)]
        public int PU0_ID { get; }

        [JsonPropertyAttribute("PU1_ID", Required = Required.Always)]
        public int PU1_ID { get; }

        [JsonPropertyAttribute("Visible", Required = Required.Always)]
        public bool Visible { get; }

        [JsonPropertyAttribute("ModuleCode", Required = Required.Always)]
        public double ModuleCode { get; }

        [JsonPropertyAttribute("EndPlate", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(StringEnumConverter))]
        public EndPlate EndPlate { get; }

        [JsonPropertyAttribute("Junction", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool Junction { get; }

        [JsonPropertyAttribute("LeftNeighbor", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public LeftNeighbor LeftNeighbor { get; }

        [JsonPropertyAttribute("RightNeighbor", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public RightNeighbor RightNeighbor { get; }

        [JsonPropertyAttribute("UpLinkDevice", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public UpLinkDevice UpLinkDevice { get; }

        [JsonPropertyAttribute("DownLinkDevice", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public DownLinkDevice DownLinkDevice { get; }

        [JsonPropertyAttribute("KoKaAddress", Required = Required.Always)]
        public double KoKaAddress { get; }

        [JsonPropertyAttribute("RecoveryMode", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool RecoveryMode { get; }

        public string ToJson() {
            return JsonConvert.SerializeObject(this);
        }
        public static ApDevice FromJson(string data) {
            return JsonConvert.DeserializeObject<ApDevice>(data);
        }
    }

    [GeneratedCode("NJsonSchema", "9.12.7.0 (Newtonsoft.Json v12.0.0.0)")]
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

        [JsonPropertyAttribute("FileVersionDate", Required = Required.Always)]
        [Required(AllowEmptyStrings = true)]
        [RegularExpression("^2[0-9]{3}-[0-1]{1}[0-9]{1}-[0-3]{1}[0-9]{1}$")]
        public string FileVersionDate { get; }

        public string ToJson() {
            return JsonConvert.SerializeObject(this);
        }
        public static Description FromJson(string data) {
            return JsonConvert.DeserializeObject<Description>(data);
        }
    }

    [GeneratedCode("NJsonSchema", "9.12.7.0 (Newtonsoft.Json v12.0.0.0)")]
    public class NumberOfApDevices
    {
        [JsonConstructorAttribute]
        public NumberOfApDevices(int count)
        {
            Count = count;
        }
        
        [JsonPropertyAttribute("Count", Required = Required.Always)]
        [Range(0, 500)]
        public int Count { get; }

        public string ToJson() {
            return JsonConvert.SerializeObject(this);
        }

        public static NumberOfApDevices FromJson(string data) {
            return JsonConvert.DeserializeObject<NumberOfApDevices>(data);
        }
    }
    #pragma warning restore // Restore warnings
}
