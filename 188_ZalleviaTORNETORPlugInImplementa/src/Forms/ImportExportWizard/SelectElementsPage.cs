/*
 * Lets the user tick projects or programs found in the external directory and then imports them,
 * or sends the names that already exist locally to an overwrite confirmation. SetActive fills the
 * checkbox tree from the configuration's available list only while SelectedElements is null, and
 * WizardBack sets it back to null so the next visit rebuilds the tree. WizardNext gathers the
 * checked node texts into SelectedElements and tests each one against the local directory. It then
 * moves to FinishedPage or ErrorPage after a direct copy, or to ConfirmOverwritePage when any name
 * collides. Wizard types other than the two imports pass through every switch without action.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Classes;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Forms.ImportExportWizard.ConfigurationAdapters;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Managers;
using MessageBox = Zallevia.TORNETOR.PlugInBase.Drives.Dialog.MessageBox;
namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Forms.ImportExportWizard
{
  public class SelectElementsPage : BasePage
  {
    /// <summary>
    /// Flat list of check boxes: each root node's Text is a project or program name, and that text
    /// is exactly what ends up in SelectedElements.
    /// </summary>
    private TreeView treeViewElements;
    private System.ComponentModel.IContainer components = null;

    public SelectElementsPage()
    {
      InitializeComponent();
    }

    private void SelectElementsPage_SetActive(object sender, CancelEventArgs e)
    {
      SetWizardButtons(WizardButtons.Back | WizardButtons.Next);
      // The title and subtitle keys come from the configuration rather than fixed translations, so
      // the same page shows project or program wording.
      Banner.TitleTranslationKey = Configuration.Translations.SelectElementsTitle;
      Banner.SubtitleTranslationKey = Configuration.Translations.SelectElementsDescription;
      switch (Configuration.WizardType)
      {
        case WizardType.ImportProjects:
          ImportProjectsConfiguration config = (ImportProjectsConfiguration) Configuration;
          // A non-null SelectedElements means Next already succeeded and the user came back from a
          // later page; refilling here would clear the ticks they made.
          if (config.SelectedElements == null)
          {
            FillProjectTree();
          }
          break;
        case WizardType.ImportPrograms:
          ImportProgramsConfiguration config1 = (ImportProgramsConfiguration) Configuration;
          if (config1.SelectedElements == null)
          {
            FillProgramTree();
          }
          break;
      }
    }

    private void SelectElementsPage_WizardNext(object sender, WizardPageEventArgs e)
    {
      switch (Configuration.WizardType)
      {
        case WizardType.ImportProjects:
          ImportProjectsConfiguration config = (ImportProjectsConfiguration) Configuration;
          // Capacity is the node count, the most names that can be checked; only root nodes are
          // read, which matches how FillProjectTree adds them.
          ArrayList list = new ArrayList(treeViewElements.Nodes.Count);
          foreach (TreeNode node in treeViewElements.Nodes)
          {
            if (node.Checked)
            {
              list.Add(node.Text);
            }
          }
          // With nothing ticked the page shows an error and Cancel keeps it open, leaving
          // SelectedElements unchanged.
          if (list.Count == 0)
          {
            MessageBox.Show(this,
                            ServiceProvider,
                            TranslationAccess.GetTranslations(ServiceProvider).WizardImportExportProjectsNothingSelectedText.ID,
                            TranslationAccess.GetTranslations(ServiceProvider).WizardImportExportNothingSelectedTitle.ID,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
            e.Cancel = true;
            return;
          }
          // The full selection is stored before the collision test so that the confirmation step
          // and later pages see every chosen project, not only the colliding ones.
          config.SelectedElements = (string[]) list.ToArray(typeof (string));
          ArrayList collisions = new ArrayList(config.SelectedElements.Length);
          foreach (string project in config.SelectedElements)
          {
            // Example: ticking A and B when only B exists locally gives Collisions = {B}, nothing
            // is copied here, and the whole selection waits for confirmation.
            if (ProjectManager.IsProjectExisting(Wizard.LocalDirectory, project))
            {
              collisions.Add(project);
            }
          }
          if (collisions.Count == 0)
          {
            // Copies every selected project from the external to the local directory; a false
            // result routes to ErrorPage instead of FinishedPage.
            bool result = ProjectManager.CopyProjects(config.SelectedElements, Wizard.ExternalDirectory, Wizard.LocalDirectory, false);
            if (result)
              e.NewPage = "FinishedPage";
            else
              e.NewPage = "ErrorPage";
          }
          else
          {
            config.Collisions = (string[]) collisions.ToArray(typeof (string));
            e.NewPage = "ConfirmOverwritePage";
          }
          break;
        case WizardType.ImportPrograms:
          ImportProgramsConfiguration importConfig = (ImportProgramsConfiguration) Configuration;
          ArrayList list2 = new ArrayList(treeViewElements.Nodes.Count);
          foreach (TreeNode node2 in treeViewElements.Nodes)
          {
            if (node2.Checked)
            {
              list2.Add(node2.Text);
            }
          }
          if (list2.Count == 0)
          {
            MessageBox.Show(this,
                            ServiceProvider,
                            TranslationAccess.GetTranslations(ServiceProvider).WizardImportExportProgramsNothingSelectedText.ID,
                            TranslationAccess.GetTranslations(ServiceProvider).WizardImportExportNothingSelectedTitle.ID,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
            e.Cancel = true;
            return;
          }
          importConfig.SelectedElements = (string[]) list2.ToArray(typeof(string));
          ArrayList collisions2 = new ArrayList(importConfig.SelectedElements.Length);
          foreach (string program in importConfig.SelectedElements)
          {
            // The path is the same on every pass: each program is looked up inside the current
            // project's .tt file in the local directory.
            string localProgramFile = Path.Combine(Wizard.LocalDirectory, importConfig.CurrentTORNETORProject + ".tt");
            if (ProjectManager.IsProgramExisting(localProgramFile, program))
            {
              collisions2.Add(program);
            }
          }
          if (collisions2.Count == 0)
          {
            // Programs move from the project picked on SelectProjectPage in the external directory
            // into the current local project file.
            string sourceProjectFile = Path.Combine(Wizard.ExternalDirectory, importConfig.SelectedProject + ".tt");
            string localProjectFile = Path.Combine(Wizard.LocalDirectory, importConfig.CurrentTORNETORProject + ".tt");
            bool result = ProjectManager.CopyPrograms(importConfig.SelectedElements, sourceProjectFile, localProjectFile);
            if (result)
              e.NewPage = "FinishedPage";
            else
              e.NewPage = "ErrorPage";
          }
          else
          {
            importConfig.Collisions = (string[]) collisions2.ToArray(typeof(string));
            e.NewPage = "ConfirmOverwritePage";
          }
          break;
      }
    }

    private void SelectElementsPage_WizardBack(object sender, WizardPageEventArgs e)
    {
      switch (Configuration.WizardType)
      {
        case WizardType.ImportProjects:
          ImportProjectsConfiguration config = (ImportProjectsConfiguration) Configuration;
          // Clearing the selection makes SetActive rebuild the tree on the next visit, so a
          // different folder or project shows its own list.
          config.SelectedElements = null;
          e.NewPage = "SelectFolderPage";
          break;
        case WizardType.ImportPrograms:
          ImportProgramsConfiguration config1 = (ImportProgramsConfiguration) Configuration;
          config1.SelectedElements = null;
          e.NewPage = "SelectProjectPage";
          break;
      }
    }

    /// <summary>
    /// Rebuilds the tree from AvailableProjects between BeginUpdate and EndUpdate, so the control
    /// repaints once instead of once per node; red marks projects already present locally that
    /// would lead to the overwrite confirmation.
    /// </summary>
    private void FillProjectTree()
    {
      ImportProjectsConfiguration config = (ImportProjectsConfiguration) Configuration;
      treeViewElements.BeginUpdate();
      treeViewElements.Nodes.Clear();
      foreach (string availableProject in config.AvailableProjects)
      {
        TreeNode node = treeViewElements.Nodes.Add(availableProject);
        if (ProjectManager.IsProjectExisting(Wizard.LocalDirectory, availableProject))
        {
          node.ForeColor = Color.Red;
        }
      }
      treeViewElements.EndUpdate();
    }

    /// <summary>
    /// Does the same for AvailablePrograms, colouring red each program already present in the
    /// current local project's .tt file.
    /// </summary>
    private void FillProgramTree()
    {
      ImportProgramsConfiguration config = (ImportProgramsConfiguration) Configuration;
      treeViewElements.BeginUpdate();
      treeViewElements.Nodes.Clear();
      foreach (string availableProgram in config.AvailablePrograms)
      {
        TreeNode node = treeViewElements.Nodes.Add(availableProgram);
        string fileName = Path.Combine(Wizard.LocalDirectory, config.CurrentTORNETORProject + ".tt");
        if (ProjectManager.IsProgramExisting(fileName, availableProgram))
        {
          node.ForeColor = Color.Red;
        }
      }
      treeViewElements.EndUpdate();
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // Only managed components are released, and only when disposing is true; the base class
      // handles the rest.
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
      this.treeViewElements = new System.Windows.Forms.TreeView();
      this.SuspendLayout();
      // 
      // Banner
      // 
      this.Banner.Name = "Banner";
      // 
      // treeViewElements
      // 
      this.treeViewElements.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
      this.treeViewElements.CheckBoxes = true;
      this.treeViewElements.ImageIndex = -1;
      this.treeViewElements.Location = new System.Drawing.Point(16, 80);
      this.treeViewElements.Name = "treeViewElements";
      this.treeViewElements.SelectedImageIndex = -1;
      this.treeViewElements.ShowLines = false;
      this.treeViewElements.ShowPlusMinus = false;
      this.treeViewElements.ShowRootLines = false;
      this.treeViewElements.Size = new System.Drawing.Size(400, 168);
      this.treeViewElements.TabIndex = 2;
      // 
      // SelectElementsPage
      // 
      this.Controls.Add(this.treeViewElements);
      this.Name = "SelectElementsPage";
      this.Size = new System.Drawing.Size(432, 264);
      this.WizardNext += new Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard.WizardPageEventHandler(this.SelectElementsPage_WizardNext);
      this.WizardBack += new Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard.WizardPageEventHandler(this.SelectElementsPage_WizardBack);
      this.SetActive += new System.ComponentModel.CancelEventHandler(this.SelectElementsPage_SetActive);
      this.Controls.SetChildIndex(this.Banner, 0);
      this.Controls.SetChildIndex(this.treeViewElements, 0);
      this.ResumeLayout(false);

    }
    #endregion
  }
}
