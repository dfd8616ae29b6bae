/*
 * Holds the settings of the program import wizard: the project that was current when the wizard
 * opened, fixed at construction, plus the project the user selects and the programs offered for
 * import, both set later and null until then. It also names the wizard type and supplies the set
 * of text keys used for each wizard page.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Forms.ImportExportWizard.ConfigurationAdapters
{
	public class ImportProgramsConfiguration : ImportBaseConfiguration
	{
		#region Properties
		private string currentTORNETORProject = null;
		public string CurrentTORNETORProject
		{
			get
			{
				return currentTORNETORProject;
			}
		}
		/// <summary>
		/// Starts null, and nothing here checks it against the current project or the available
		/// programs.
		/// </summary>
		private string selectedProject = null;
		public string SelectedProject
		{
			get
			{
				return selectedProject;
			}
			set
			{
				selectedProject = value;
			}
		}
		private string[] availablePrograms = null;
		public string[] AvailablePrograms
		{
			get
			{
				return availablePrograms;
			}
			set
			{
				availablePrograms = value;
			}
		}
		#endregion
		#region Constructors
		public ImportProgramsConfiguration(string currentTORNETORProject)
		{
			this.currentTORNETORProject = currentTORNETORProject;
		}
		#endregion
		#region Wizard properties
		public override WizardType WizardType
		{
			get
			{
				return WizardType.ImportPrograms;
			}
		}
		public override IWizardTranslation Translations
		{
			get
			{
				// A new key set is created on every read, so callers must not rely on getting the
				// same instance twice.
				return new ImportProgramsTranslations();
			}
		}
		/// <summary>
		/// Every member returns a constant key string, not display text, and no translation happens
		/// in this class.
		/// </summary>
		private class ImportProgramsTranslations : IWizardTranslation
		{
			#region IWizardTranslation Members
			public string WizardTitle
			{
				get { return "Wizard_ImportPrograms_Title"; }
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
				get { return "Wizard_SelectPrograms_Title"; }
			}
			public string SelectElementsDescription
			{
				get { return "Wizard_SelectPrograms_Import_Text"; }
			}
			public string ConfirmOverwriteTitle
			{
				get { return "Wizard_ImportExport_Conflicts_Title"; }
			}
			public string ConfirmOverwriteDescription
			{
				get { return "Wizard_Conflict_ProgramImport_Text"; }
			}
			public string FinishedTitle
			{
				get { return "Wizard_ImportExport_ImportFinished_Title"; }
			}
			public string FinishedDescription
			{
				get { return "Wizard_ImportProgramsFinished_Text"; }
			}
			public string ErrorTitle
			{
				get { return "Wizard_ImportExport_ImportFailed_Title"; }
			}
			public string ErrorDescription
			{
				get { return "Wizard_ImportProgramsFailed_Text"; }
			}
			#endregion
		}
		#endregion
	}
}
