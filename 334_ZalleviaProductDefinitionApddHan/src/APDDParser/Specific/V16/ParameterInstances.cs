namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V16
{
    using System;

    using Newtonsoft.Json;


    using System.ComponentModel.DataAnnotations;




    using System.CodeDom.Compiler;



    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]

    public class ParameterInstances

    {

        [Newtonsoft.Json.JsonConstructor]

        public ParameterInstances(ushort firstIndex, ushort numberOfInstances, ushort type)

        {

            FirstIndex = firstIndex;

            NumberOfInstances = numberOfInstances;

            Type = type;

        }



        /// <summary>

        /// Gets the First index

        /// First unique index pointing to the ParameterInstance

        /// base "unsignedShort"

        /// [default: ]

        /// </summary>

        [Newtonsoft.Json.JsonProperty("FirstIndex", Required = Newtonsoft.Json.Required.Always)]

        [Range(0, 65535)]

        public ushort FirstIndex { get; }



        /// <summary>

        /// Gets the Number of instances

        /// Number of consecutive indexes the ParameterInstance occupies

        /// base "unsignedShort"

        /// [default: ]

        /// </summary>

        [Newtonsoft.Json.JsonProperty("NumberOfInstances", Required = Newtonsoft.Json.Required.Always)]

        [Range(1, 65535)]

        public ushort NumberOfInstances { get; }



        /// <summary>

        /// Gets the Type of ParameterInstance

        /// base "unsignedShort"

        /// [default: ]

        /// </summary>

        [Newtonsoft.Json.JsonProperty("Type", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]

        [Range(0, 65535)]

        public ushort Type { get; }

        public string ToJson()

        {

            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });

        }



        public static ParameterInstances FromJson(string data)

        {

            return Newtonsoft.Json.JsonConvert.DeserializeObject<ParameterInstances>(data, new Newtonsoft.Json.JsonSerializerSettings { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });

        }

    }

}
