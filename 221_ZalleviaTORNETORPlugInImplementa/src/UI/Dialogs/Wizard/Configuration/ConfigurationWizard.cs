using System;
using System.Drawing;
using System.Windows.Forms;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard;

namespace Zallevia.TORNETOR.PlugInImplementation.Cmxh.UI.Dialogs.Wizard.Configuration
{
    public partial class ConfigurationWizard : WizardSheet
    {
        #region Constructors and Destructor

        public ConfigurationWizard()
        {
            InitializeComponent();

            // Add the Sheets to the pages collection (The order within the addig influenzes the order of dialogs)
            Pages.Add(new ControllerPage());           // CmxhConfigurationWizardController
            Pages.Add(new GantryPage());               // CmxhConfigurationWizardGantry
            Pages.Add(new ResultPage());               // CmxhConfigurationWizardResult

            HelpInfo.HelpFile = "ConfigurationWizard";
        }

        #endregion

        #region Methods

        #region Protected

        protected override void InitSP()
        {
            base.InitSP();

            // CreateConfiguration picks the title: new versus edit configuration.
            if (Params.CmmoBase.Plugin.ConfigurationWizard.CreateConfiguration.Value)
            {
                Text = ServiceProvider.TransTable.Translate(Translations.ConfigurationPanelNewConfigurationTitle.ID);
            }
            else
            {
                Text = ServiceProvider.TransTable.Translate(Translations.ConfigurationPanelEditConfigurationTitle.ID);
            }
        }

        #endregion

        #region Public

        /// <summary>
        /// Opens the Dialog.
        /// </summary>
        /// <param name="owner">The owner.</param>
        /// <param name="provider">The provider.</param>
        /// <returns></returns>
        public static DialogResult ShowDialog(IWin32Window owner, IEditorServiceProvider provider)
        {
            // The using block disposes the dialog when ShowDialog returns, so the caller only gets
            // the result and must not keep the form.
            using (ConfigurationWizard dialog = new ConfigurationWizard())
            {
                dialog.ServiceProvider = provider;
                return dialog.ShowDialog(owner);
            }
        }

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
            // ConfigurationWizard
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(375, 100);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfigurationWizard";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.SizeChanged += new EventHandler(ConfigurationWizard_SizeChanged);
            this.ResumeLayout(false);
        }

        private Size m_lastSize = new Size(375, 100);

        private void ConfigurationWizard_SizeChanged(object sender, EventArgs e)
        {
            // c.f. ConfigurationWizard.InitializeComponent()
            int xWest = (int)(this.Location.X + 0.5 * (m_lastSize.Width - this.Size.Width));
            // Shifts the form by half the growth from the previous size (initially the designer size
            // of 375 x 100), keeping its centre fixed. Example: width growing from 375 to 875 moves X left by 250.
            int yNorth = (int)(this.Location.Y + 0.5 * (m_lastSize.Height - this.Size.Height));
            m_lastSize = this.Size;
            this.Location = new Point(xWest, yNorth);
        }

        #endregion
    }
}
