using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace Zallevia.ComponentData.Json
{
    /// <summary>
    /// JSON settings of the component data (catalogs, projects). Parameters are typed
    /// (ParameterData&lt;T&gt; in lists of ParameterData), so the concrete type is written where it differs
    /// from the declared one; connections point at the connector objects of their components, so
    /// objects are written once and referenced after that. Connectors fix name, role and connection
    /// type through their constructor, so they are read through their non-public default
    /// constructor and private setters.
    /// </summary>
    public class ComponentDataJsonSettings : JsonSerializerSettings
    {
        /// <summary>
        /// Shared instance for callers that change nothing.
        /// </summary>
        public static ComponentDataJsonSettings Default { get; } = new ComponentDataJsonSettings();

        public ComponentDataJsonSettings()
        {
            TypeNameHandling = TypeNameHandling.Auto;
            PreserveReferencesHandling = PreserveReferencesHandling.Objects;
            ConstructorHandling = ConstructorHandling.AllowNonPublicDefaultConstructor;
            ContractResolver = PrivateSetterContractResolver.Instance;
        }

        /// <summary>
        /// Writes properties that have a private setter as well.
        /// </summary>
        private sealed class PrivateSetterContractResolver : DefaultContractResolver
        {
            public static readonly PrivateSetterContractResolver Instance = new PrivateSetterContractResolver();

            protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization)
            {
                var property = base.CreateProperty(member, memberSerialization);
                if (!property.Writable && member is PropertyInfo info && info.GetSetMethod(true) != null)
                {
                    property.Writable = true;
                }

                return property;
            }
        }
    }
}
