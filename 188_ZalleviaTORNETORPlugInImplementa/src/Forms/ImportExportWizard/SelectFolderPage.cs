/*
 * First step of the import/export wizard: takes an external folder, stores it as the ImportExport
 * directory variable, and then branches on the wizard type. Both imports load the project names
 * found there into the configuration and continue to SelectElementsPage or SelectProjectPage. Both
 * exports check whether the target already exists, then either ask for confirmation or copy
 * straight away and finish on FinishedPage or ErrorPage. Only Next is offered and no WizardBack
 * handler is attached, so no earlier page is reached from here.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Classes;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Forms.ImportExportWizard.ConfigurationAdapters;
using MessageBox = Zallevia.TORNETOR.PlugInBase.Drives.Dialog.MessageBox;
namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Forms.ImportExportWizard
{
  /// <summary>
  /// Selects the external folder for the Import/Export wizard.
  /// </summary>
  public class SelectFolderPage : BasePage
  {
    private Zallevia.EditorSDK.Forms.TextBox textBoxPath;
    private Zallevia.EditorSDK.Forms.Button buttonSelectPath;
    private System.ComponentModel.IContainer components = null;

    public SelectFolderPage()
    {
      InitializeComponent();
    }

    private void SelectFolderPage_SetActive(object sender, CancelEventArgs e)
    {
      SetWizardButtons(WizardButtons.Next);
      buttonSelectPath.TranslationKey = TranslationAccess.GetTranslations(ServiceProvider).WizardImportExportSearch.ID;
      Banner.TitleTranslationKey = Configuration.Translations.SelectFolderTitle;
      Banner.SubtitleTranslationKey = Configuration.Translations.SelectFolderDescription;
      // The box is preloaded on each activation with the same variable that Next writes, so the
      // last accepted folder reappears.
      textBoxPath.Text = VariableAccess.GetVariables(ServiceProvider).Directories.ImportExport.Value;
    }

    private void buttonSelectPath_Click(object sender, EventArgs e)
    {
      FolderBrowserDialog dp = new FolderBrowserDialog();
      dp.ShowNewFolderButton = false;
      // The browser opens at the current text; cancelling it leaves the box unchanged, and the
      // dialog is disposed whichever button closed it.
      dp.SelectedPath = textBoxPath.Text;
      if (dp.ShowDialog(this) == DialogResult.OK)
      {
        textBoxPath.Text = dp.SelectedPath;
      }
      dp.Dispose();
    }

    private void SelectFolderPage_WizardNext(object sender, WizardPageEventArgs e)
    {
      // An empty or missing path shows an error and cancels the move, and the stored variable
      // keeps its old value.
      if (!Directory.Exists(textBoxPath.Text))
      {
        MessageBox.Show(this,
                        ServiceProvider,
          TranslationAccess.GetTranslations(ServiceProvider).WizardImportExportInvalidDirectoryText.ID,
                        TranslationAccess.GetTranslations(ServiceProvider).WizardImportExportInvalidDirectoryTitle.ID,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
        e.Cancel = true;
        return;
      }
      // The folder is stored only after it passed the existence check.
      VariableAccess.GetVariables(ServiceProvider).Directories.ImportExport.Value = textBoxPath.Text;
      switch (Configuration.WizardType)
      {
        case WizardType.ImportProjects:
          ImportProjectsConfiguration importProjectConfig = (ImportProjectsConfiguration) Configuration;
          // Projects are searched again on every Next, so changing the folder refreshes the list
          // the later pages read.
          string[] availableProjects = Managers.ProjectManager.FindProjects(Wizard.ExternalDirectory);
          importProjectConfig.AvailableProjects = availableProjects;
          e.NewPage = "SelectElementsPage";
          break;
        case WizardType.ImportPrograms:
          ImportProgramsConfiguration importProgramConfig = (ImportProgramsConfiguration) Configuration;
          string[] availableProjects2 = Managers.ProjectManager.FindProjects(Wizard.ExternalDirectory);
          importProgramConfig.AvailableProjects = availableProjects2;
          e.NewPage = "SelectProjectPage";
          break;
        case WizardType.ExportProject:
          ExportProjectConfiguration exportProjectConfiguration = (ExportProjectConfiguration) Configuration;
          string externalProjectFile = Path.Combine(Wizard.ExternalDirectory, exportProjectConfiguration.ProjectName + ".tt");
          // The confirmation depends on a directory named ProjectName + ".tt" in the external
          // folder; for project P that is P.tt.
          bool overwrite = Directory.Exists(externalProjectFile);
          if (overwrite)
          {
            e.NewPage = "ConfirmOverwritePage";
          }
          else
          {
            // The same copy routine as project import with the direction reversed: a single
            // project goes from the local to the external directory.
            bool result = Managers.ProjectManager.CopyProjects(new string[] {exportProjectConfiguration.ProjectName}, Wizard.LocalDirectory, Wizard.ExternalDirectory, false);
            if (result)
              e.NewPage = "FinishedPage";
            else
              e.NewPage = "ErrorPage";
          }
          break;
        case WizardType.ExportProgram:
          ExportProgramConfiguration exportProgramConfiguration = (ExportProgramConfiguration) Configuration;
          string localProjectFile = Path.Combine(Wizard.LocalDirectory, exportProgramConfiguration.ProjectName + ".tt");
          externalProjectFile = Path.Combine(Wizard.ExternalDirectory, exportProgramConfiguration.ProjectName + ".tt");
          string programName = exportProgramConfiguration.ProgramName;
          // Asks for confirmation when the program already exists inside the external project file
          // of the same name.
          overwrite = Managers.ProjectManager.IsProgramExisting(externalProjectFile, programName);
          if (overwrite)
          {
            e.NewPage = "ConfirmOverwritePage";
          }
          else
          {
            // Only this one program is copied from the local project file into the external one.
            bool result = Managers.ProjectManager.CopyPrograms(new string[] { programName }, localProjectFile, externalProjectFile);
            if (result)
              e.NewPage = "FinishedPage";
            else
              e.NewPage = "ErrorPage";
          }
          break;
      }
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.buttonSelectPath = new Zallevia.EditorSDK.Forms.Button();
      this.textBoxPath = new Zallevia.EditorSDK.Forms.TextBox();
      this.SuspendLayout();
      // 
      // Banner
      // 
      this.Banner.Name = "Banner";
      // 
      // buttonSelectPath
      // 
      this.buttonSelectPath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.buttonSelectPath.Command = null;
      this.buttonSelectPath.Location = new System.Drawing.Point(344, 80);
      this.buttonSelectPath.MouseDownCommand = null;
      this.buttonSelectPath.MouseUpCommand = null;
      this.buttonSelectPath.Name = "buttonSelectPath";
      this.buttonSelectPath.TabIndex = 1;
      this.buttonSelectPath.Text = "Suchen...";
      this.buttonSelectPath.Click += new System.EventHandler(this.buttonSelectPath_Click);
      // 
      // textBoxPath
      // 
      this.textBoxPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.textBoxPath.Location = new System.Drawing.Point(16, 80);
      this.textBoxPath.Name = "textBoxPath";
      this.textBoxPath.Size = new System.Drawing.Size(320, 20);
      this.textBoxPath.TabIndex = 2;
      this.textBoxPath.Text = "";
      this.textBoxPath.ValueVarLink = null;
      // 
      // SelectFolderPage
      // 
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
  }
}
