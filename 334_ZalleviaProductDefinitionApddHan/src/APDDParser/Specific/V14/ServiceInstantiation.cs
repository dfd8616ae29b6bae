// The same generated class as in the V15 schema; V14's classes reference it.
namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V14 {
    using System;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    using System.ComponentModel.DataAnnotations;
    
    /// <summary>
    /// Indicates parameter as writable in service instantiation.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class ServiceInstantiation  {
        
        [Newtonsoft.Json.JsonConstructorAttribute]
        public ServiceInstantiation(int serviceId, ushort serviceInstance)
        {
            ServiceId = serviceId;
            ServiceInstance = serviceInstance;
        }
        
        /// <summary>
        /// ID of service.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("ServiceId", Required = Newtonsoft.Json.Required.Always)]
        public int ServiceId { get; }
        
        /// <summary>
        /// Instance number of service.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("ServiceInstance", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.Range(0, 65535)]
        public ushort ServiceInstance { get; }
    
        public string ToJson() {
            return JsonConvert.SerializeObject(this, new JsonSerializerSettings{PreserveReferencesHandling = PreserveReferencesHandling.All});
        }
        
        public static ServiceInstantiation FromJson(string data) {
            return JsonConvert.DeserializeObject<ServiceInstantiation>(data, new JsonSerializerSettings{PreserveReferencesHandling = PreserveReferencesHandling.All});
        }
    }
}
