/*
 * Reached from SelectFolderPage for program imports and expects an ImportProgramsConfiguration: it
 * lists the external projects, takes exactly one, loads its programs into the configuration and
 * moves on to SelectElementsPage. SelectedProject works as the "not yet chosen" marker. SetActive
 * reloads the list only while it is null, and Back resets it.
 */
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Classes;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Forms.ImportExportWizard.ConfigurationAdapters;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Managers;
using MessageBox = Zallevia.TORNETOR.PlugInBase.Drives.Dialog.MessageBox;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Forms.ImportExportWizard
{
  public class SelectProjectPage : BasePage
  {
    private ListBox listBoxProjects;
    private System.ComponentModel.IContainer components = null;

    public SelectProjectPage()
    {
      InitializeComponent();
    }

    private void SelectProjectPage_SetActive(object sender, CancelEventArgs e)
    {
      SetWizardButtons(WizardButtons.Back | WizardButtons.Next);
      Banner.TitleTranslationKey = TranslationAccess.GetTranslations(ServiceProvider).WizardSelectProjectsTitle.ID;
      Banner.SubtitleTranslationKey = TranslationAccess.GetTranslations(ServiceProvider).WizardImportProgramsSelectProjectText.ID;
      ImportProgramsConfiguration config = (ImportProgramsConfiguration) Configuration;
      // When the user returns from SelectElementsPage, SelectedProject is set and the list with
      // its selection is left as it is.
      if (config.SelectedProject == null)
      {
        listBoxProjects.BeginUpdate();
        listBoxProjects.Items.Clear();
        listBoxProjects.Items.AddRange(config.AvailableProjects);
        listBoxProjects.EndUpdate();
      }
    }

    private void SelectProjectPage_WizardNext(object sender, WizardPageEventArgs e)
    {
      // With no item selected the count is 0 and the error below is shown; the list box is left at
      // its default selection mode.
      if (listBoxProjects.SelectedItems.Count == 1)
      {
        ImportProgramsConfiguration config = (ImportProgramsConfiguration) Configuration;
        config.SelectedProject = (string) listBoxProjects.SelectedItems[0];
        // Programs are read from the chosen project's .tt file in the external directory, for
        // project A that is A.tt, the same path later used as the copy source.
        string projectFile = Path.Combine(Wizard.ExternalDirectory, config.SelectedProject + ".tt");
        string[] availablePrograms = ProjectManager.FindPrograms(projectFile);
        config.AvailablePrograms = availablePrograms;
        e.NewPage = "SelectElementsPage";
      }
      else
      {
        MessageBox.Show(this,
                        ServiceProvider,
                        TranslationAccess.GetTranslations(ServiceProvider).WizardImportProgramsNoProjectSelectedText.ID,
                        TranslationAccess.GetTranslations(ServiceProvider).WizardImportExportNothingSelectedTitle.ID,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
        e.Cancel = true;
      }
    }

    private void SelectProjectPage_WizardBack(object sender, WizardPageEventArgs e)
    {
      ImportProgramsConfiguration config = (ImportProgramsConfiguration) Configuration;
      // Clearing the choice makes SetActive reload the list, which SelectFolderPage refreshes from
      // the folder on its next Next.
      config.SelectedProject = null;
      e.NewPage = "SelectFolderPage";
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
      this.listBoxProjects = new System.Windows.Forms.ListBox();
      this.SuspendLayout();
      // 
      // Banner
      // 
      this.Banner.Name = "Banner";
      this.Banner.Size = new System.Drawing.Size(408, 64);
      // 
      // listBoxProjects
      // 
      this.listBoxProjects.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.listBoxProjects.Location = new System.Drawing.Point(16, 80);
      this.listBoxProjects.Name = "listBoxProjects";
      this.listBoxProjects.Size = new System.Drawing.Size(376, 160);
      this.listBoxProjects.TabIndex = 1;
      // 
      // SelectProjectPage
      // 
      this.Controls.Add(this.listBoxProjects);
      this.Name = "SelectProjectPage";
      this.Size = new System.Drawing.Size(408, 256);
      this.WizardNext += new Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard.WizardPageEventHandler(this.SelectProjectPage_WizardNext);
      this.WizardBack += new Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard.WizardPageEventHandler(this.SelectProjectPage_WizardBack);
      this.SetActive += new System.ComponentModel.CancelEventHandler(this.SelectProjectPage_SetActive);
      this.Controls.SetChildIndex(this.listBoxProjects, 0);
      this.Controls.SetChildIndex(this.Banner, 0);
      this.ResumeLayout(false);

    }
    #endregion
  }
}
