using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase;

namespace Zallevia.TORNETOR.PlugInImplementation.Cmxh.UI.Dialogs.Wizard.Configuration
{
    /// <summary>
    /// TORNETOR plugin configuration wizard page for CMXH.
    /// </summary>
    public partial class CmxhPlugInConfigurationWizardPage : WizardPage
    {
        #region ContructorAndDestructor

        /// <summary>
        /// Initializes a new instance of the <see cref="CmxhPlugInConfigurationWizardPage"/> class.
        /// </summary>
        public CmxhPlugInConfigurationWizardPage()
        {
        }

        #endregion

        #region Methods

        #region Protected

        #region Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components stays null unless a subclass's designer code assigns its own field;
            // derived pages declare their own container and dispose it themselves.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #endregion

        #endregion

        #region Attributes

        #region Private

        /// <summary>
        /// Separate from the components field of derived pages, which hides this one.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // CmxhPlugInConfigurationWizardPage
            // 
            this.Name = "CmxhPlugInConfigurationWizardPage";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
