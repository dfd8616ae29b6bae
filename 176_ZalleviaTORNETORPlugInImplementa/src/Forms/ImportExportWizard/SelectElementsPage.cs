/*
 * Wizard page that lists the projects or programs available for import as a checkbox tree and
 * turns the checked items into the import selection. SetActive fills the tree only when the shared
 * Configuration holds no selection; otherwise it leaves the tree as it is. WizardBack clears the
 * selection, so the tree is rebuilt on the next visit. WizardNext stores the checked names and
 * looks for each one locally. With no collisions it copies at once and goes to FinishedPage or
 * ErrorPage; otherwise it records the collisions and goes to ConfirmOverwritePage. The wizard type
 * decides which branch runs, and any other type does nothing here.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.Dialog;
using Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Forms.ImportExportWizard.ConfigurationAdapters;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Forms.ImportExportWizard
{
    /// <summary>
    /// Wizard page for selecting the projects or programs to import.
    /// </summary>
    public class SelectElementsPage : BasePage
    {
        /// <summary>
        /// Holds one top-level node per available name. Only top-level nodes are read, and each
        /// node's Text is the name passed on to the selection.
        /// </summary>
        private TreeView treeViewElements;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public SelectElementsPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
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

        private void SelectElementsPage_SetActive(object sender, CancelEventArgs e)
        {
            // Only Back and Next are enabled, because the copy is started from the Next handler
            // and not from a finish button.
            SetWizardButtons(Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard.WizardButtons.Back | WizardButtons.Next);			
            Banner.TitleTranslationKey = Configuration.Translations.SelectElementsTitle;
            Banner.SubtitleTranslationKey = Configuration.Translations.SelectElementsDescription;

            // A null SelectedElements means no selection is stored, either because WizardNext
            // never stored one or because WizardBack cleared it. Only then is the tree refilled.
            switch (Configuration.WizardType)
            {
                case WizardType.ImportProjects:
                    ImportProjectsConfiguration conf = (ImportProjectsConfiguration)Configuration;
                    if (conf.SelectedElements == null) FillProjectTree();
                    break;
                case WizardType.ImportPrograms:
                    ImportProgramsConfiguration conf2 = (ImportProgramsConfiguration)Configuration;
                    if (conf2.SelectedElements == null) FillProgramTree();
                    break;
            }
        }

        private void SelectElementsPage_WizardNext(object sender, Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard.WizardPageEventArgs e)
        {
            switch (Configuration.WizardType)
            {
                case WizardType.ImportProjects:
                    ImportProjectsConfiguration conf = (ImportProjectsConfiguration)Configuration;
                    // The capacity is the node count, which is the most items that can be checked.
                    ArrayList selectedElements = new ArrayList(treeViewElements.Nodes.Count);
                    foreach (TreeNode node in treeViewElements.Nodes)
                        if (node.Checked) selectedElements.Add(node.Text);

                    // if no element is selected, display a message and cancel
                    if (selectedElements.Count == 0)
                    {                        
                        // Cancelling keeps the wizard on this page until at least one item is
                        // checked.
                        Zallevia.TORNETOR.PlugInBase.Drives.Dialog.MessageBox.Show(this, this.ServiceProvider, "Wizard_ImportExportProjects_NothingSelected_Text",
                            "Wizard_ImportExport_NothingSelected_Title", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        e.Cancel = true;
                    }
                    else
                    {
                        // The selection is stored before the collision check, so the configuration
                        // holds it both when copying here and when moving to ConfirmOverwritePage.
                        conf.SelectedElements = (string[])selectedElements.ToArray(typeof(string));

                        ArrayList collisions = new ArrayList(conf.SelectedElements.Length);

                        // A name collides when IsProjectExisting finds it in the local directory.
                        // For example, checking A and B when only B exists locally gives
                        // Collisions = [B].
                        foreach (string sel in conf.SelectedElements)
                            if (ProjectManager.IsProjectExisting(Wizard.LocalDirectory, sel)) collisions.Add(sel);

                        // check collisions
                        if (collisions.Count == 0) 
                        {
                            // With no collisions the copy runs immediately, with false as the last
                            // argument. Its result picks FinishedPage or ErrorPage.
                            if (ProjectManager.CopyProjects(conf.SelectedElements, 
                                Wizard.ExternalDirectory, Wizard.LocalDirectory, false))
                                e.NewPage = "FinishedPage";
                            else
                                e.NewPage = "ErrorPage";
                        }                            
                        else
                        {
                            // Any collision skips copying here. Only the colliding names are
                            // recorded, for ConfirmOverwritePage to use.
                            conf.Collisions = (string[])collisions.ToArray(typeof(string));
                            e.NewPage = "ConfirmOverwritePage";
                        }
                    }
                    break;

                case WizardType.ImportPrograms:
                    ImportProgramsConfiguration conf2 = (ImportProgramsConfiguration)Configuration;
                    ArrayList selectedElements2 = new ArrayList(treeViewElements.Nodes.Count);
                    foreach (TreeNode node in treeViewElements.Nodes)
                        if (node.Checked) selectedElements2.Add(node.Text);

                    // if no element is selected, display a message and cancel
                    if (selectedElements2.Count == 0)
                    {                        
                        Zallevia.TORNETOR.PlugInBase.Drives.Dialog.MessageBox.Show(this, this.ServiceProvider, "Wizard_ImportExportPrograms_NothingSelected_Text",
                            "Wizard_ImportExport_NothingSelected_Title", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        e.Cancel = true;
                    }
                    else
                    {
                        conf2.SelectedElements = (string[]) selectedElements2.ToArray(typeof(string));

                        ArrayList collisions = new ArrayList(conf2.SelectedElements.Length);
                        
                        // Programs are checked against the current project's .tt file in the local
                        // directory. For example, project P gives LocalDirectory\P.tt.
                        string localProject = Path.Combine(Wizard.LocalDirectory, conf2.CurrentTORNETORProject + ".tt");
                        foreach (string sel in conf2.SelectedElements)
                            if (ProjectManager.IsProgramExisting(localProject, sel)) collisions.Add(sel);

                        // check collisions
                        if (collisions.Count == 0) 
                        {
                            // The source is the selected project's .tt file in the external
                            // directory. localProject is recomputed to the same path as above.
                            string selProject = Path.Combine(Wizard.ExternalDirectory, conf2.SelectedProject + ".tt");
                            localProject = Path.Combine(Wizard.LocalDirectory, conf2.CurrentTORNETORProject + ".tt");

                            if (ProjectManager.CopyPrograms(conf2.SelectedElements, selProject, localProject))
                                e.NewPage = "FinishedPage";
                            else
                                e.NewPage = "ErrorPage";
                        }                            
                        else
                        {
                            // As for projects, a single collision means nothing is copied here and
                            // only the clashing program names are kept.
                            conf2.Collisions = (string[]) collisions.ToArray(typeof(string));
                            e.NewPage = "ConfirmOverwritePage";
                        }
                    }
                    break;
            }
        }

        private void SelectElementsPage_WizardBack(object sender, Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard.WizardPageEventArgs e)
        {
            switch (Configuration.WizardType)
            {
                case WizardType.ImportProjects:
                    ImportProjectsConfiguration conf = (ImportProjectsConfiguration)Configuration;
                    // Clearing the selection makes SetActive rebuild the tree on the next visit,
                    // after the folder may have been changed.
                    conf.SelectedElements = null;
                    // go back to selecting the folder
                    e.NewPage = "SelectFolderPage";
                    break;
                case WizardType.ImportPrograms:
                    ImportProgramsConfiguration conf2 = (ImportProgramsConfiguration)Configuration;
                    // Cleared for the same reason, since a different project chosen on
                    // SelectProjectPage can offer other programs.
                    conf2.SelectedElements = null;
                    // go back to selecting the project
                    e.NewPage = "SelectProjectPage";
                    break;
            }
        }

        private void FillProjectTree()
        {
            ImportProjectsConfiguration conf = (ImportProjectsConfiguration)Configuration;
            // BeginUpdate and EndUpdate wrap the clear and the adds, so the control redraws once
            // instead of after every node.
            treeViewElements.BeginUpdate();
            treeViewElements.Nodes.Clear();

            foreach (string name in conf.AvailableProjects)
            {
                TreeNode node = treeViewElements.Nodes.Add(name);                
				// Names that already exist in the local directory are shown in red, marking those
				// that would collide on import.
				if (ProjectManager.IsProjectExisting(Wizard.LocalDirectory, name)) node.ForeColor = Color.Red;
            }
            treeViewElements.EndUpdate();
        }

        private void FillProgramTree()
        {
            ImportProgramsConfiguration conf = (ImportProgramsConfiguration)Configuration;
            treeViewElements.BeginUpdate();
            treeViewElements.Nodes.Clear();

            foreach (string name in conf.AvailablePrograms)
            {
                TreeNode node = treeViewElements.Nodes.Add(name);
                // This path is the same for every name but is rebuilt on each pass through the
                // loop.
                string localProject = Path.Combine(Wizard.LocalDirectory, conf.CurrentTORNETORProject + ".tt");

                // A program already present in the local project is shown in red, as a collision
                // would be reported for it on Next.
                if (ProjectManager.IsProgramExisting(localProject, name)) node.ForeColor = Color.Red;
            }
            treeViewElements.EndUpdate();
        }
    }
}
