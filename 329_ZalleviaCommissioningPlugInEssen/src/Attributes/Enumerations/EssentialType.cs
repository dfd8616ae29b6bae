namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Attributes.Enumerations
{
    // The essentials check reads Single, Group and All from RepresentsParameterAttribute.

    /// <summary>
    /// How a parameter a property represents counts for the essentials check of its view model.
    /// </summary>
    public enum EssentialType
    {
        /// <summary>
        /// Not checked.
        /// </summary>
        None = 0,

        /// <summary>
        /// Checked on its own; its result is reported per property.
        /// </summary>
        Single = 1,

        /// <summary>
        /// Checked with the other properties of the same group.
        /// </summary>
        Group = 2,

        /// <summary>
        /// Must be available for the whole view model to be available.
        /// </summary>
        All = 3,

        // The kinds the IO-Link pages (044) give their parameters; only Single, Group and All decide what a page
        // needs before it is shown.

        /// <summary>
        /// A parameter the device identifies itself with.
        /// </summary>
        Essential,

        /// <summary>
        /// A parameter that is not part of the device's description.
        /// </summary>
        External
    }
}
