/*
 * Json.NET serializer settings for product lists: object references are tracked, default and null
 * values are left out, and no type names are written.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace Zallevia.Firmware.Adapter.PCK
{
    internal class ProductListJsonSettings : JsonSerializerSettings
    {
        public static ProductListJsonSettings Default = new ProductListJsonSettings();

        public ProductListJsonSettings()
        {
            PreserveReferencesHandling = PreserveReferencesHandling.Objects;
            // A JSON property with no matching member makes deserialization throw instead of being
            // ignored.
            MissingMemberHandling = MissingMemberHandling.Error;
            DefaultValueHandling = DefaultValueHandling.Ignore;
            NullValueHandling = NullValueHandling.Ignore;
            TypeNameHandling = TypeNameHandling.None;
            ContractResolver = new DefaultContractResolver();
        }
    }
}
