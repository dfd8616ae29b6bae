using System;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.UI.ParameterPages.Controller.Safety
{
    /// <summary>
    /// Parameter page class for the "Module page" of the safety controller.
    /// </summary>
    public partial class SwitchModulePage : BaseSafetyPage
    {
        #region Construction and Initialization

        /// <summary>
        /// Class constructor
        /// </summary>
        public SwitchModulePage()
        {
            InitializeComponent();
        }

        #endregion

        #region SP Lifecycle

        /// <summary>
        /// OnSelection hook.
        /// </summary>
        public override void OnSelection()
        {
            base.OnSelection();

            // Add event handler
            this.Params.Drives.Device.Status.Online.ValueChanged += Online_ValueChanged;

            // Sets the initial button state, since the handler only fires on later changes of the
            // online flag.
            SetModuleChangeButtonState();
        }

        /// <summary>
        /// OnDeselection hook. 
        /// </summary>
        public override void OnDeselection()
        {
            // Remove event handler
            this.Params.Drives.Device.Status.Online.ValueChanged -= Online_ValueChanged;

            // The handler is removed before the base deselection so no online change reaches a
            // page that is no longer selected.
            base.OnDeselection();
        }

        /// <summary>
        /// Optional cleanup of the safety module page.
        /// </summary>
        protected override void CleanupSP()
        {
            // Remove event handler
            this.Params.Drives.Device.Status.Online.ValueChanged -= Online_ValueChanged;
            
            // The handler is also removed here, so cleanup without a prior deselection leaves no
            // subscription on the online flag.
            base.CleanupSP();
        }

        #endregion

        #region Setup

        /// <summary>
        /// Set up the module page translations.
        /// </summary>
        protected override void SetupTranslations()
        {
            base.SetupTranslations();

            buttonConfirmModule.TranslationKey = "CmmpAs.UI.ParameterPages.Controller.Safety.BaseSafetyPage.Text.ConfirmModule";
        }

        /// <summary>
        /// Overwrite SetupHelp to configure the help.
        /// </summary>
        protected override void SetupHelp()
        {
            base.SetupHelp();

            buttonConfirmModule.HelpInfo.Bookmark = "ConfirmModule";
        }

        #endregion

        #region Event handler

        /// <summary>
        /// The event handler for the device online state.
        /// </summary>
        private void Online_ValueChanged(object sender, EventArgs e)
        {
            SetModuleChangeButtonState();
        }

        /// <summary>
        /// Handles the click event of the confirm module button.
        /// </summary>
        private void buttonConfirmModule_Click(object sender, EventArgs e)
        {
            // The button state can lag behind the device, so the online flag is read again at
            // click time; an offline click does nothing.
            bool isOnline = this.Params.Drives.Device.Status.Online.Value;
            if (isOnline)
            {
                // Reached only when the device is online.
                ConfirmModule();
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// This method sets the state of the module change button.
        /// </summary>
        private void SetModuleChangeButtonState()
        {
            // Both conditions are rechecked together so the button is enabled only while the
            // device is online and a module change is detected.
            this.buttonConfirmModule.Enabled = this.Params.Drives.Device.Status.Online.Value && ModuleChangeDetected();
        }

        #endregion
    }
}
