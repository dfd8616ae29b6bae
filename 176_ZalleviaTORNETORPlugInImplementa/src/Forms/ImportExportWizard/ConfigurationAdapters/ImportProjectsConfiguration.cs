/*
 * Supplies the import-projects wizard with its wizard type and with translation keys for each
 * page's title and description. ImportExportWizard passes these keys to the translation table.
 * When the wizard type is ImportProjects, it also sends "ProjectsStatusChanged" after the dialog
 * closes.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Forms.ImportExportWizard.ConfigurationAdapters
{
	public class ImportProjectsConfiguration : ImportBaseConfiguration
	{
		public override WizardType WizardType
		{
			get { return WizardType.ImportProjects; }
		}

		public override IWizardTranslation Translations
		{
			// A new instance is returned on every access. Each of its properties returns a
			// constant key, not translated text.
			get { return new ImportProjectsTranslations(); }
		}

		private class ImportProjectsTranslations : IWizardTranslation
		{
			public string WizardTitle
			{
				get { return "Wizard_ImportProjects_Title"; }
			}

			public string SelectFolderTitle
			{
				get { return "Wizard_ImportExport_SourceDirectory_Title"; }
			}

			public string SelectFolderDescription
			{
				get { return "Wizard_SourceDirectory_Text"; }
			}

			public string SelectElementsTitle
			{
				get { return "Wizard_SelectProjects_Title"; }
			}

			public string SelectElementsDescription
			{
				get { return "Wizard_SelectProjects_Import_Text"; }
			}

			public string ConfirmOverwriteTitle
			{
				get { return "Wizard_ImportExport_Conflicts_Title"; }
			}

			public string ConfirmOverwriteDescription
			{
				get { return "Wizard_Conflict_ProjectImport_Text"; }
			}

			public string FinishedTitle
			{
				get { return "Wizard_ImportExport_ImportFinished_Title"; }
			}

			public string FinishedDescription
			{
				get { return "Wizard_ImportProjectsFinished_Text"; }
			}

			public string ErrorTitle
			{
				get { return "Wizard_ImportExport_ImportFailed_Title"; }
			}

			public string ErrorDescription
			{
				get { return "Wizard_ImportProjectsFailed_Text"; }
			}
		}
	}
}
