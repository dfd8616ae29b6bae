namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V16
{
    using System;

    using Newtonsoft.Json;


    using System.ComponentModel.DataAnnotations;

    using System.ComponentModel;



    using System.CodeDom.Compiler;



    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]

    public class DiagnosisArgument

    {

        [Newtonsoft.Json.JsonConstructor]

        public DiagnosisArgument(string dataType, string description, ushort indexNumber, string name)

        {

            IndexNumber = indexNumber;

            DataType = dataType;

            Name = name;

            Description = description;

        }



        /// <summary>

        /// Gets the Index number

        /// </summary>

        [Newtonsoft.Json.JsonProperty("IndexNumber", Required = Newtonsoft.Json.Required.Always)]

        [Range(0, 65535)]

        public ushort IndexNumber { get; }



        /// <summary>

        /// Gets the Data Type of Argument

        /// </summary>

        [Newtonsoft.Json.JsonProperty("DataType", Required = Newtonsoft.Json.Required.Always)]

        [Required(AllowEmptyStrings = true)]

        public string DataType { get; }



        /// <summary>

        /// Gets the Name of Diagnosis Specific Argument

        /// </summary>

        [Newtonsoft.Json.JsonProperty("Name", Required = Newtonsoft.Json.Required.Always)]

        [Required(AllowEmptyStrings = true)]

        public string Name { get; }



        /// <summary>

        /// Gets the Description of Diagnosis Specific Argument

        /// </summary>

        [Newtonsoft.Json.JsonProperty("Description", Required = Newtonsoft.Json.Required.Always)]

        [Required(AllowEmptyStrings = true)]

        public string Description { get; }

        public string ToJson()

        {

            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });

        }



        public static DiagnosisArgument FromJson(string data)

        {

            return Newtonsoft.Json.JsonConvert.DeserializeObject<DiagnosisArgument>(data, new Newtonsoft.Json.JsonSerializerSettings { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });

        }

    }

}
