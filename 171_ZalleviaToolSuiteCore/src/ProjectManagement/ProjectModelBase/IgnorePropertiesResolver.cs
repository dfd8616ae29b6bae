/*
 * Json.NET contract resolver that serializes every property as usual, except that one serialized
 * as "IsIntended" is never written.
 */
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace Zallevia.ToolSuite.Core.ProjectManagement.ProjectModelBase
{
    public class IgnorePropertiesResolver : DefaultContractResolver
    {
        protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization)
        {
            var property = base.CreateProperty(member, memberSerialization);

            // Compared against the serialized name with exact case.
            if (property.PropertyName == "IsIntended")
            {
                property.ShouldSerialize = instance => false;
            }

            return property;
        }
    }
}
