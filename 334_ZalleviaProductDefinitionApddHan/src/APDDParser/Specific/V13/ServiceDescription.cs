namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V13
{
    using System;
    using System.Linq;

    using System.Collections.ObjectModel;
    using System.ComponentModel.DataAnnotations;

    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;

    /// <summary>The ServiceDescription is used to describe a certain service. Service type is as follows. Type 0 — Unsigned 8 byte integer services. Type 1 — Signed 8 byte integer services. Type 2 — Octetstring with an 8 byte indication of the actual octets (small OCTET STRING) services. Type 3 — Two Octetstrings with an 8 byte indication of the actual octets (small two OCTET STRING) services. Type 4 — Unsigned 16 byte integer services. Type 5 — Signed 16 byte integer services. Type 6 — Octetstring with a 16 byte indication of the actual octets (large OCTET STRING) services. Type 7 — Two Octetstrings with a 16 byte indication of the actual octets (large two OCTET STRING) services. Type 8 — Unsigned 32 byte integer services. Type 9 — Signed 32 byte integer services. Type 10 — File read services. Type 11 — File write services. Type 255 — Null service.</summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class ServiceDescription 
    {
        /// <summary>Initializes a new instance of the <see cref="ServiceDescription" /> class.</summary>
        /// <param name="accessLevel">The AccessLevel. Defined in FGD10 (Part-2 profile: GDD specification). Values range from 1 to 3.</param>
        /// <param name="apNodeId">The ApNodeId.</param>
        /// <param name="inputData">The <see cref="T:System.ComponentModel.BindingList1" />. Component reaction: AP node read, client write.</param>
        /// <param name="name">The <see cref="T:System.String" />. Name of the service instantiation.</param>
        /// <param name="outputData">The <see cref="T:System.ComponentModel.BindingList1" />. Description of operation called on service instantiation: AP node write, client read.</param>
        /// <param name="serviceInstantiation">The ServiceInstantiation.</param>
        /// <param name="serviceType">The ServiceType. Defined in FGD10. Values range from 0 to 65,535.</param>
        /// <param name="subCommandId">The <see cref="T:System.UInt16" />. The SubCommandId. Defined in FGD10. Values range from 0 to 65,535.</param>
        /// <param name="subCommandName">The <see cref="T:System.String" />. The SubCommandName.</param>
        /// <param name="version">The Version. Defines the version of the services.</param>

        [JsonConstructor]
        public ServiceDescription(AccessLevel accessLevel, int apNodeId, System.Collections.ObjectModel.ObservableCollection<MethodParameter> inputData, string name, System.Collections.ObjectModel.ObservableCollection<MethodParameter> outputData, ServiceInstantiation serviceInstantiation, ushort serviceType, ushort subCommandId, string subCommandName, int version)
        {
            Name = name;
            SubCommandId = subCommandId;
            SubCommandName = subCommandName;
            ServiceType = serviceType;
            ServiceInstantiation = serviceInstantiation;
            Version = version;
            AccessLevel = accessLevel;
            ApNodeId = apNodeId;
            InputData = inputData;
            OutputData = outputData;
        }

        /// <summary>Gets the Name. Name of the service instantiation.</summary>
        [Newtonsoft.Json.JsonProperty("Name", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public string Name { get; }

        /// <summary>Gets the SubCommandId. Defined in FGD10. Values range from 0 to 65,535.</summary>
        [Newtonsoft.Json.JsonProperty("SubCommandId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.Range(0, 65535)]
        public ushort SubCommandId { get; }

        /// <summary>Gets the SubCommandName.</summary>
        [Newtonsoft.Json.JsonProperty("SubCommandName", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string SubCommandName {get;  } 

        /// <summary>Gets the ServiceType. Defined in FGD10. Values range from 0 to 65,535.</summary>
        [Newtonsoft.Json.JsonProperty("ServiceType", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.Range(0, 65535)]
        public ushort ServiceType { get;  }

        /// <summary>Gets the ServiceInstantiation.</summary>
        [Newtonsoft.Json.JsonProperty("ServiceInstantiation", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public ServiceInstantiation ServiceInstantiation {  get;  }

        [Newtonsoft.Json.JsonProperty("Version", Required = Newtonsoft.Json.Required.Always)]
        public int Version {  get;  }

        /// <summary>Gets the AccessLevel. Defined in FGD10 (Part-2 profile: GDD specification). Values range from 1 to 3.</summary>
        [Newtonsoft.Json.JsonProperty("AccessLevel", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Range(1, 3)]
        public AccessLevel AccessLevel {  get;  }

        /// <summary>Gets the ApNodeId.</summary>
        [Newtonsoft.Json.JsonProperty("ApNodeId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int ApNodeId {  get;  }

        /// <summary>Gets the InputData. Component reaction: AP node read, client write.</summary>
        [Newtonsoft.Json.JsonProperty("InputData", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public System.Collections.ObjectModel.ObservableCollection<MethodParameter> InputData {  get;  }

        /// <summary>Gets the OutputData. Description of operation called on service instantiation: AP node write, client read.</summary>
        [Newtonsoft.Json.JsonProperty("OutputData", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public System.Collections.ObjectModel.ObservableCollection<MethodParameter> OutputData {  get;  }

        public string ToJson()
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings() { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }

        public static ServiceDescription FromJson(string data)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<ServiceDescription>(data, new Newtonsoft.Json.JsonSerializerSettings() { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }
    }

}
