/*
 * Marker attribute for classes; it takes no arguments and carries no data.
 */
using System;

namespace Zallevia.Plugin.Contract.Annotations
{
    using System.Runtime.CompilerServices;

    [AttributeUsage(AttributeTargets.Class)]
    public class SpecificPluginManifestAttribute : Attribute
    {
        public SpecificPluginManifestAttribute()
        {}
    }
}
