namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Forms.ImportExportWizard
{
    /// <summary>
    /// Enumeration that defines the type of the import / export wizards.
    /// </summary>
    public enum WizardType
    {
        /// <summary>
        /// The values are fixed explicitly, so keep them unchanged if they are stored or compared
        /// as numbers.
        /// </summary>
        ImportPrograms = 0,
        ExportProgram = 1,
        ImportProjects = 2,
        ExportProject = 3,
    }
}
