namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V16
{
    using System;

    using Newtonsoft.Json;


    using System.ComponentModel.DataAnnotations;

    using System.ComponentModel;

    using System.Collections.ObjectModel;


    using System.CodeDom.Compiler;



    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]

    public class MethodParameter

    {

        [Newtonsoft.Json.JsonConstructor]

        public MethodParameter(ObservableCollection<MethodParameter> complexDataTypeDescription, string dataType, string description, int index, string name, int physicalQuantityId, SizeDescription sizeDescription)

        {

            Index = index;

            Name = name;

            Description = description;

            DataType = dataType;

            SizeDescription = sizeDescription;

            PhysicalQuantityId = physicalQuantityId;

            ComplexDataTypeDescription = complexDataTypeDescription;

        }



        /// <summary>

        /// Gets the Index of the method parameter

        /// </summary>

        [Newtonsoft.Json.JsonProperty("Index", Required = Newtonsoft.Json.Required.Always)]

        [Range(0, 2147483647)]

        public int Index { get; }



        /// <summary>

        /// Gets the Parameter name

        /// </summary>

        [Newtonsoft.Json.JsonProperty("Name", Required = Newtonsoft.Json.Required.Always)]

        [Required(AllowEmptyStrings = true)]

        public string Name { get; }



        /// <summary>

        /// Gets the Parameter description

        /// </summary>

        [Newtonsoft.Json.JsonProperty("Description", Required = Newtonsoft.Json.Required.Always)]

        [Required(AllowEmptyStrings = true)]

        public string Description { get; }



        /// <summary>

        /// Gets the Data type of the parameter

        /// </summary>

        [Newtonsoft.Json.JsonProperty("DataType", Required = Newtonsoft.Json.Required.Always)]

        [Required(AllowEmptyStrings = true)]

        public string DataType { get; }



        /// <summary>

        /// Gets the Size description

        /// </summary>

        [Newtonsoft.Json.JsonProperty("SizeDescription", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]

        public SizeDescription SizeDescription { get; }



        /// <summary>

        /// Gets the Physical quantity identification number

        /// </summary>

        [Newtonsoft.Json.JsonProperty("PhysicalQuantityId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]

        public int PhysicalQuantityId { get; }



        /// <summary>

        /// Gets the Complex data type description

        /// </summary>

        [Newtonsoft.Json.JsonProperty("ComplexDataTypeDescription", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]

        public ObservableCollection<MethodParameter> ComplexDataTypeDescription { get; }

        public string ToJson()

        {

            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });

        }



        public static MethodParameter FromJson(string data)

        {

            return Newtonsoft.Json.JsonConvert.DeserializeObject<MethodParameter>(data, new Newtonsoft.Json.JsonSerializerSettings { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });

        }

    }

}
