using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace Zallevia.Documents.ProjectModelBase
{
    /// <summary>
    /// Leaves the "IsIntended" property out of the saved JSON; it can still be read.
    /// </summary>
    public class IgnorePropertiesResolver : DefaultContractResolver
    {
        protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization)
        {
            var property = base.CreateProperty(member, memberSerialization);
            if (property.PropertyName == "IsIntended")
            {
                property.ShouldSerialize = instance => false;
            }

            return property;
        }
    }
}
