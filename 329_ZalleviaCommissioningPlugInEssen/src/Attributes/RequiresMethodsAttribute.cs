using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Attributes.Enumerations;
using System;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Attributes
{
    /// <summary>
    /// Indicates that the attributed property requires that all methods on class defined as these are available.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class RequiresMethodsAttribute : Attribute
    {
        /// <summary>
        /// The values are kept as given; with no values the array is empty.
        /// </summary>
        public RequiresMethodsAttribute(RequiresMethodsAttributeType type, params string[] values)
        {
            Type = type;
            Values = values;
        }

        public RequiresMethodsAttributeType Type { get; }

        public string[] Values { get; }
    }
}
