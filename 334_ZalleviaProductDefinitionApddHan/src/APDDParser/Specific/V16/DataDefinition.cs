namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V16
{
    using System;

    using Newtonsoft.Json;


    using System.ComponentModel.DataAnnotations;

    using System.ComponentModel;

    using System.Collections.ObjectModel;


    using System.CodeDom.Compiler;



    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]

    public class DataDefinition

    {

        [Newtonsoft.Json.JsonConstructor]

        public DataDefinition(int arraySize, ObservableCollection<DataDefinition> complexDataTypeDescription, string dataType, object defaultValue, string description, LimitEnumValues limitEnumValues, object maximumValue, object minimumValue, string name, int physicalUnitId, int relevantBits, double scalingFactor, ObservableCollection<int> validPhysicalUnitIds)

        {

            Name = name;

            Description = description;

            DefaultValue = defaultValue;

            ScalingFactor = scalingFactor;

            DataType = dataType;

            RelevantBits = relevantBits;

            ArraySize = arraySize;

            LimitEnumValues = limitEnumValues;

            MinimumValue = minimumValue;

            MaximumValue = maximumValue;

            PhysicalUnitId = physicalUnitId;

            ValidPhysicalUnitIds = validPhysicalUnitIds;

            ComplexDataTypeDescription = complexDataTypeDescription;

        }



        /// <summary>

        /// Gets the Parameter name

        /// Name of the parameter

        /// base "string"

        /// [default: ]

        /// </summary>

        [Newtonsoft.Json.JsonProperty("Name", Required = Newtonsoft.Json.Required.Always)]

        [Required]

        public string Name { get; }



        /// <summary>

        /// Gets the Parameter description

        /// Description of the parameter function

        /// base "string"

        /// [default: ]

        /// </summary>

        [Newtonsoft.Json.JsonProperty("Description", Required = Newtonsoft.Json.Required.Always)]

        [Required(AllowEmptyStrings = true)]

        public string Description { get; }



        /// <summary>

        /// Gets or sets the Default value

        /// Default value as specified by the engineering team

        /// pseudo datatype "anySimpleType"

        /// [default: ]

        /// </summary>

        [Newtonsoft.Json.JsonProperty("DefaultValue", Required = Newtonsoft.Json.Required.Always)]

        public object DefaultValue { get; set; }



        /// <summary>

        /// Gets the Scaling factor

        /// Scale factor between the engineering representation and IO-Link/device representation: X_engineering = Scaling factor * X_device   

        /// base "float"

        /// [default: ]

        /// </summary>

        [Newtonsoft.Json.JsonProperty("ScalingFactor", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]

        public double ScalingFactor { get; }



        /// <summary>

        /// Gets the Data type of the parameter

        /// Data type of the parameter, e.g. "string", "complex number" etc.

        /// pseudo datatype "string"

        /// [default: ]

        /// </summary>

        [Newtonsoft.Json.JsonProperty("DataType", Required = Newtonsoft.Json.Required.Always)]

        [Required(AllowEmptyStrings = true)]

        public string DataType { get; }



        /// <summary>

        /// Gets the Available for display or process data

        /// </summary>

        [Newtonsoft.Json.JsonProperty("RelevantBits", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]

        public int RelevantBits { get; }



        /// <summary>

        /// Gets the Array size

        /// Size of the array (e.g. number of bytes, words, or entries) with the type defined by [ParameterDatatype]

        /// base "unsignedInteger"

        /// [default: ]

        /// </summary>

        [Newtonsoft.Json.JsonProperty("ArraySize", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]

        [Range(0, 2147483647)]

        public int ArraySize { get; }



        /// <summary>

        /// Gets the Limit enum values

        /// Restrict the enum values using References to possible values, this will override the enum constants of the type defined by ParameterDatatype

        /// base "unsignedInteger"

        /// [default: ]

        /// </summary>

        [Newtonsoft.Json.JsonProperty("LimitEnumValues", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]

        public LimitEnumValues LimitEnumValues { get; }



        /// <summary>

        /// Gets or sets the Minimum value

        /// Minimum value as specified by the engineering team

        /// pseudo datatype "anySimpleType"

        /// [default: ]

        /// </summary>

        [Newtonsoft.Json.JsonProperty("MinimumValue", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]

        public object MinimumValue { get; set; }



        /// <summary>

        /// Gets or sets the Maximum value

        /// Maximum value as specified by the engineering team

        /// pseudo datatype "anySimpleType"

        /// [default: ]

        /// </summary>

        [Newtonsoft.Json.JsonProperty("MaximumValue", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]

        public object MaximumValue { get; set; }



        /// <summary>

        /// Gets the Selected physical unit id

        /// Select physical unit of the parameter to have modified representation e.g. degree Celsius

        /// base "unsignedInteger"

        /// [default: ]

        /// </summary>

        [Newtonsoft.Json.JsonProperty("PhysicalUnitId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]

        public int PhysicalUnitId { get; }



        /// <summary>

        /// Gets the Select valid Physical Unit Id from the list of Physical Units

        /// base "xs:unsignedInt"

        /// [default: ]

        /// </summary>

        [Newtonsoft.Json.JsonProperty("ValidPhysicalUnitIds", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]

        public ObservableCollection<int> ValidPhysicalUnitIds { get; }



        /// <summary>

        /// Gets the Complex data type description

        /// Description of data structure various named data types with fixed length encapsulated in ComplexDatatypeDescription

        /// base "ArrayType"

        /// [default: ]

        /// </summary>

        [Newtonsoft.Json.JsonProperty("ComplexDataTypeDescription", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]

        public ObservableCollection<DataDefinition> ComplexDataTypeDescription { get; }

        public string ToJson()

        {

            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });

        }



        public static DataDefinition FromJson(string data)

        {

            return Newtonsoft.Json.JsonConvert.DeserializeObject<DataDefinition>(data, new Newtonsoft.Json.JsonSerializerSettings { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });

        }

    }

}
