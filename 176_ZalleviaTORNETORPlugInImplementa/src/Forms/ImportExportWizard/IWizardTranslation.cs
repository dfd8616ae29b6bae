namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Forms.ImportExportWizard
{
	/// <summary>
	/// Provides translations for dialogues in ImportExport wizards.
	/// </summary>
	public interface IWizardTranslation
	{
		/// <summary>
		/// Provides the title for the import and export wizards.
		/// </summary>
		string WizardTitle { get; }

		/// <summary>
		/// Provides the title for the folder selection dialog.
		/// </summary>
		string SelectFolderTitle { get; }

		/// <summary>
		/// Provides the description text for the folder selection dialog.
		/// </summary>
		string SelectFolderDescription { get; }
		
		/// <summary>
		/// Provides the title for the program selection dialog.
		/// </summary>
		string SelectElementsTitle { get; }

		/// <summary>
		/// Provides the description text for the program selection dialog.
		/// </summary>
		string SelectElementsDescription { get; }

		/// <summary>
		/// Provides the title for the overwrite confirmation dialog.
		/// </summary>
		string ConfirmOverwriteTitle { get; }

		/// <summary>
		/// Provides the description text for the overwrite confirmation dialog.
		/// </summary>
		string ConfirmOverwriteDescription { get; }

		/// <summary>
		/// Provides the title for the finished dialog.
		/// </summary>
		string FinishedTitle { get; }

		/// <summary>
		/// Provides the description text for the finished dialog.
		/// </summary>
		string FinishedDescription { get; }

		/// <summary>
		/// Provides the title for the error dialog.
		/// </summary>
		string ErrorTitle { get; }

		/// <summary>
		/// Provides the description text for the error dialog.
		/// </summary>
		string ErrorDescription { get; }
	}
}
