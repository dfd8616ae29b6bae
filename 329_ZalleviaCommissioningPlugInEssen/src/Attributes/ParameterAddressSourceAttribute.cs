using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Attributes.Enumerations;
using System;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Attributes
{
    /// <summary>
    /// Indicates that the attributes <see cref="RepresentsParameterAttribute"/> addresses are based on the page or on the function.
    /// If not specified all <see cref="RepresentsParameterAttribute"/> are on page source.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class ParameterAddressSourceAttribute : Attribute
    {
        /// <summary>
        /// Without this attribute on a class, the addresses in its RepresentsParameterAttribute are
        /// read as page-based.
        /// </summary>
        public ParameterAddressSourceAttribute(ParameterAddressesSource source)
        {
            Source = source;
        }

        public ParameterAddressesSource Source { get; }
    }
}
