/*
 * Runs a modal configuration wizard of six pages, from a start page to a completion page, on top
 * of a CMAX wizard sheet. The static ShowDialog creates the wizard, gives it the editor service
 * provider, an axis index and a project-validity flag, shows it modally and disposes it
 * afterwards. While its service provider is set up, the wizard listens for a close-online-dialog
 * command and closes itself in response.
 */
using Zallevia.Common.Translation;
using Zallevia.EditorSDK;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Dialogs.Wizard.Configuration
{
    public class ConfigurationWizard : CMAXWizardSheet
    {
        #region Constructors

        public ConfigurationWizard()
        {
            InitializeComponent();

            // Add pages
            this.Pages.Add(new StartPage());
            this.Pages.Add(new AutoHardwarePage());
            this.Pages.Add(new UsedComponentsPage());
            this.Pages.Add(new LengthAndDiameterPage());
            this.Pages.Add(new OptionsPage());
            this.Pages.Add(new CompletePage());

            // Set help info
            this.HelpInfo.HelpFile = "ConfigurationWizard";
            this.HelpInfo.Bookmark = "ConfigurationWizard";
        }

        #endregion Constructors

        #region Proptected

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #endregion Proptected

        #region Private

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(450, 247);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfigurationWizard";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        }

        #endregion Windows Form Designer generated code

        #endregion Private

        #region Public

        /// <summary>
        /// Assigned only by the static ShowDialog; a wizard built with the plain constructor keeps
        /// 0 and false.
        /// </summary>
        private int axisIndex;
        private bool isValidProject;

        public int AxisIndex
        {
            get { return axisIndex; }
        }

        public bool IsValidProject
        {
            get { return isValidProject; }
        }

        #endregion Public

        #region Service provider handling

        protected override void InitSP()
        {
            base.InitSP();
            // Paired with the unregister in CleanupSP using the same command name and handler, so
            // the handler does not stay registered after the wizard is cleaned up.
            ServiceProvider.RegCommandHandler("CloseOnlineDialogCommand", CloseOnlineDialog);
            this.Text = Translations.WizardConfigurationTitle.TranslatedMsg;
        }

        protected override void CleanupSP()
        {
            ServiceProvider.UnregCommandHandler("CloseOnlineDialogCommand", CloseOnlineDialog);
            base.CleanupSP();
        }

        private void CloseOnlineDialog(string command, CommandEventArgs e)
        {
            // BeginInvoke queues Close on the form's UI thread without waiting, and the handle
            // check skips the call when no window exists, where BeginInvoke would throw.
            if (IsHandleCreated)
                BeginInvoke(new MethodInvoker(Close));
        }

        #endregion Service provider handling

        #region Public Methods

        static public DialogResult ShowDialog(IWin32Window owner, IEditorServiceProvider provider, int axisIndex, bool isValidProject)
        {
            // A form shown modally is not disposed on close, so the using block releases it once
            // ShowDialog returns.
            using (ConfigurationWizard dlg = new ConfigurationWizard())
            {
                dlg.ServiceProvider = provider;
                dlg.axisIndex = axisIndex;
                dlg.isValidProject = isValidProject;
                return dlg.ShowDialog(owner);
            }
        }

        #endregion Public Methods
    }
}
