namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V13
{
    using System;

    using System.ComponentModel.DataAnnotations;

    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;

    /// <summary>
    /// A PhysicalUnit is a unit used to measure.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class PhysicalUnit
    {
        /// <summary>Initializes a new instance of the <see cref="PhysicalUnit" /> class.</summary>

        [JsonConstructor]
        public PhysicalUnit(string formatString, string name, int physicalUnitId, int scalingFactor, int scalingOffset)
        {
            Name = name;
            PhysicalUnitId = physicalUnitId;
            ScalingFactor = scalingFactor;
            ScalingOffset = scalingOffset;
            FormatString = formatString;
        }

        /// <summary>Gets or sets the Name.</summary>
        [Newtonsoft.Json.JsonProperty("Name", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public string Name { get; }

        /// <summary>Gets the PhysicalUnitId. It is a reference to a physical unit.</summary>
        [Newtonsoft.Json.JsonProperty("PhysicalUnitId", Required = Newtonsoft.Json.Required.Always)]
        public int PhysicalUnitId { get; }

        /// <summary>Gets or sets the ScalingFactor. It is a software scaling factor for conversion.</summary>
        [Newtonsoft.Json.JsonProperty("ScalingFactor", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int ScalingFactor { get;  }

        /// <summary>Gets or sets the ScalingOffset. It is a software offset for the conversion.</summary>
        [Newtonsoft.Json.JsonProperty("ScalingOffset", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int ScalingOffset { get; }

        /// <summary>Gets or sets the FormatString. It is a formatting string. It must follow following rules: Format String is split into 3 parts: {prefixText}{formattingString: number of digits behind comma+format string}{suffixText} Format strings: - “G” - “G+{number of digits after comma}” - insert the sign if negative - “P” - insert the sign for positive/neutral and negative values - “N” - remove sign - N”+/-“ = add sign, also for positive values</summary>
        [Newtonsoft.Json.JsonProperty("FormatString", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public string FormatString { get; }


        public string ToJson()
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings() { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }

        public static PhysicalUnit FromJson(string data)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<PhysicalUnit >(data, new Newtonsoft.Json.JsonSerializerSettings() { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }
    }

}
