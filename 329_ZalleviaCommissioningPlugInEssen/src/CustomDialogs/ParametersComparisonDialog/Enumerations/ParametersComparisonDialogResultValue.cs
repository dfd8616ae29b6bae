namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.CustomDialogs.ParametersComparisonDialog.Enumerations
{
    // The parameters comparison dialog view model finishes with one of these; the dialog manager starts from Abort.

    /// <summary>
    /// How the parameters comparison dialog was closed.
    /// </summary>
    public enum ParametersComparisonDialogResultValue
    {
        /// <summary>Nothing is transferred.</summary>
        Abort,

        /// <summary>The device values are read.</summary>
        Read,

        /// <summary>The values are written to the device.</summary>
        Write
    }
}
