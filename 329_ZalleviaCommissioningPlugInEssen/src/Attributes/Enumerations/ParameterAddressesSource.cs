namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Attributes.Enumerations
{
    /// <summary>
    /// Where the parameter addresses of the attributes on a view model come from.
    /// </summary>
    public enum ParameterAddressesSource
    {
        /// <summary>
        /// The view model instance holds them.
        /// </summary>
        ViewModelInstance
    }
}
