/*
 * A marker that can be put only on classes and carries nothing beyond its presence.
 */
using System;

namespace Zallevia.Tool.Drives.UIBase.Attributes
{
    [AttributeUsage(AttributeTargets.Class)]
    public class ConfigurationNotMandatoryAttribute : Attribute
    {
        public ConfigurationNotMandatoryAttribute()
        {
        }
    }
}
