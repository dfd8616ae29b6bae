namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V16
{
    using Newtonsoft.Json;


    using System.ComponentModel.DataAnnotations;




    using System.CodeDom.Compiler;



    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]

    public class PhysicalUnit

    {

        [Newtonsoft.Json.JsonConstructor]

        public PhysicalUnit(string formatString, string name, int physicalUnitId, int scalingFactor, int scalingOffset)

        {

            Name = name;

            PhysicalUnitId = physicalUnitId;

            ScalingFactor = scalingFactor;

            ScalingOffset = scalingOffset;

            FormatString = formatString;

        }



        /// <summary>

        /// Gets the Unit name, e.g. degree Celsius

        /// Unit name, e.g. degree Celsius

        /// base "string"

        /// [default: ]

        /// </summary>

        [Newtonsoft.Json.JsonProperty("Name", Required = Newtonsoft.Json.Required.Always)]

        [Required(AllowEmptyStrings = true)]

        public string Name { get; }



        /// <summary>

        /// Gets the Global unique representation of an unit within a fieldbus

        /// Global unique representation of an unit within a fieldbus, according to the corresponding PROFIBUS/PROFINET specification. Electrotechnical units are not explicitly listed in the PROFIBUS/PROFINET standard. These units are information about fundamental underlying principles of actuation and sensing. Electrotechnical units delivered by the product are used for the representation and processing of instations displayed within the engineering tool. Those electrotechnical units are individually determined based on the IODD standard defined by IO-Link literature.

        /// base "unsignedInteger"

        /// [default: ]

        /// </summary>

        [Newtonsoft.Json.JsonProperty("PhysicalUnitId", Required = Newtonsoft.Json.Required.Always)]

        public int PhysicalUnitId { get; }



        /// <summary>

        /// Gets the Scaling factor

        /// Scale factor between the engineering representation and IO-Link/device representation: X_engineering = Scaling factor * X_device + Scaling offset   

        /// base "Integer"

        /// [default: ]

        /// </summary>

        [Newtonsoft.Json.JsonProperty("ScalingFactor", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]

        public int ScalingFactor { get; }



        /// <summary>

        /// Gets the Scaling offset

        /// Offset between the engineering representation and IO-Link/device representation: X_engineering = Scaling factor * X_device + Scaling offset

        /// base "Integer"

        /// [default: ]

        /// </summary>

        [Newtonsoft.Json.JsonProperty("ScalingOffset", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]

        public int ScalingOffset { get; }



        /// <summary>

        /// Gets the Format string

        /// Format string according to .NET standard

        /// base "string"

        /// [default: ]

        /// </summary>

        [Newtonsoft.Json.JsonProperty("FormatString", Required = Newtonsoft.Json.Required.Always)]

        [Required(AllowEmptyStrings = true)]

        public string FormatString { get; }

        public string ToJson()

        {

            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });

        }



        public static PhysicalUnit FromJson(string data)

        {

            return Newtonsoft.Json.JsonConvert.DeserializeObject<PhysicalUnit>(data, new Newtonsoft.Json.JsonSerializerSettings { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });

        }

    }

}
