/*
 * Shows, as one wizard step, the names an import or export is about to write beside a warning
 * icon, and on Next performs the copy through ProjectManager. For imports the names are the
 * configuration's collision list. For exports the list holds the single project or "project /
 * program" entry. Every handler branches on Configuration.WizardType and casts Configuration to
 * the matching adapter class, so the type tag and the concrete configuration must agree or the
 * cast throws. The copy result picks the next page by name, "FinishedPage" or "ErrorPage", and
 * Back on an export jumps to "SelectFolderPage".
 */
using System.Collections.Generic;
using System.Reflection;
using System.Drawing;

using Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Managers;
namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Forms.ImportExportWizard
{
    public class ConfirmOverwritePage : BasePage
    {
        #region Fields
        /// <summary>
        /// Holds the embedded warning bitmap loaded in the constructor, stretched to 64 by 64
        /// pixels.
        /// </summary>
        private System.Windows.Forms.PictureBox pictureBoxWarning;
        /// <summary>
        /// Display-only list of the affected names, rebuilt each time the page becomes active.
        /// </summary>
        private System.Windows.Forms.ListBox listBoxCollisions;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Public Members
        public ConfirmOverwritePage() {
            InitializeComponent ();

            // The resource name must match the embedded resource's full name exactly, namespace
            // prefix included; if no such resource exists the stream is null, loading the image
            // fails and the page cannot be built.
            Bitmap original = (Bitmap)Image.FromStream(Assembly.GetExecutingAssembly ().GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.WarningIcon.bmp"));
            // Magenta pixels in the bitmap become transparent, so the icon blends with the page
            // background.
            original.MakeTransparent(Color.Magenta);
            this.pictureBoxWarning.Image = original;
        }

        /// <summary>
        /// Runs each time the page is shown: it enables Back and Next, sets the banner texts from
        /// the configuration's translation keys and refills the list.
        /// </summary>
        private void ConfirmOverwritePage_SetActive(object sender, System.ComponentModel.CancelEventArgs e) {
            SetWizardButtons (WizardButtons.Back | WizardButtons.Next);

            this.Banner.TitleTranslationKey = Configuration.Translations.ConfirmOverwriteTitle;
            this.Banner.SubtitleTranslationKey = Configuration.Translations.ConfirmOverwriteDescription;

            // Clearing first stops entries from an earlier visit piling up when the user goes back
            // and returns to this page.
            listBoxCollisions.Items.Clear ();
            switch (Configuration.WizardType) {
                // Both import kinds read the collision list from their shared base configuration,
                // so one cast serves both cases.
                case WizardType.ImportPrograms:
                case WizardType.ImportProjects :
                    Zallevia.TORNETOR.PlugInImplementation.CMXR.Forms.ImportExportWizard.ConfigurationAdapters.ImportBaseConfiguration importBaseConfiguration = (ConfigurationAdapters.ImportBaseConfiguration)Configuration;
                    listBoxCollisions.Items.AddRange(importBaseConfiguration.Collisions);
                    break;
                case WizardType.ExportProject:
                    Zallevia.TORNETOR.PlugInImplementation.CMXR.Forms.ImportExportWizard.ConfigurationAdapters.ExportProjectConfiguration exportProjectConfiguration = (ConfigurationAdapters.ExportProjectConfiguration)Configuration;
                    listBoxCollisions.Items.Add(exportProjectConfiguration.ProjectName);
                    break;
                case WizardType.ExportProgram:
                    ConfigurationAdapters.ExportProgramConfiguration exportProgramConfiguration = (ConfigurationAdapters.ExportProgramConfiguration)Configuration;
                    // For example, project "Demo" and program "Main" are listed as "Demo / Main",
                    // the same form the wizard appends to its title.
                    string programOutput = exportProgramConfiguration.ProjectName + " / " + exportProgramConfiguration.ProgramName;
                    listBoxCollisions.Items.Add(programOutput);
                    break;
            }
        }

        /// <summary>
        /// Does the actual copy when Next is pressed and routes to the outcome page; the copy runs
        /// synchronously inside this handler, so the page does not move on until it returns.
        /// </summary>
        private void ConfirmOverwritePage_WizardNext(object sender, WizardPageEventArgs e) {
            // Starts false, so a WizardType not handled below also leads to the error page.
            bool result = false;
            switch (Configuration.WizardType) {
                case WizardType.ImportProjects:
                    ConfigurationAdapters.ImportProjectsConfiguration importConfiguration = (ConfigurationAdapters.ImportProjectsConfiguration)Configuration;
                    // Whole projects chosen by the user are copied from the external directory
                    // into the local one.
                    result = ProjectManager.CopyProjects(importConfiguration.SelectedElements, Wizard.ExternalDirectory, Wizard.LocalDirectory, true);
                    break;
                case WizardType.ImportPrograms:
                    ConfigurationAdapters.ImportProgramsConfiguration programConfiguration  = (ConfigurationAdapters.ImportProgramsConfiguration)Configuration;
                    // Program copies work between project folders with a ".tt" suffix. The source
                    // is named after the selected external project and the destination after the
                    // current local project, so the two names can differ. For example, selected
                    // project "Demo" is read from ExternalDirectory\Demo.tt.
                    string sourceFolder = System.IO.Path.Combine (Wizard.ExternalDirectory, programConfiguration.SelectedProject + ".tt");
                    string destFolder =  System.IO.Path.Combine (Wizard.LocalDirectory, programConfiguration.CurrentTORNETORProject + ".tt");
                    result = ProjectManager.CopyPrograms(programConfiguration.SelectedElements, sourceFolder, destFolder);
                    break;
                case WizardType.ExportProject:
                    ConfigurationAdapters.ExportProjectConfiguration exportConfiguration = (ConfigurationAdapters.ExportProjectConfiguration)Configuration;
                    // Export reverses the direction: the one configured project goes from the
                    // local directory to the external one.
                    result = ProjectManager.CopyProjects(new string[] {exportConfiguration.ProjectName}, Wizard.LocalDirectory, Wizard.ExternalDirectory, true);
                    break;
                case WizardType.ExportProgram:
                    ConfigurationAdapters.ExportProgramConfiguration exportProgramConfiguration  = (ConfigurationAdapters.ExportProgramConfiguration)Configuration;
                    // Both ends use the same project name, so program "Main" of project "Demo"
                    // goes from LocalDirectory\Demo.tt to ExternalDirectory\Demo.tt.
                    string sourceExportFolder = System.IO.Path.Combine(Wizard.LocalDirectory, exportProgramConfiguration.ProjectName + ".tt");
                    string destExportFolder =  System.IO.Path.Combine(Wizard.ExternalDirectory, exportProgramConfiguration.ProjectName + ".tt");
                    string[] exportPrograms = new string[] { exportProgramConfiguration.ProgramName };
                    result = ProjectManager.CopyPrograms(exportPrograms, sourceExportFolder, destExportFolder);
                    break;
            }
            // These strings must equal the Name values that FinishedPage and ErrorPage set in
            // their InitializeComponent.
            if (result) {
                e.NewPage = "FinishedPage";
            } else {
                e.NewPage = "ErrorPage";
            }
        }

        /// <summary>
        /// Import wizards leave NewPage untouched, so the wizard's own back handling applies.
        /// Exports jump straight to the page named SelectFolderPage, passing over the project and
        /// element pages registered between it and this one.
        /// </summary>
        private void ConfirmOverwritePage_WizardBack(object sender, WizardPageEventArgs e) {
            switch (Configuration.WizardType) {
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

        #region Private Members
        /// <summary>
        /// Releases designer-created components only when disposing explicitly; the base disposal
        /// runs in every case.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose ();
                }
            }
            base.Dispose (disposing);
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent () {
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
            this.listBoxCollisions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            // Anchored on all four sides, the list keeps this top-left corner and stretches with
            // the page.
            this.listBoxCollisions.Location = new System.Drawing.Point(96, 80);
            this.listBoxCollisions.Name = "listBoxCollisions";
            // None turns off selection, so the list only displays names.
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
            // The three page events are attached only here, so renaming a handler means changing
            // this wiring too.
            this.WizardNext += new Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard.WizardPageEventHandler(this.ConfirmOverwritePage_WizardNext);
            this.WizardBack += new Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard.WizardPageEventHandler(this.ConfirmOverwritePage_WizardBack);
            this.SetActive += new System.ComponentModel.CancelEventHandler(this.ConfirmOverwritePage_SetActive);
            // Each SetChildIndex(..., 0) moves a control to the front. After these three calls the
            // Banner is frontmost, then the list, then the picture.
            this.Controls.SetChildIndex(this.pictureBoxWarning, 0);
            this.Controls.SetChildIndex(this.listBoxCollisions, 0);
            this.Controls.SetChildIndex(this.Banner, 0);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
