// The same generated class as in the V15 schema; V14's classes reference it.
namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V14 {
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    using System.ComponentModel.DataAnnotations;
    
    /// <summary>
    /// Physical Unit to be used for data. SI units with ScalingOffset = 0 and ScalingFactor = 1 are listed here.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class PhysicalUnit  {
        
        [Newtonsoft.Json.JsonConstructorAttribute]
        public PhysicalUnit(string formatString, string name, int physicalUnitId, int scalingFactor, int scalingOffset)
        {
            Name = name;
            PhysicalUnitId = physicalUnitId;
            ScalingFactor = scalingFactor;
            ScalingOffset = scalingOffset;
            FormatString = formatString;
        }
        
        /// <summary>
        /// Name of physical unit or reference to SI unit.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Name", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public string Name { get; }
        
        /// <summary>
        /// ID of Physical Unit.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("PhysicalUnitId", Required = Newtonsoft.Json.Required.Always)]
        public int PhysicalUnitId { get; }
        
        /// <summary>
        /// Scaling Factor to the base physical unit.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("ScalingFactor", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int ScalingFactor { get; }
        
        /// <summary>
        /// Scaling Offset to the base physical unit.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("ScalingOffset", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int ScalingOffset { get; }
        
        /// <summary>
        /// Format string for the physical unit, []%[0.000].
        /// </summary>
        [Newtonsoft.Json.JsonProperty("FormatString", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public string FormatString { get; }
    
        public string ToJson() {
            return JsonConvert.SerializeObject(this, new JsonSerializerSettings{PreserveReferencesHandling = PreserveReferencesHandling.All});
        }
        
        public static PhysicalUnit FromJson(string data) {
            return JsonConvert.DeserializeObject<PhysicalUnit>(data, new JsonSerializerSettings{PreserveReferencesHandling = PreserveReferencesHandling.All});
        }
    }
}
