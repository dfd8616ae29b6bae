/*
 * Shows a safety-related parameter page for the STO module, with a button that calls the base
 * page's ConfirmModule. While the page is selected it listens to the drive's Online value, and on
 * each change it re-evaluates whether the confirm button is enabled. The handler is added in
 * OnSelection and removed in both OnDeselection and CleanupSP, so either teardown path leaves the
 * page unsubscribed.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.UI.ParameterPages.Controller.Safety
{
    /// <summary>
    /// Sto module parameters page.
    /// </summary>
    public class StoModulePage : BaseSafetyPage
    {
        private IContainer components = null;
        private EditorSDK.Forms.Button buttonConfirmModule;
        private Controls.SafetyStoModuleControl safetyStoModuleControl1;

        protected override void Dispose(bool disposing)
        {
            // Child components are disposed only on an explicit Dispose call, not on the finalizer
            // path.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
            this.buttonConfirmModule = new EditorSDK.Forms.Button();
            this.safetyStoModuleControl1 = new Zallevia.TORNETOR.PlugInImplementation.CmmpAs.UI.Controls.SafetyStoModuleControl();
            this.SuspendLayout();
            // 
            // buttonConfirmModule
            // 
            this.buttonConfirmModule.Command = null;
            this.buttonConfirmModule.Location = new System.Drawing.Point(16, 337);
            this.buttonConfirmModule.MouseDownCommand = null;
            this.buttonConfirmModule.MouseUpCommand = null;
            this.buttonConfirmModule.Name = "buttonConfirmModule";
            this.buttonConfirmModule.Size = new System.Drawing.Size(170, 27);
            this.buttonConfirmModule.TabIndex = 85;
            this.buttonConfirmModule.Text = "buttonConfirmModule";
            this.buttonConfirmModule.Click += new System.EventHandler(this.buttonConfirmModule_Click);
            // 
            // safetyStoModuleControl1
            // 
            this.safetyStoModuleControl1.Command = null;
            this.safetyStoModuleControl1.HelpInfo.HelpFile = "StoModulePage";
            this.safetyStoModuleControl1.LinkedVar = null;
            this.safetyStoModuleControl1.Location = new System.Drawing.Point(10, 106);
            this.safetyStoModuleControl1.Name = "safetyStoModuleControl1";
            this.safetyStoModuleControl1.Size = new System.Drawing.Size(408, 225);
            this.safetyStoModuleControl1.TabIndex = 86;
            // 
            // StoModulePage
            // 
            this.Controls.Add(this.safetyStoModuleControl1);
            this.Controls.Add(this.buttonConfirmModule);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = "StoModulePage";
            this.Name = "StoModulePage";
            this.Controls.SetChildIndex(this.buttonConfirmModule, 0);
            this.Controls.SetChildIndex(this.safetyStoModuleControl1, 0);
            this.ResumeLayout(false);

        }
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor.
        /// </summary>
        public StoModulePage()
        {
            InitializeComponent();
            // Set after InitializeComponent so the page is flagged safety-related once its
            // controls exist.
            SafetyRelated = true;
        }
        #endregion

        #region BasePage overrides


        /// <summary>
        /// Registers for online state changes and refreshes the confirm button.
        /// </summary>
        public override void OnSelection()
        {
            base.OnSelection();
            // Subscribing only while selected keeps the button state live without updating hidden
            // pages.
            Params.Drives.Device.Status.Online.ValueChanged += Online_ValueChanged;
            // The event fires only on a change, so the current state has to be applied here once.
            SetModuleChangeButtonState();
        }

        /// <summary>
        /// No selection and unregister from the drives.
        /// </summary>
        public override void OnDeselection()
        {
            Params.Drives.Device.Status.Online.ValueChanged -= Online_ValueChanged;
            base.OnDeselection();
        }

        protected override void CleanupSP()
        {
            // Covers cleanup that happens without a preceding deselection.
            Params.Drives.Device.Status.Online.ValueChanged -= Online_ValueChanged;
            base.CleanupSP();
        }
        /// <summary>
        /// see base class
        /// </summary>
        protected override void SetupTranslations()
        {
            base.SetupTranslations();
            // Replaces the designer placeholder text with the translated label.
            buttonConfirmModule.TranslationKey = "CmmpAs.UI.ParameterPages.Controller.Safety.BaseSafetyPage.Text.ConfirmModule";
        }

        /// <summary>
        /// see base class
        /// </summary>
        protected override void SetupHelp()
        {
            base.SetupHelp();
            buttonConfirmModule.HelpInfo.Bookmark = "ConfirmModule";
        }




        #endregion

        #region Event handling


        /// <summary>
        /// Online state of the device changed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Online_ValueChanged(object sender, EventArgs e)
        {
            SetModuleChangeButtonState();
        }

        /// <summary>
        /// Button: confirm module.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonConfirmModule_Click(object sender, EventArgs e)
        {
            // Online is read again at click time, so ConfirmModule runs only while online, even if
            // the button state lags behind.
            bool isOnline = Params.Drives.Device.Status.Online.Value;
            if (isOnline)
            {
                ConfirmModule();
            }
        }

        #endregion

        #region private and protected methods

        /// <summary>
        /// Sets the state of the confirm module button.
        /// Status is only refreshed when safety page is visible
        /// </summary>
        private void SetModuleChangeButtonState()
        {
            // With && the check short-circuits: when offline, ModuleChangeDetected is not called
            // and the button is disabled. When online but no change is detected, it is also
            // disabled; it is enabled only when both are true.
            buttonConfirmModule.Enabled = Params.Drives.Device.Status.Online.Value && ModuleChangeDetected();
        }
        #endregion
    }
}
