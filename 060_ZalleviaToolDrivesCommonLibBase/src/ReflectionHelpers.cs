/*
 * Reads and writes a property by name through reflection, choosing among same-named declarations
 * on the runtime type's hierarchy. Both methods swallow every exception, so the getter returns
 * null and the setter false. A missing property or a null source then looks the same as a null
 * value or a refused write.
 */
using System;
using System.Reflection;
using System.Linq;

namespace Zallevia.Tool.Drives.CommonLibBase
{
    public static class ReflectionHelpers
    {
        public static object GetDerivedPropertyValue(object source, string name)
        {
            try
            {
                // When a derived class hides a property, the most derived declaration is used.
                var matches = source.GetType().GetRuntimeProperties().Where(x => x.Name.Equals(name)).ToList();
                var property = matches.FirstOrDefault(p => matches.All(o => o.DeclaringType.GetTypeInfo().IsAssignableFrom(p.DeclaringType.GetTypeInfo())));
                if (property != null)
                    return property.GetValue(source);
            }
            catch { }

            return null;
        }

        public static bool SetDerivedPropertyValue(object source, string name, object value)
        {
            try
            {
                var matches = source.GetType().GetRuntimeProperties().Where(x => x.Name.Equals(name)).ToList();
                // Same choice as in the getter; no match leaves property null, and the next line's
                // exception is turned into false.
                var property = matches.FirstOrDefault(p => matches.All(o => o.DeclaringType.GetTypeInfo().IsAssignableFrom(p.DeclaringType.GetTypeInfo())));

                var propertyType = property.PropertyType.GetTypeInfo();
                TypeInfo typeOfValue;

                // A null value is accepted for class-typed properties and refused otherwise,
                // including Nullable and interface types, since object is not assignable to them.
                if (value == null)
                {
                    if (propertyType.IsClass)
                        typeOfValue = propertyType;
                    else
                        typeOfValue = typeof(object).GetTypeInfo();
                }
                else
                    typeOfValue = value.GetType().GetTypeInfo();

                if (propertyType.IsAssignableFrom(typeOfValue))
                {
                    property.SetValue(source, value);
                    return true;
                }

                return false;
            }
            catch { return false; }
        }
    }
}
