using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

using Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Forms.ImportExportWizard
{
	/// <summary>
	/// Base class for the pages of the import/export wizard.
	/// </summary>
    public class BasePage : InternalWizardPage
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// The constructor for the base page.
        /// </summary>
        public BasePage()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        /// <summary>
        /// Gets the configuration wizard.
        /// </summary>
        protected ImportExportWizard Wizard
        {
            get
            {
                // The cast throws an InvalidCastException if the page is hosted by any wizard
                // other than ImportExportWizard.
                return (ImportExportWizard) GetWizard();
            }
        }

        /// <summary>
        /// Gets the configuration object of the wizard.
        /// </summary>
        protected IWizardConfiguration Configuration
        {
            get
            {
                // This is read from the wizard on every access and never cached, so a page always
                // sees the wizard's current configuration.
                return Wizard.Configuration;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                // InitializeComponent creates the container. The check still lets Dispose run if
                // construction stopped earlier.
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
            components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
