namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V16
{
    using Newtonsoft.Json;


    using System.ComponentModel.DataAnnotations;




    using System.CodeDom.Compiler;



    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]

    public class ULoadOscilloscopeGraph

    {

        [Newtonsoft.Json.JsonConstructor]

        public ULoadOscilloscopeGraph(int killswitchDebounce, int killswitchLevel, double scalingFactor, int undervoltageDebounce, int undervoltageLevel)

        {

            UndervoltageLevel = undervoltageLevel;

            KillswitchLevel = killswitchLevel;

            ScalingFactor = scalingFactor;

            UndervoltageDebounce = undervoltageDebounce;

            KillswitchDebounce = killswitchDebounce;

        }



        /// <summary>

        /// Gets the Undervoltage level

        /// </summary>

        [Newtonsoft.Json.JsonProperty("UndervoltageLevel", Required = Newtonsoft.Json.Required.Always)]

        public int UndervoltageLevel { get; }



        /// <summary>

        /// Gets the Killswitch level

        /// </summary>

        [Newtonsoft.Json.JsonProperty("KillswitchLevel", Required = Newtonsoft.Json.Required.Always)]

        public int KillswitchLevel { get; }



        /// <summary>

        /// Gets the Scaling factor

        /// </summary>

        [Newtonsoft.Json.JsonProperty("ScalingFactor", Required = Newtonsoft.Json.Required.Always)]

        public double ScalingFactor { get; }



        /// <summary>

        /// Gets the Undervoltage debounce time

        /// </summary>

        [Newtonsoft.Json.JsonProperty("UndervoltageDebounce", Required = Newtonsoft.Json.Required.Always)]

        public int UndervoltageDebounce { get; }



        /// <summary>

        /// Gets the Killswitch debounce time

        /// </summary>

        [Newtonsoft.Json.JsonProperty("KillswitchDebounce", Required = Newtonsoft.Json.Required.Always)]

        public int KillswitchDebounce { get; }

        public string ToJson()

        {

            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });

        }



        public static ULoadOscilloscopeGraph FromJson(string data)

        {

            return Newtonsoft.Json.JsonConvert.DeserializeObject<ULoadOscilloscopeGraph>(data, new Newtonsoft.Json.JsonSerializerSettings { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });

        }

    }

}
