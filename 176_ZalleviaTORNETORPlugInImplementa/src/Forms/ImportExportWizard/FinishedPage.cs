/*
 * A final wizard page that shows a bold "Completed" title and a wrapping description to the right
 * of a sidebar image loaded from an embedded resource. When the page becomes active, it sets the
 * wizard buttons to Finish. It then takes the translation keys for both labels from the owning
 * import/export wizard's configuration.
 */
#region Using Directives
using System.Drawing;
using System.ComponentModel;
using System.Reflection;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard;
#endregion

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Forms.ImportExportWizard
{
    public class FinishedPage : ExternalWizardPage
    {
        private Label labelDescription;
        private Label labelTitle;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private Container components = null;

        public FinishedPage()
        {
            // The designer setup has to run first because it creates the labels and sizes the
            // inherited Sidebar. The resource name must match the embedded resource exactly, or no
            // stream is returned and the image cannot be loaded.
            InitializeComponent();

            // The sidebar image is loaded from the embedded resources
            Sidebar.BackgroundImage = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream(
                                       "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.ImportExportProgramsWizard.Finished.png"));
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            this.labelDescription = new Zallevia.EditorSDK.Forms.Label();
            this.labelTitle = new Zallevia.EditorSDK.Forms.Label();
            this.SuspendLayout();
            // 
            // Sidebar
            // 
            this.Sidebar.Name = "Sidebar";
            this.Sidebar.Size = new System.Drawing.Size(165, 200);
            // 
            // labelDescription
            // 
            this.labelDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.labelDescription.Location = new System.Drawing.Point(176, 40);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(224, 144);
            this.labelDescription.TabIndex = 9;
            this.labelDescription.Text = "Description";
            this.labelDescription.TextVarLink = null;
            this.labelDescription.TextWrap = true;
            // 
            // labelTitle
            // 
            this.labelTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTitle.Location = new System.Drawing.Point(176, 8);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(224, 32);
            this.labelTitle.TabIndex = 8;
            this.labelTitle.Text = "Completed";
            this.labelTitle.TextVarLink = null;
            // 
            // FinishedPage
            // 
            this.Controls.Add(this.labelDescription);
            this.Controls.Add(this.labelTitle);
            this.Name = "FinishedPage";
            this.Size = new System.Drawing.Size(424, 200);
            this.SetActive += new System.ComponentModel.CancelEventHandler(this.FinishedPage_SetActive);
            this.Controls.SetChildIndex(this.Sidebar, 0);
            this.Controls.SetChildIndex(this.labelTitle, 0);
            this.Controls.SetChildIndex(this.labelDescription, 0);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Runs on every activation of the page; the cancel argument is left untouched, so
        /// activation always goes ahead.
        /// </summary>
        private void FinishedPage_SetActive(object sender, CancelEventArgs e)
        {
            SetWizardButtons(WizardButtons.Finish);

            // The cast only succeeds when the hosting wizard is an ImportExportWizard; any other
            // host throws InvalidCastException.
            ImportExportWizard wizard = ((ImportExportWizard)GetWizard());

            // Translations
            labelTitle.TranslationKey = wizard.Configuration.Translations.FinishedTitle;
            // The keys are reassigned on each activation rather than once in the constructor,
            // because the wizard is only reachable once the page is hosted.
            labelDescription.TranslationKey = wizard.Configuration.Translations.FinishedDescription;
        }
    }
}
