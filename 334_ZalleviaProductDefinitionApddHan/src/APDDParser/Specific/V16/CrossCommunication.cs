namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V16
{
    using System;

    using Newtonsoft.Json;


    using System.ComponentModel.DataAnnotations;




    using System.CodeDom.Compiler;



    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]

    public class CrossCommunication

    {

        [Newtonsoft.Json.JsonConstructor]

        public CrossCommunication(int maximumConnections, bool supported)

        {

            Supported = supported;

            MaximumConnections = maximumConnections;

        }



        /// <summary>

        /// Gets the Supported for cross communication

        /// Is cross communication supported by the IO-Link module

        /// primitive "boolean" not a physical unit

        /// [default: ]

        /// </summary>

        [Newtonsoft.Json.JsonProperty("Supported", Required = Newtonsoft.Json.Required.Always)]

        public bool Supported { get; }



        /// <summary>

        /// Gets the Maximum number of client connections

        /// The maximum number of client connections to be done in a cross communication system

        /// pseudo datatype "unsignedInteger" not a physical unit

        /// [default: ]

        /// </summary>

        [Newtonsoft.Json.JsonProperty("MaximumConnections", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]

        [Range(1, 2147483647)]

        public int MaximumConnections { get; }

        public string ToJson()

        {

            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });

        }



        public static CrossCommunication FromJson(string data)

        {

            return Newtonsoft.Json.JsonConvert.DeserializeObject<CrossCommunication>(data, new Newtonsoft.Json.JsonSerializerSettings { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });

        }

    }

}
