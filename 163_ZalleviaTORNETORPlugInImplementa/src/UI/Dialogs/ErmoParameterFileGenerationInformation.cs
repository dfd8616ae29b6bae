namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Dialogs
{

    /// <summary>
    /// Carries the dialog settings to the host inside the CreateErmoParameterFiles command. The
    /// comment holds at most 128 characters, and ExportPath was an existing folder when the run
    /// started.
    /// </summary>
    public class ErmoParameterFileGenerationInformation
    {

        /// <summary>
        /// Gets or sets the parameter file creation dialog.
        /// </summary>
        public ErmoParameterFileCreationDialog Dialog { get; set; }

        /// <summary>Gets or sets export path.</summary>
        public string ExportPath { get; set; }

        /// <summary>Gets or sets comment for parameter file.</summary>
        public string Comment { get; set; }

        /// <summary>Gets or sets flag if only released configurations are to be exported.</summary>
        public bool OnlyReleased { get; set; }
    }
}
