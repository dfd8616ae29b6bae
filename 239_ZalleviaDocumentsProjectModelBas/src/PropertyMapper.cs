/*
 * Copies each settable property from one object onto another by reflection.
 */
using System;
using System.Reflection;

namespace Zallevia.Documents.ProjectModelBase
{
    internal static class PropertyMapper
    {
        public static void Map<T>(T from, T to)
        {
            if (from == null) throw new ArgumentNullException( nameof( from ) );
            if (to == null) throw new ArgumentNullException( nameof( to ) );
            // Walks the declared properties from T, not the runtime type, up to object, so
            // properties that exist only on a more derived runtime type are skipped.
            for (var t = typeof(T); t != typeof(object); t = t.GetTypeInfo().BaseType)
                foreach (var p in t.GetTypeInfo().DeclaredProperties)
                    if (p.SetMethod != null)
                        p.SetValue( to, p.GetValue( from ) );
        }
    }
}
