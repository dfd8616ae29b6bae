/*
 * Hosts the firmware download pages in one fixed-size modal dialog. The constructor adds nine
 * pages, and the pages move between each other by putting a target page's type name into
 * e.NewPage. The static ShowDialog creates the wizard, hands it the service provider, shows it
 * modally and disposes it on return. InitSP sets the dialog title from the translations.
 */
using System.Windows.Forms;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers;
using Component = System.ComponentModel.Component;
using IContainer = System.ComponentModel.IContainer;
using Size = System.Drawing.Size;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Dialogs.Wizard.FirmwareDownload
{    
    public class FirmwareDownloadWizard : WizardSheet
    {
        #region Constructor

        public FirmwareDownloadWizard()
        {
            InitializeComponent();

            // Pages refer to each other by type name in e.NewPage, so any page used as a
            // navigation target must be added here, and renaming a page class changes its key.
            Pages.Add(new StartPage());
            Pages.Add(new ReadDeviceDataPage());
            Pages.Add(new ReadDeviceDataErrorPage());
            Pages.Add(new NoCompatibilityCheckPage());
            Pages.Add(new ShowAvailableFirmwarePage());
            Pages.Add(new WarningPage());
            Pages.Add(new DownloadPage());
            Pages.Add(new DownloadSuccessfulPage());
            Pages.Add(new DownloadFailedPage());

            HelpInfo.HelpFile = "FirmwareDownloadWizard";
            HelpInfo.Bookmark = HelpInfo.HelpFile;
        }

        #endregion

        #region DialogResult ShowDialog(IWin32Window owner)

        /// <summary>
        /// The provider is assigned before the dialog is shown, so pages that read translations and
        /// parameters through ServiceProvider find it in place. The using block disposes the wizard
        /// after the modal call returns its DialogResult.
        /// </summary>
        public static DialogResult ShowDialog(IWin32Window owner, IEditorServiceProvider provider)
        {          
            using (FirmwareDownloadWizard firmwareDownloadWizard = new FirmwareDownloadWizard())
            {
                firmwareDownloadWizard.ServiceProvider = provider;
                // With a single argument this calls the inherited instance
                // ShowDialog(IWin32Window), not this two-argument static method, so it does not
                // recurse.
                return firmwareDownloadWizard.ShowDialog(owner);
            }
        }
        #endregion

        #region EditorSDK

        protected override void InitSP()
        {
            base.InitSP();
            // Only the dialog title is set here; each page sets its own banner and message in its
            // own InitSP.
            Text = TranslationsAccessor.GetTranslations(ServiceProvider).FirmwareDialogTitle.TranslatedMsg;
        }

        #endregion

        #region Component Designer generated methods

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(520, 327);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FirmwareDownloadWizard";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;

        }

        #endregion

    }
}
