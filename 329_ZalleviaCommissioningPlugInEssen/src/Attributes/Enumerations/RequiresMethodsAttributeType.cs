namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Attributes.Enumerations
{
    // Used by RequiresMethodsAttribute and RepresentsParameterAttribute.

    /// <summary>
    /// How the addresses given to a parameter attribute are to be read.
    /// </summary>
    public enum RequiresMethodsAttributeType
    {
        /// <summary>
        /// The strings are parameter addresses.
        /// </summary>
        StringAddresses,

        /// <summary>
        /// The strings are addresses given directly.
        /// </summary>
        DirectAddresses,

        /// <summary>
        /// The strings name properties of the view model that hold the addresses.
        /// </summary>
        AddressProperties
    }
}
