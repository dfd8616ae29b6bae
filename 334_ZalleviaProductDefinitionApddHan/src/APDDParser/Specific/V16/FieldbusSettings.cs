namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V16
{
    using System;

    using Newtonsoft.Json;


    using System.ComponentModel.DataAnnotations;




    using System.CodeDom.Compiler;



    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]

    public class FieldbusSettings

    {

        [Newtonsoft.Json.JsonConstructor]

        public FieldbusSettings(ushort bitOffset, bool byteSwapNeeded, bool isStartupParameter)

        {

            IsStartupParameter = isStartupParameter;

            BitOffset = bitOffset;

            ByteSwapNeeded = byteSwapNeeded;

        }



        /// <summary>

        /// Gets the Value is configured as a start-up parameter

        /// base "xs:boolean"

        /// [default: ]

        /// </summary>

        [Newtonsoft.Json.JsonProperty("IsStartupParameter", Required = Newtonsoft.Json.Required.Always)]

        public bool IsStartupParameter { get; }



        /// <summary>

        /// Gets the Bit offset indicating position in an I/O table

        /// base "xs:unsignedShort"

        /// [default: ]

        /// </summary>

        [Newtonsoft.Json.JsonProperty("BitOffset", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]

        [Range(0, 65535)]

        public ushort BitOffset { get; }



        /// <summary>

        /// Gets the Value needs byte swapping in a fieldbus device depending on the vendors configuration

        /// base "xs:boolean"

        /// [default: ]

        /// </summary>

        [Newtonsoft.Json.JsonProperty("ByteSwapNeeded", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]

        public bool ByteSwapNeeded { get; }

        public string ToJson()

        {

            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });

        }



        public static FieldbusSettings FromJson(string data)

        {

            return Newtonsoft.Json.JsonConvert.DeserializeObject<FieldbusSettings>(data, new Newtonsoft.Json.JsonSerializerSettings { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });

        }

    }

}
