namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V16
{
    using System;

    using Newtonsoft.Json;


    using System.ComponentModel.DataAnnotations;




    using System.CodeDom.Compiler;



    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]

    public class ServiceInstantiation

    {

        [Newtonsoft.Json.JsonConstructor]

        public ServiceInstantiation(int serviceId, ushort serviceInstance)

        {

            ServiceId = serviceId;

            ServiceInstance = serviceInstance;

        }



        /// <summary>

        /// Gets the Enum constant service list was defined for this element

        /// Enum constant service list was defined for this element

        /// pseudo datatype "unsignedInteger" not a physical unit

        /// [default: ]

        /// </summary>

        [Newtonsoft.Json.JsonProperty("ServiceId", Required = Newtonsoft.Json.Required.Always)]

        public int ServiceId { get; }



        /// <summary>

        /// Gets the Service instance

        /// Instance of the service implementation in the module. Not needed by DTM component and …

        /// pseudo datatype "unsignedInteger" not a physical unit

        /// [default: ]

        /// </summary>

        [Newtonsoft.Json.JsonProperty("ServiceInstance", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]

        [Range(0, 65535)]

        public ushort ServiceInstance { get; }

        public string ToJson()

        {

            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });

        }



        public static ServiceInstantiation FromJson(string data)

        {

            return Newtonsoft.Json.JsonConvert.DeserializeObject<ServiceInstantiation>(data, new Newtonsoft.Json.JsonSerializerSettings { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });

        }

    }

}
