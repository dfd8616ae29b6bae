using Newtonsoft.Json;

namespace Zallevia.Engp.Workflows.AP.Topology.Interpreter.SchemaV1
{
    #pragma warning disable 1591

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.12.7.0 (Newtonsoft.Json v12.0.0.0)")]
    public class DownLinkDevice 
    {
        [Newtonsoft.Json.JsonConstructorAttribute]
        public DownLinkDevice(double cableLengthInMillimeter, int manKaID)
        {
            ManKaID = manKaID;
            CableLengthInMillimeter = cableLengthInMillimeter;
        }

        [Newtonsoft.Json.JsonPropertyAttribute("ManKaID", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int ManKaID { get; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("CableLengthInMillimeter", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double CableLengthInMillimeter { get; }
    
        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
    
        public static DownLinkDevice FromJson(string data)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<DownLinkDevice>(data);
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.12.7.0 (Newtonsoft.Json v12.0.0.0)")]
    public class LeftNeighbor 
    {
        [Newtonsoft.Json.JsonConstructorAttribute]
        public LeftNeighbor(double cableLengthInMillimeter, int manKaID)
        {
            ManKaID = manKaID;
            CableLengthInMillimeter = cableLengthInMillimeter;
        }

        [Newtonsoft.Json.JsonPropertyAttribute("ManKaID", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int ManKaID { get; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("CableLengthInMillimeter", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double CableLengthInMillimeter { get; }
    
        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
    
        public static LeftNeighbor FromJson(string data)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<LeftNeighbor>(data);
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.12.7.0 (Newtonsoft.Json v12.0.0.0)")]
    public class RightNeighbor 
    {
        [Newtonsoft.Json.JsonConstructorAttribute]
        public RightNeighbor(double cableLengthInMillimeter, int manKaID)
        {
            ManKaID = manKaID;
            CableLengthInMillimeter = cableLengthInMillimeter;
        }

        [Newtonsoft.Json.JsonPropertyAttribute("ManKaID", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int ManKaID { get; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("CableLengthInMillimeter", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double CableLengthInMillimeter { get; }
    
        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
    
        public static RightNeighbor FromJson(string data)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<RightNeighbor>(data);
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.12.7.0 (Newtonsoft.Json v12.0.0.0)")]
    public class UpLinkDevice 
    {
        [Newtonsoft.Json.JsonConstructorAttribute]
        public UpLinkDevice(double cableLengthInMillimeter, int manKaID)
        {
            ManKaID = manKaID;
            CableLengthInMillimeter = cableLengthInMillimeter;
        }

        [Newtonsoft.Json.JsonPropertyAttribute("ManKaID", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int ManKaID { get; }
    
        [Newtonsoft.Json.JsonPropertyAttribute("CableLengthInMillimeter", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double CableLengthInMillimeter { get; }
    
        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
    
        public static UpLinkDevice FromJson(string data)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<UpLinkDevice>(data);
        }
    }

    #pragma warning restore 1591
}
