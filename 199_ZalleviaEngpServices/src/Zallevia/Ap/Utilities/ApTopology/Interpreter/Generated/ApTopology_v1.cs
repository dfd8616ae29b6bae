namespace Zallevia.Ap.Utilities.ApTopology.Interpreter.Generated {
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.Collections.ObjectModel;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.12.7.0 (Newtonsoft.Json v12.0.0.0)")]
    public class ApTopologyFile_v1 {
        
        [Newtonsoft.Json.JsonConstructorAttribute()]
        public ApTopologyFile_v1(ObservableCollection<ApDevice> apDeviceList, Description description, NumberOfApDevices numberOfApDevices) {
            this.Description = description;
            this.NumberOfApDevices = numberOfApDevices;
            this.ApDeviceList = apDeviceList;
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("Description", Required=Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required()]
        public Description Description { get; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("NumberOfApDevices", Required=Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required()]
        public NumberOfApDevices NumberOfApDevices { get; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("ApDeviceList", Required=Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required()]
        public ObservableCollection<ApDevice> ApDeviceList { get; }

        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }

        public static ApTopologyFile_v1 FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<ApTopologyFile_v1>(data);
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.12.7.0 (Newtonsoft.Json v12.0.0.0)")]
    public class ApDevice {
        
        [Newtonsoft.Json.JsonConstructorAttribute()]
        public ApDevice(DownLinkDevice downLinkDevice, EndPlate endPlate, bool junction, double koKaAddress, LeftNeighbor leftNeighbor, int manKaID, double moduleCode, int pU0_ID, int pU1_ID, bool recoveryMode, RightNeighbor rightNeighbor, UpLinkDevice upLinkDevice, bool visible) {
            this.ManKaID = manKaID;
            this.PU0_ID = pU0_ID;
            this.PU1_ID = pU1_ID;
            this.Visible = visible;
            this.ModuleCode = moduleCode;
            this.EndPlate = endPlate;
            this.Junction = junction;
            this.LeftNeighbor = leftNeighbor;
            this.RightNeighbor = rightNeighbor;
            this.UpLinkDevice = upLinkDevice;
            this.DownLinkDevice = downLinkDevice;
            this.KoKaAddress = koKaAddress;
            this.RecoveryMode = recoveryMode;
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("ManKaID", Required=Newtonsoft.Json.Required.Always)]
        public int ManKaID { get; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("PU0_ID", Required=Newtonsoft.Json.Required.Always)]
        public int PU0_ID { get; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("PU1_ID", Required=Newtonsoft.Json.Required.Always)]
        public int PU1_ID { get; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("Visible", Required=Newtonsoft.Json.Required.Always)]
        public bool Visible { get; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("ModuleCode", Required=Newtonsoft.Json.Required.Always)]
        public double ModuleCode { get; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("EndPlate", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public EndPlate EndPlate { get; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("Junction", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool Junction { get; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("LeftNeighbor", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public LeftNeighbor LeftNeighbor { get; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("RightNeighbor", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public RightNeighbor RightNeighbor { get; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("UpLinkDevice", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public UpLinkDevice UpLinkDevice { get; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("DownLinkDevice", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public DownLinkDevice DownLinkDevice { get; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("KoKaAddress", Required=Newtonsoft.Json.Required.Always)]
        public double KoKaAddress { get; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("RecoveryMode", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool RecoveryMode { get; }

        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }

        public static ApDevice FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<ApDevice>(data);
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.12.7.0 (Newtonsoft.Json v12.0.0.0)")]
    public class Description {
        
        [Newtonsoft.Json.JsonConstructorAttribute()]
        public Description(int fileVersion, string fileVersionDate, string generatedBy, int topologySchemaVersion) {
            this.GeneratedBy = generatedBy;
            this.TopologySchemaVersion = topologySchemaVersion;
            this.FileVersion = fileVersion;
            this.FileVersionDate = fileVersionDate;
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("GeneratedBy", Required=Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public string GeneratedBy { get; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("TopologySchemaVersion", Required=Newtonsoft.Json.Required.Always)]
        public int TopologySchemaVersion { get; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("FileVersion", Required=Newtonsoft.Json.Required.Always)]
        public int FileVersion { get; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("FileVersionDate", Required=Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        [System.ComponentModel.DataAnnotations.RegularExpressionAttribute("^2[0-9]{3}-[0-1]{1}[0-9]{1}-[0-3]{1}[0-9]{1}$")]
        public string FileVersionDate { get; }

        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }

        public static Description FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<Description>(data);
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.12.7.0 (Newtonsoft.Json v12.0.0.0)")]
    public class NumberOfApDevices {
        
        [Newtonsoft.Json.JsonConstructorAttribute()]
        public NumberOfApDevices(int count) {
            this.Count = count;
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("Count", Required=Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Range(0, 500)]
        public int Count { get; }

        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }

        public static NumberOfApDevices FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<NumberOfApDevices>(data);
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.12.7.0 (Newtonsoft.Json v12.0.0.0)")]
    public class DownLinkDevice {
        
        [Newtonsoft.Json.JsonConstructorAttribute()]
        public DownLinkDevice(double cableLengthInMillimeter, int manKaID) {
            this.ManKaID = manKaID;
            this.CableLengthInMillimeter = cableLengthInMillimeter;
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("ManKaID", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public int ManKaID { get; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("CableLengthInMillimeter", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public double CableLengthInMillimeter { get; }

        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }

        public static DownLinkDevice FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<DownLinkDevice>(data);
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.12.7.0 (Newtonsoft.Json v12.0.0.0)")]
    public class LeftNeighbor {
        
        [Newtonsoft.Json.JsonConstructorAttribute()]
        public LeftNeighbor(double cableLengthInMillimeter, int manKaID) {
            this.ManKaID = manKaID;
            this.CableLengthInMillimeter = cableLengthInMillimeter;
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("ManKaID", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public int ManKaID { get; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("CableLengthInMillimeter", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public double CableLengthInMillimeter { get; }

        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }

        public static LeftNeighbor FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<LeftNeighbor>(data);
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.12.7.0 (Newtonsoft.Json v12.0.0.0)")]
    public class RightNeighbor {
        
        [Newtonsoft.Json.JsonConstructorAttribute()]
        public RightNeighbor(double cableLengthInMillimeter, int manKaID) {
            this.ManKaID = manKaID;
            this.CableLengthInMillimeter = cableLengthInMillimeter;
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("ManKaID", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public int ManKaID { get; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("CableLengthInMillimeter", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public double CableLengthInMillimeter { get; }

        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }

        public static RightNeighbor FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<RightNeighbor>(data);
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.12.7.0 (Newtonsoft.Json v12.0.0.0)")]
    public class UpLinkDevice {
        
        [Newtonsoft.Json.JsonConstructorAttribute()]
        public UpLinkDevice(double cableLengthInMillimeter, int manKaID) {
            this.ManKaID = manKaID;
            this.CableLengthInMillimeter = cableLengthInMillimeter;
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("ManKaID", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public int ManKaID { get; }
        
        [Newtonsoft.Json.JsonPropertyAttribute("CableLengthInMillimeter", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public double CableLengthInMillimeter { get; }

        public string ToJson() {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }

        public static UpLinkDevice FromJson(string data) {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<UpLinkDevice>(data);
        }
    }
}
