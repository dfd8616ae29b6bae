namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V16
{
    using System;

    using Newtonsoft.Json;


    using System.ComponentModel.DataAnnotations;




    using System.CodeDom.Compiler;



    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]

    public class ProvidingDevice

    {

        [Newtonsoft.Json.JsonConstructor]

        public ProvidingDevice(int enumDataType, int providingDeviceValue)

        {

            ProvidingDeviceValue = providingDeviceValue;

            EnumDataType = enumDataType;

        }



        /// <summary>

        /// Gets the Value to be sent to the IO-Link module at neuron level (cluster level) to create the combined module (for all master interfaces)

        /// </summary>

        [Newtonsoft.Json.JsonProperty("ProvidingDeviceValue", Required = Newtonsoft.Json.Required.Always)]

        public int ProvidingDeviceValue { get; }



        /// <summary>

        /// Gets the Enum constant list was defined for this element

        /// </summary>

        [Newtonsoft.Json.JsonProperty("EnumDataType", Required = Newtonsoft.Json.Required.Always)]

        public int EnumDataType { get; }

        public string ToJson()

        {

            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });

        }



        public static ProvidingDevice FromJson(string data)

        {

            return Newtonsoft.Json.JsonConvert.DeserializeObject<ProvidingDevice>(data, new Newtonsoft.Json.JsonSerializerSettings { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });

        }

    }

}
