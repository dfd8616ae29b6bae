using Zallevia.TORNETOR.PlugInImplementation.CMXR.Forms.ImportExportWizard;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Core;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Forms.ImportExportWizard.ConfigurationAdapters
{
	/// <summary>
	/// Provides access to the configuration object for export project program's wizard.
	/// </summary>
	public class ExportProjectConfiguration : IWizardConfiguration
	{
        private string projectName;
        /// <summary>
        /// Project name
        /// </summary>
        public string ProjectName
        {
            get { return projectName; }
            set { projectName = value; }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="projectName">Project name</param>
        public ExportProjectConfiguration(string projectName)
        {
            this.projectName = projectName;
        }

		#region IWizardConfiguration members
		/// <see cref="IWizardConfiguration.WizardType"/>
		public WizardType WizardType
		{
			get { return WizardType.ExportProject; }
		}

		/// <see cref="IWizardConfiguration.Translations"/>
		public IWizardTranslation Translations
		{
			get { return new ExportProjectTranslations(); }
		}
		#endregion IWizardConfiguration members

		#region Class ExportProjectTranslations implements IWizardTranslation
		/// <summary>
		/// This class provides the configuration of translations for the export project wizard.
		/// </summary>
		private class ExportProjectTranslations : IWizardTranslation
		{
			#region IWizardTranslation members
			/// <see cref="IWizardTranslation.WizardTitle"/>
			public string WizardTitle
			{
				get { return "Wizard_ExportProject_Title"; }
			}

			/// <see cref="IWizardTranslation.SelectFolderTitle"/>
			public string SelectFolderTitle
			{
				get { return "Wizard_ImportExport_TargetDirectory_Title"; }
			}

			/// <see cref="IWizardTranslation.SelectFolderDescription"/>
			public string SelectFolderDescription
			{
				get { return "Wizard_TargetDirectory_Text"; }
			}

			/// <see cref="IWizardTranslation.SelectElementsTitle"/>
			public string SelectElementsTitle
			{
				get { return null; }
			}

			/// <see cref="IWizardTranslation.SelectElementsDescription"/>
			public string SelectElementsDescription
			{
				get { return null; }
			}

			/// <see cref="IWizardTranslation.ConfirmOverwriteTitle"/>
			public string ConfirmOverwriteTitle
			{
				get { return "Wizard_ImportExport_Conflict_Title"; }
			}

			/// <see cref="IWizardTranslation.ConfirmOverwriteDescription"/>
			public string ConfirmOverwriteDescription
			{
				get { return "Wizard_Conflict_ProjectExport_Text"; }
			}

			/// <see cref="IWizardTranslation.FinishedTitle"/>
			public string FinishedTitle
			{
				get { return "Wizard_ImportExport_ExportFinished_Title"; }
			}

			/// <see cref="IWizardTranslation.FinishedDescription"/>
			public string FinishedDescription
			{
				get { return "Wizard_ExportProjectFinished_Text"; }
			}

			/// <see cref="IWizardTranslation.ErrorTitle"/>
			public string ErrorTitle
			{
				get { return "Wizard_ImportExport_ExportFailed_Title"; }
			}

			/// <see cref="IWizardTranslation.ErrorDescription"/>
			public string ErrorDescription
			{
				get { return "Wizard_ExportProjectFailed_Text"; }
			}
			#endregion IWizardTranslation members
		}
		#endregion Class ExportProjectTranslations implements IWizardTranslation
	}
}
