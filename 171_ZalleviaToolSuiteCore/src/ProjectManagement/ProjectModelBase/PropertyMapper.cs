/*
 * Copies property values between two objects of the same type by reflection.
 */
using System;
using System.Reflection;

namespace Zallevia.ToolSuite.Core.ProjectManagement.ProjectModelBase
{
    internal static class PropertyMapper
    {
        public static void Map<T>(T from, T to)
        {
            if (from == null)
                throw new ArgumentNullException("from");
            if (to == null)
                throw new ArgumentNullException("to");

            // Walks from T up to Object and copies each settable property declared at every level;
            // T is the static type, so properties found only on a more derived runtime type are
            // skipped.
            for (var intermediateType = typeof(T); intermediateType != typeof(Object);
                intermediateType = intermediateType.GetTypeInfo().BaseType)
            {
                foreach (var prop in intermediateType.GetTypeInfo().DeclaredProperties)
                {
                    // Values are assigned as read, so reference-typed properties end up shared
                    // between both objects.
                    if (prop.SetMethod != null)
                        prop.SetValue(to, prop.GetValue(from));
                }
            }
        }
    }
}
