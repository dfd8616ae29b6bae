using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System.Reflection;

namespace Zallevia.ProjectModel.Core.ProjectModelBase
{
    /// <summary>
    /// Helps to ignore some properties on serialization.
    /// </summary>
    public class IgnorePropertiesResolver : DefaultContractResolver
    {
        /// <summary>
        /// Prevent the 'IsIntended' to be serialized.
        /// </summary>
        /// <param name="member">The member.</param>
        /// <param name="memberSerialization">The member serialization.</param>
        /// <returns>The json property.</returns>
        protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization)
        {
            var jsonProperty = base.CreateProperty(member, memberSerialization);

            // The match is on the JSON property name, so a member renamed through a JsonProperty
            // attribute is matched by its new name, not its member name.
            if (jsonProperty.PropertyName == "IsIntended")
            {
                // The property stays in the contract, so it can still be read on deserialization;
                // only writing is suppressed.
                jsonProperty.ShouldSerialize = instance => { return false; };
            }

            return jsonProperty;
        }
    }
}
