using System;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Attributes
{
    /// <summary>
    /// Indicates that the attributed class has manually added address strings to the essential of the page.
    /// To prevent that the essential will be created twice, the class must inherit from <see cref="PlugInEssentialsViewModelForDataModel"/>.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class ManuallyAddedAddressStringsToEssentialForPageAttribute : Attribute
    {
        /// <summary>
        /// An empty list is allowed and yields an empty array, never null.
        /// </summary>
        public ManuallyAddedAddressStringsToEssentialForPageAttribute(params string[] addressStrings)
        {
            AddressStrings = addressStrings;
        }

        public string[] AddressStrings { get; }
    }
}
