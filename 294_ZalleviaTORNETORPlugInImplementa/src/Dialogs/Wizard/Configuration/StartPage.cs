/*
 * Builds the first, text-only page of the configuration wizard: a sidebar image loaded from an
 * embedded resource, a bold title, a wrapping description and a bottom prompt. The constructor
 * lays these out and sets the help bookmarks. InitSP then replaces the designer text of the three
 * labels with translation keys. When the page is shown, the SetActive handler leaves only the Next
 * button enabled.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.Common.Translation;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes;
using Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Dialogs.Wizard.Configuration
{
    /// <summary>
    /// First page of the Axis configuration - Wizard dialog
    /// </summary>
    public class StartPage : CMAXExternalWizardPage
    {
        private Zallevia.EditorSDK.Forms.Label labelDescription;
        private Zallevia.EditorSDK.Forms.Label labelTitle;
        private Zallevia.EditorSDK.Forms.Label labelPrompt;

        public StartPage()
        {
            InitializeComponent();

            // The resource name must match the embedded file's manifest name, including its
            // namespace prefix, or no stream is found and the image cannot be created.
            Sidebar.BackgroundImage = Image.FromStream(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedImages.Sidebar.jpg"));

            // Set the help file of the dialog
            HelpInfo.HelpFile = "ConfigurationWizard";
            HelpInfo.Bookmark = "StartPage";

            // UserControls of this dialog
            Sidebar.HelpInfo.Bookmark = "StartPageSidebarImage";
        }

        protected override void InitSP()
        {
            base.InitSP();

            // translate the dialog controls
            labelTitle.TranslationKey = Translations.WizardConfigurationStartTitle.ID;
            labelDescription.TranslationKey = Translations.WizardConfigurationStartDescription.ID;
            labelPrompt.TranslationKey = Translations.WizardPrompt.ID;
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelTitle = new Zallevia.EditorSDK.Forms.Label();
            this.labelPrompt = new Zallevia.EditorSDK.Forms.Label();
            this.labelDescription = new Zallevia.EditorSDK.Forms.Label();
            this.SuspendLayout();
            // 
            // Sidebar
            // 
            this.Sidebar.Name = "Sidebar";
            this.Sidebar.Size = new System.Drawing.Size(165, 240);
            // 
            // labelTitle
            // 
            this.labelTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTitle.Location = new System.Drawing.Point(176, 4);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(224, 23);
            this.labelTitle.TabIndex = 1;
            this.labelTitle.Text = "Commissioning";
            this.labelTitle.TextVarLink = null;
            // 
            // labelPrompt
            // 
            this.labelPrompt.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelPrompt.Location = new System.Drawing.Point(176, 216);
            this.labelPrompt.Name = "labelPrompt";
            this.labelPrompt.Size = new System.Drawing.Size(184, 16);
            this.labelPrompt.TabIndex = 4;
            this.labelPrompt.Text = "Press Next to continue.";
            this.labelPrompt.TextVarLink = null;
            // 
            // labelDescription
            // 
            this.labelDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelDescription.Location = new System.Drawing.Point(176, 40);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(224, 168);
            this.labelDescription.TabIndex = 5;
            this.labelDescription.Text = "Description";
            this.labelDescription.TextVarLink = null;
            this.labelDescription.TextWrap = true;
            // 
            // StartPage
            // 
            this.Controls.Add(this.labelDescription);
            this.Controls.Add(this.labelPrompt);
            this.Controls.Add(this.labelTitle);
            this.Name = "StartPage";
            this.Size = new System.Drawing.Size(416, 240);
            this.SetActive += new System.ComponentModel.CancelEventHandler(this.StartPage_SetActive);
            this.Controls.SetChildIndex(this.labelTitle, 0);
            this.Controls.SetChildIndex(this.Sidebar, 0);
            this.Controls.SetChildIndex(this.labelPrompt, 0);
            this.Controls.SetChildIndex(this.labelDescription, 0);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// if this page gets the focus, define the enabled state of the wizard buttons
        /// </summary>
        private void StartPage_SetActive(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // This is the first page, so Back is not offered and Next is the only enabled button.
            SetWizardButtons(WizardButtons.NextButton);
        }
        #endregion

    }
}
