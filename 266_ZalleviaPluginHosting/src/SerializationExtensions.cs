using System;
using System.Linq;
using System.Runtime.Serialization;

namespace Zallevia.Plugin.Hosting
{
    internal static class SerializationExtensions
    {
        /// <summary>
        /// True for null only when false; ISerializable, MarshalByRefObject when allowed, or
        /// [Serializable] on the exact runtime type.
        /// </summary>
        internal static bool IsSerializable(this object target, bool includeMarshalByRef = true)
        {
            if (target == null)
            {
                return false;
            }

            if (target is ISerializable)
            {
                return true;
            }

            if (includeMarshalByRef && target is MarshalByRefObject)
            {
                return true;
            }

            // Only the concrete type's own attribute is checked, not whether its fields can be
            // serialized.
            var isSerializableAttributeSet = target.GetType().CustomAttributes.Any(attribute => attribute.AttributeType == typeof(SerializableAttribute));

            return isSerializableAttributeSet;
        }
    }
}
