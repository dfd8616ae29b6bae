using Zallevia.EngineeringData.Contract;
using Newtonsoft.Json;

namespace Zallevia.ToolSuite.Core.Json
{
    /// <summary>
    /// An implementation of a <see cref="JsonSerializerSettings"/> for <see cref="EngineeringComponent"/> objects.
    /// </summary>
    public class EngineeringDataSettings : JsonSerializerSettings
    {
        /// <summary>
        /// Gets the default instance of the <see cref="EngineeringDataSettings"/>.
        /// </summary>
        public static EngineeringDataSettings Default { get; } = new EngineeringDataSettings();

        /// <summary>
        /// Initializes a new instance of the EngineeringDataSettings class.
        /// </summary>
        public EngineeringDataSettings()
        {
            // The converters are given in this order; the component converter relies on the
            // serializer passed in to convert products and nested children.
            this.Converters = new JsonConverter[]
            {
                EngineeringComponentConverter.Default,
                EngineeringProductConverter.Default,
                EngineeringProductPartConverter.Default
            };

            // Null and default values are left out, which the component converter copes with
            // because missing properties fall back to the same defaults.
            this.NullValueHandling = NullValueHandling.Ignore;
            this.DefaultValueHandling = DefaultValueHandling.Ignore;
        }
    }
}
