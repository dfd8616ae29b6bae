namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Forms.ImportExportWizard
{
    /// <summary>
    /// Describes an object that provides the translations for a wizard form.
    /// </summary>
    public interface IWizardTranslation
    {
        /// <summary>
        /// Gets the dialog title for the wizard.
        /// </summary>
        string WizardTitle { get; }

        /// <summary>
        /// Gets the dialog page title for the select folder page.
        /// </summary>
        string SelectFolderTitle { get; }

        /// <summary>
        /// Gets the dialog page description for the select folder page.
        /// </summary>
        string SelectFolderDescription { get; }

        /// <summary>
        /// Gets the dialog page title for the select elements page.
        /// </summary>
        string SelectElementsTitle { get; }

        /// <summary>
        /// Gets the dialog page description for the select elements page.
        /// </summary>
        string SelectElementsDescription { get; }

        /// <summary>
        /// Gets the dialog page title for the confirm overwrite page.
        /// </summary>
        string ConfirmOverwriteTitle { get; }

        /// <summary>
        /// Gets the dialog page description for the confirm overwrite page.
        /// </summary>
        string ConfirmOverwriteDescription { get; }

        /// <summary>
        /// Gets the dialog page title for the finished page.
        /// </summary>
        string FinishedTitle { get; }
        
        /// <summary>
        /// Gets the dialog page description for the finished page.
        /// </summary>
        string FinishedDescription { get; }

        /// <summary>
        /// Gets the dialog page title for the error page.
        /// </summary>
        string ErrorTitle { get; }

        /// <summary>
        /// Gets the dialog page description for the error page.
        /// </summary>
        string ErrorDescription { get; }
    }
}
