namespace Zallevia.Commissioning.DataModel.Modules.UI.WPF.DedicatedParameterListCopyPaste.Enumerations
{
    // The dedicated list copy/paste manager applies the checked entries on Apply; the plug-in compare dialog finishes with
    // Accept or Cancel and starts from Cancelled.

    /// <summary>
    /// How the import or paste compare dialog was closed.
    /// </summary>
    public enum ImportOrPasteParametersCompareResultValue
    {
        /// <summary>The dialog was cancelled; nothing is applied.</summary>
        Cancel,

        /// <summary>The checked entries are applied.</summary>
        Apply,

        Cancelled = Cancel,

        Accept = Apply,
    }
}
