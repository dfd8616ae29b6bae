/*
 * Runs the import or export wizard step that shows what will be overwritten and then does the
 * copy. When the page becomes active, it fills the list from the wizard configuration according to
 * the wizard type. Next copies projects or programs through ProjectManager and goes to
 * FinishedPage or ErrorPage depending on the result. Back sends export wizards to
 * SelectFolderPage. Each handler casts Configuration to the adapter class that fits WizardType, so
 * the two must agree or the cast throws.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Forms.ImportExportWizard
{
    public class ConfirmOverwritePage : BasePage
    {
        private System.Windows.Forms.PictureBox pictureBoxWarning;
        private System.Windows.Forms.ListBox listBoxCollisions;
        private System.ComponentModel.Container components = null;

        public ConfirmOverwritePage()
        {
            this.InitializeComponent();
            // The warning icon is loaded from an embedded bitmap, and magenta pixels are made
            // transparent before it is shown.
            System.Drawing.Bitmap bitmap = (System.Drawing.Bitmap)System.Drawing.Bitmap.FromStream(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.WarningIcon.bmp"));
            bitmap.MakeTransparent(System.Drawing.Color.Magenta);
            this.pictureBoxWarning.Image = bitmap;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pictureBoxWarning = new System.Windows.Forms.PictureBox();
            this.listBoxCollisions = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            //
            // Banner
            //
            this.Banner.Name = "Banner";
            //
            // pictureBoxWarning
            //
            this.pictureBoxWarning.Location = new System.Drawing.Point(16, 80);
            this.pictureBoxWarning.Name = "pictureBoxWarning";
            this.pictureBoxWarning.Size = new System.Drawing.Size(64, 64);
            this.pictureBoxWarning.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxWarning.TabIndex = 2;
            this.pictureBoxWarning.TabStop = false;
            //
            // listBoxCollisions
            //
            this.listBoxCollisions.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.listBoxCollisions.Location = new System.Drawing.Point(96, 80);
            this.listBoxCollisions.Name = "listBoxCollisions";
            this.listBoxCollisions.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.listBoxCollisions.Size = new System.Drawing.Size(320, 108);
            this.listBoxCollisions.TabIndex = 3;
            //
            // ConfirmOverwritePage
            //
            this.Controls.Add(this.listBoxCollisions);
            this.Controls.Add(this.pictureBoxWarning);
            this.Name = "ConfirmOverwritePage";
            this.Size = new System.Drawing.Size(432, 208);
            this.WizardNext += new Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard.WizardPageEventHandler(this.ConfirmOverwritePage_WizardNext);
            this.WizardBack += new Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard.WizardPageEventHandler(this.ConfirmOverwritePage_WizardBack);
            this.SetActive += new System.ComponentModel.CancelEventHandler(this.ConfirmOverwritePage_SetActive);
            this.Controls.SetChildIndex(this.pictureBoxWarning, 0);
            this.Controls.SetChildIndex(this.listBoxCollisions, 0);
            this.Controls.SetChildIndex(this.Banner, 0);
            this.ResumeLayout(false);
        }

        #region Wizard events

        private void ConfirmOverwritePage_SetActive(object sender, System.ComponentModel.CancelEventArgs e)
        {
            //set visible buttons
            this.SetWizardButtons(Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard.WizardButtons.Back | Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard.WizardButtons.Next);

            this.Banner.TitleTranslationKey = Configuration.Translations.ConfirmOverwriteTitle;
            this.Banner.SubtitleTranslationKey = Configuration.Translations.ConfirmOverwriteDescription;
            // Clearing first keeps the list from growing each time the page is activated again.
            this.listBoxCollisions.Items.Clear();
            switch (Configuration.WizardType)
            {
                case WizardType.ImportPrograms:
                case WizardType.ImportProjects:
                    // Both import types read their collisions from the shared import base
                    // configuration.
                    ConfigurationAdapters.ImportBaseConfiguration importconfig = ((ConfigurationAdapters.ImportBaseConfiguration)this.Configuration);
                    this.listBoxCollisions.Items.AddRange(importconfig.Collisions);
                    break;

                case WizardType.ExportProject:
                    ConfigurationAdapters.ExportProjectConfiguration exportprojectconfig = (ConfigurationAdapters.ExportProjectConfiguration)this.Configuration;
                    this.listBoxCollisions.Items.Add(exportprojectconfig.ProjectName);
                    break;

                case WizardType.ExportProgram:
                    ConfigurationAdapters.ExportProgramConfiguration exportprogramconfig = (ConfigurationAdapters.ExportProgramConfiguration)this.Configuration;
                    // A program collision is shown as project and program together, for example
                    // "Demo / Main".
                    string item = exportprogramconfig.ProjectName + " / " + exportprogramconfig.ProgramName;
                    this.listBoxCollisions.Items.Add(item);
                    break;
            }
        }

        private void ConfirmOverwritePage_WizardNext(object sender, Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard.WizardPageEventArgs e)
        {
            // Starting from false sends wizard types that match no case to ErrorPage.
            bool copysuccessful = false;
            switch (Configuration.WizardType)
            {
                case WizardType.ImportProjects:
                    ConfigurationAdapters.ImportProjectsConfiguration importprojcfg = (ConfigurationAdapters.ImportProjectsConfiguration)this.Configuration;
                    copysuccessful = Zallevia.TORNETOR.PlugInImplementation.CMXR.Managers.ProjectManager.CopyProjects(importprojcfg.SelectedElements, Wizard.ExternalDirectory, Wizard.LocalDirectory, true);
                    break;

                case WizardType.ImportPrograms:
                    ConfigurationAdapters.ImportProgramsConfiguration importcfg = (ConfigurationAdapters.ImportProgramsConfiguration)this.Configuration;
                    // Programs live in a project's .tt file. They are copied from the selected
                    // external project's file into the current local project's file, for example
                    // External\A.tt into Local\Current.tt.
                    string importsourcefile = System.IO.Path.Combine(Wizard.ExternalDirectory, importcfg.SelectedProject + ".tt");
                    string importdestinationfile = System.IO.Path.Combine(Wizard.LocalDirectory, importcfg.CurrentTORNETORProject + ".tt");
                    copysuccessful = Zallevia.TORNETOR.PlugInImplementation.CMXR.Managers.ProjectManager.CopyPrograms(importcfg.SelectedElements, importsourcefile, importdestinationfile);
                    break;

                case WizardType.ExportProject:
                    ConfigurationAdapters.ExportProjectConfiguration exportprojcfg = (ConfigurationAdapters.ExportProjectConfiguration)this.Configuration;
                    copysuccessful = Zallevia.TORNETOR.PlugInImplementation.CMXR.Managers.ProjectManager.CopyProjects(new string[] { exportprojcfg.ProjectName }, Wizard.LocalDirectory, Wizard.ExternalDirectory, true);
                    break;

                case WizardType.ExportProgram:
                    ConfigurationAdapters.ExportProgramConfiguration exportcfg = (ConfigurationAdapters.ExportProgramConfiguration)this.Configuration;
                    string exportsourcefile = System.IO.Path.Combine(Wizard.LocalDirectory, exportcfg.ProjectName + ".tt");
                    // An export keeps the same project file name on both sides and changes only
                    // the directory.
                    string exportdestinationfile = System.IO.Path.Combine(Wizard.ExternalDirectory, exportcfg.ProjectName + ".tt");
                    string program = exportcfg.ProgramName;
                    copysuccessful = Zallevia.TORNETOR.PlugInImplementation.CMXR.Managers.ProjectManager.CopyPrograms(new string[] { program }, exportsourcefile, exportdestinationfile);
                    break;
            }

            if (copysuccessful)
                e.NewPage = "FinishedPage";
            else
                e.NewPage = "ErrorPage";
        }

        private void ConfirmOverwritePage_WizardBack(object sender, Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard.WizardPageEventArgs e)
        {
            // Import wizards leave NewPage as it came in. Only exports are redirected to the
            // folder selection page.
            switch (Configuration.WizardType)
            {
                case WizardType.ImportProjects:
                case WizardType.ImportPrograms:
                    break;
                case WizardType.ExportProgram:
                case WizardType.ExportProject:
                    e.NewPage = "SelectFolderPage";
                    break;
            }
        }
        #endregion
    }
}
