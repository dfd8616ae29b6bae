namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Forms.ImportExportWizard
{
	#region enum WizardType defines the order of the ImportExport wizard dialogs
	/// <summary>
	/// Defines the order of the import / export wizard dialogs.
	/// </summary>
	public enum WizardType
	{
		ImportPrograms,
		ExportProgram,
		ImportProjects,
		ExportProject
	}
	#endregion enum WizardType

	/// <summary>
	/// Provides configuration for ImportExport wizard.
	/// </summary>
	public interface IWizardConfiguration
	{
		/// <summary>
		/// Defines the order of the import / export wizard dialogs.
		/// </summary>
		WizardType WizardType { get; }

		/// <summary>
		/// Provides translations for dialogues in ImportExport wizard.
		/// </summary>
		IWizardTranslation Translations { get; }
	}
}
