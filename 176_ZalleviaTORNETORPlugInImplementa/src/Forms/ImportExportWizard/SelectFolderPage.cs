/*
 * Runs the wizard page where the user picks the external folder for importing or exporting
 * projects and programs. Each time the page is shown, it enables only the Next button, takes the
 * banner texts from the wizard configuration and fills the path box from the stored import/export
 * directory parameter. The browse button opens a folder dialog that starts at the current text. On
 * Next, the path must be an existing directory and is then saved. The page then branches on the
 * wizard type: imports collect the available projects and move to a selection page, while exports
 * either ask to confirm an overwrite or copy at once and move to the finished or error page.
 */
using System;
using System.IO;
using System.Windows.Forms;

using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Forms.DataBindings;
using Zallevia.TORNETOR.PlugInBase.Drives.CopyPaste;
using Zallevia.TORNETOR.PlugInBase.Drives.Dialog;
using Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.Managers;
using Zallevia.TORNETOR.PlugInBase.Drives.Tracing;

using Zallevia.TORNETOR.PlugInImplementation.CMXR.Forms.ImportExportWizard.ConfigurationAdapters;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Forms.ImportExportWizard
{
	/// <summary>
	/// Zusammnefassende Beschreibung für SelectFolderPage.
	/// </summary>
	public class SelectFolderPage : BasePage
	{
		private Zallevia.EditorSDK.Forms.TextBox textBoxPath;
		private Zallevia.EditorSDK.Forms.Button buttonSelectPath;

		private System.ComponentModel.Container components = null;

		public SelectFolderPage()
		{
			// Erforderlich für die Unterstützung des Windows Form-Designers
			InitializeComponent();
		}

		/// <summary>
		/// Die verwendeten Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		#region Vom Komponenten-Designer generierter Code

		private void InitializeComponent()
		{
			this.buttonSelectPath = new Zallevia.EditorSDK.Forms.Button();
			this.textBoxPath = new Zallevia.EditorSDK.Forms.TextBox();
			this.SuspendLayout();

			// Banner
			this.Banner.Name = "Banner";

			// buttonSelectPath
			this.buttonSelectPath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonSelectPath.Command = null;
			this.buttonSelectPath.Location = new System.Drawing.Point(344, 80);
			this.buttonSelectPath.MouseDownCommand = null;
			this.buttonSelectPath.MouseUpCommand = null;
			this.buttonSelectPath.Name = "buttonSelectPath";
			this.buttonSelectPath.TabIndex = 1;
			this.buttonSelectPath.Text = "Suchen..."; // Translator: Translation keys will be added in code 
			this.buttonSelectPath.Click += new System.EventHandler(this.buttonSelectPath_Click);

			// textBoxPath
			this.textBoxPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxPath.Location = new System.Drawing.Point(16, 80);
			this.textBoxPath.Name = "textBoxPath";
			this.textBoxPath.Size = new System.Drawing.Size(320, 20);
			this.textBoxPath.TabIndex = 2;
			this.textBoxPath.Text = "";
			this.textBoxPath.ValueVarLink = null;

			// SelectFolderPage
			this.Controls.Add(this.textBoxPath);
			this.Controls.Add(this.buttonSelectPath);
			this.Name = "SelectFolderPage";
			this.Size = new System.Drawing.Size(432, 248);
			this.WizardNext += new Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard.WizardPageEventHandler(this.SelectFolderPage_WizardNext);
			this.SetActive += new System.ComponentModel.CancelEventHandler(this.SelectFolderPage_SetActive);
			this.Controls.SetChildIndex(this.buttonSelectPath, 0);
			this.Controls.SetChildIndex(this.textBoxPath, 0);
			this.Controls.SetChildIndex(this.Banner, 0);
			this.ResumeLayout(false);
		}
		#endregion

		
		/// <summary>
		/// This runs on every activation, so the path box is reloaded from the stored parameter
		/// each time and any unsaved edit in it is replaced.
		/// </summary>
		private void SelectFolderPage_SetActive(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// activate wizard buttons
			base.SetWizardButtons(WizardButtons.Next);
			// set translation keys
			this.buttonSelectPath.TranslationKey                                  = "Wizard_ImportExport_Search";
			this.Banner.TitleTranslationKey                                       = this.Configuration.Translations.SelectFolderTitle;
			this.Banner.SubtitleTranslationKey                                    = this.Configuration.Translations.SelectFolderDescription;
			this.textBoxPath.Text = Constants.Params.Directories.ImportExport.GetValue(this.ServiceProvider);
		}

		private void buttonSelectPath_Click(object sender, System.EventArgs e)
		{
			FolderBrowserDialog dialog = new FolderBrowserDialog();
			dialog.ShowNewFolderButton = false;
			// The dialog opens at whatever is typed in the box, and the box changes only when the
			// user confirms with OK.
			dialog.SelectedPath = this.textBoxPath.Text;
			if(dialog.ShowDialog(this) == DialogResult.OK)
			{
				this.textBoxPath.Text = dialog.SelectedPath;
			}
			dialog.Dispose();
		}

		private void SelectFolderPage_WizardNext(object sender, Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard.WizardPageEventArgs e)
		{
			// An empty or non-existent path stops here; e.Cancel keeps the wizard on this page,
			// and the early return stops the invalid path from being saved as the parameter.
			if(! Directory.Exists(this.textBoxPath.Text))
			{
				Zallevia.TORNETOR.PlugInBase.Drives.Dialog.MessageBox.Show(
					this, this.ServiceProvider,
					"Wizard_ImportExport_InvalidDirectory_Text", "Wizard_ImportExport_InvalidDirectory_Title",
					MessageBoxButtons.OK, MessageBoxIcon.Error);
				e.Cancel = true;
				return;
			}

			// The directory parameter is written only after the existence check, so it only ever
			// holds a folder that existed at the time it was saved.
			Constants.Params.Directories.ImportExport.SetValue(this.ServiceProvider, this.textBoxPath.Text);

			// A wizard type without a case here leaves e.NewPage as it was.
			switch (this.Configuration.WizardType)
			{
				case WizardType.ImportProjects :
				{
					// Each cast relies on the configuration's runtime type matching its
					// WizardType; a mismatch throws InvalidCastException.
					ImportProjectsConfiguration config = (ImportProjectsConfiguration)this.Configuration;
					// Projects are searched in Wizard.ExternalDirectory, not in the text box value
					// itself.
					config.AvailableProjects = ProjectManager.FindProjects(this.Wizard.ExternalDirectory);
					e.NewPage = "SelectElementsPage";
					break;
				}
				case WizardType.ImportPrograms :
				{
					ImportProgramsConfiguration config = (ImportProgramsConfiguration)this.Configuration;
					config.AvailableProjects = ProjectManager.FindProjects(this.Wizard.ExternalDirectory);
					e.NewPage = "SelectProjectPage";
					break;
				}
				case WizardType.ExportProject :
				{
					ExportProjectConfiguration config = (ExportProjectConfiguration)this.Configuration;

					// The target is the project name plus ".tt" in the external folder, for
					// example "Cell1" gives "<external>\Cell1.tt", and its existence is tested as
					// a directory.
					string dstProjectFile = Path.Combine(this.Wizard.ExternalDirectory, config.ProjectName + ".tt");

					if(Directory.Exists(dstProjectFile))
					{
						e.NewPage = "ConfirmOverwritePage";
					} 
					else 
					{
						// perform export
						string[] list = new string[] { config.ProjectName };
						// Copies the single project from the local to the external directory; the
						// returned flag alone decides between FinishedPage and ErrorPage.
						bool result = ProjectManager.CopyProjects(
							list,
							this.Wizard.LocalDirectory,
							this.Wizard.ExternalDirectory,
							false);
						if(result) e.NewPage = "FinishedPage";
						else       e.NewPage = "ErrorPage";
					}
					break;
				}
				case WizardType.ExportProgram :
				{
					ExportProgramConfiguration config = (ExportProgramConfiguration)this.Configuration;

					string localProjectPath    = Path.Combine(this.Wizard.LocalDirectory,    config.ProjectName + ".tt");
					string externalProjectPath = Path.Combine(this.Wizard.ExternalDirectory, config.ProjectName + ".tt");
					string programName         = config.ProgramName;

					// The overwrite check for programs looks for the named program inside the
					// external project, not for the project itself.
					if(ProjectManager.IsProgramExisting(externalProjectPath, programName))
					{
						e.NewPage = "ConfirmOverwritePage";
					} 
					else 
					{
						// perform export
						string[] programs = new string[] { programName };
						bool result = ProjectManager.CopyPrograms(programs, localProjectPath, externalProjectPath);
						if(result) e.NewPage = "FinishedPage";
						else       e.NewPage = "ErrorPage";
					}
					break;
				}
			}
		}
	}
}
