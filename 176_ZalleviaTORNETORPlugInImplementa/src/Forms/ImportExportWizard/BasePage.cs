/*
 * Gives import/export wizard pages typed access to the wizard that owns them and to its
 * configuration. Wizard casts the result of GetWizard, and Configuration reads from Wizard, so
 * both work only once the page is attached to an ImportExportWizard.
 */
using System.Windows.Forms;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Forms.ImportExportWizard
{
    public class BasePage : Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard.InternalWizardPage
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public BasePage()
        {
            // Required designer support
            InitializeComponent();
        }

        #region IDisposable member

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
        #endregion

        #region Protected members / properties

        protected ImportExportWizard Wizard
        {
            // A direct cast rather than "as", so a page hosted by any other wizard type throws
            // InvalidCastException here instead of returning null.
            get { return (ImportExportWizard)this.GetWizard(); }
        }

        protected IWizardConfiguration Configuration
        {
            get { return Wizard.Configuration; }
        }
        #endregion

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
