/*
 * Final wizard page shown when the copy fails. It offers only Finish and fills its red title and
 * its description from translation keys held by the hosting wizard's configuration.
 */
using System.Reflection;
using System.Drawing;
using System.ComponentModel;

using Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Classes;
namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Forms.ImportExportWizard
{
    public class ErrorPage : ExternalWizardPage
    {
        #region Fields
        private Zallevia.EditorSDK.Forms.Label labelDescription;
        private Zallevia.EditorSDK.Forms.Label labelTitle;
        private System.ComponentModel.IContainer components = null;
        #endregion

        public ErrorPage() {
            InitializeComponent ();
            // Uses the same embedded sidebar image as FinishedPage; the resource name must match
            // exactly or loading the image fails and the page cannot be built.
            Sidebar.BackgroundImage = Image.FromStream(Assembly.GetExecutingAssembly ().GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.ImportExportProgramsWizard.Finished.png"));
        }

        /// <summary>
        /// Runs when the page is shown; GetWizard must return an ImportExportWizard or the cast
        /// throws.
        /// </summary>
        private void ErrorPage_SetActive(object sender, CancelEventArgs e) {
            // Only Finish is enabled, so from here the user can only close the wizard, not go back
            // and retry.
            SetWizardButtons(WizardButtons.Finish);

            ImportExportWizard wizard = (ImportExportWizard)GetWizard ();
            // The label texts come from translation keys rather than fixed text, so each
            // configuration can word its own failure message.
            this.labelTitle.TranslationKey = wizard.Configuration.Translations.ErrorTitle;
            this.labelDescription.TranslationKey = wizard.Configuration.Translations.ErrorDescription;
        }

        #region Dispose
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            // The base disposal runs whether or not designer components were released.
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.labelDescription = new Zallevia.EditorSDK.Forms.Label();
            this.labelTitle = new Zallevia.EditorSDK.Forms.Label();
            this.SuspendLayout();
            // 
            // Sidebar
            // 
            this.Sidebar.Name = "Sidebar";
            // 
            // labelDescription
            // 
            this.labelDescription.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.labelDescription.Location = new System.Drawing.Point(176, 40);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(280, 144);
            this.labelDescription.TabIndex = 11;
            this.labelDescription.Text = "Description";
            this.labelDescription.TextVarLink = null;
            this.labelDescription.TextWrap = true;
            // 
            // labelTitle
            // 
            this.labelTitle.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.labelTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTitle.ForeColor = System.Drawing.Color.Red;
            this.labelTitle.Location = new System.Drawing.Point(176, 8);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(280, 32);
            this.labelTitle.TabIndex = 10;
            this.labelTitle.Text = "Error";
            this.labelTitle.TextVarLink = null;
            // 
            // ErrorPage
            // 
            this.Controls.Add(this.labelDescription);
            this.Controls.Add(this.labelTitle);
            this.Name = "ErrorPage";
            this.Size = new System.Drawing.Size(480, 208);
            this.SetActive += new System.ComponentModel.CancelEventHandler(this.ErrorPage_SetActive);
            this.Controls.SetChildIndex(this.Sidebar, 0);
            this.Controls.SetChildIndex(this.labelTitle, 0);
            this.Controls.SetChildIndex(this.labelDescription, 0);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
