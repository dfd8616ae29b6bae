using System;
using System.Reflection;

namespace Zallevia.ProjectModel.Core.ProjectModelBase
{
    /// <summary>
    /// It provides mapping property values.
    /// </summary>
    internal static class PropertyMapper
    {
        /// <summary>
        /// Maps all values from one to another object of the same type.
        /// </summary>
        /// <typeparam name="T">The generic type.</typeparam>
        /// <param name="from">The instance where all data will be taken from.</param>
        /// <param name="to">The instance where all data will be copied in.</param>
        public static void Map<T>(T from, T to)
        {
            // Both objects must be non-null; properties are read from the first and written to the
            // second.
            if (@from == null)
            {
                throw new ArgumentNullException(nameof(@from));
            }

            if (to == null)
            {
                throw new ArgumentNullException(nameof(to));
            }

            var currentTypeInfo = typeof(T);

            // Walks the type and each base type up to object, because DeclaredProperties returns
            // only the properties declared on that one level.
            while (currentTypeInfo != typeof(object))
            {
                foreach (var propertyInfo in currentTypeInfo.GetTypeInfo().DeclaredProperties)
                {
                    // Properties without a setter are skipped, including get-only ones; private
                    // setters are still used.
                    if (propertyInfo.SetMethod != null)
                    {
                        // Values are copied by reference, so reference-type properties end up
                        // shared between both objects.
                        propertyInfo.SetValue(to, propertyInfo.GetValue(from));
                    }
                }

                currentTypeInfo = currentTypeInfo.GetTypeInfo().BaseType;
            }
        }
    }
}
