namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V16
{
    using System;

    using Newtonsoft.Json;


    using System.ComponentModel.DataAnnotations;




    using System.CodeDom.Compiler;



    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]

    public class Synchronisation

    {

        [Newtonsoft.Json.JsonConstructor]

        public Synchronisation(int inputProcessingTime, ushort moduleLatency, int outputProcessingTime)

        {

            InputProcessingTime = inputProcessingTime;

            OutputProcessingTime = outputProcessingTime;

            ModuleLatency = moduleLatency;

        }



        /// <summary>

        /// Gets the Input processing time (t_ipt)

        /// The maximum time the logic needs to process the inputs of the module

        /// pseudo datatype "MilliSecondInt8" unit "ms" validation "MinMaxValidation" "[0,127] ms"

        /// [default: ]

        /// </summary>

        [Newtonsoft.Json.JsonProperty("InputProcessingTime", Required = Newtonsoft.Json.Required.Always)]

        [Range(0, 2147483647)]

        public int InputProcessingTime { get; }



        /// <summary>

        /// Gets the Output processing time (t_opt)

        /// The maximum time the logic needs to process the output values and provide them on the process data outputs.

        /// pseudo datatype "MilliSecondInt8" unit "ms" validation "MinMaxValidation" "[0,127] ms"

        /// [default: ]

        /// </summary>

        [Newtonsoft.Json.JsonProperty("OutputProcessingTime", Required = Newtonsoft.Json.Required.Always)]

        [Range(0, 2147483647)]

        public int OutputProcessingTime { get; }



        /// <summary>

        /// Gets the Module latency (TV)

        /// Module Latency characteristic of the module, used for synchronisation calculation

        /// pseudo datatype "MicroSecondUInt16" unit "µs" validation "MinMaxValidation" "[0,65535] µs"

        /// [default: ]

        /// </summary>

        [Newtonsoft.Json.JsonProperty("ModuleLatency", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]

        [Range(0, 65535)]

        public ushort ModuleLatency { get; }

        public string ToJson()

        {

            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });

        }



        public static Synchronisation FromJson(string data)

        {

            return Newtonsoft.Json.JsonConvert.DeserializeObject<Synchronisation>(data, new Newtonsoft.Json.JsonSerializerSettings { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });

        }

    }

}
