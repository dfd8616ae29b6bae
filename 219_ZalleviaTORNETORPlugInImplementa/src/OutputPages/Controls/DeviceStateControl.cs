using System;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.UI.Classes;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK;
using System.Windows.Forms;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.OutputPages.Controls
{
    public partial class DeviceStateControl : DrivesDeviceStateUserControl
    {
        #region Properties

        /// <summary>
        /// Gets the runtime vars from ServiceProvider.
        /// </summary>
        private ICMMPASVarsT Params
        {
            // The cast throws InvalidCastException if GlobalVariables is not an ICMMPASVarsT.
            get { return (ICMMPASVarsT)this.ServiceProvider.GlobalVariables; }
        }

        /// <summary>
        /// Gets the state Translation vars from ServiceProvider.
        /// </summary>
        private CMMPASTranslationTable Translations
        {
            get { return (CMMPASTranslationTable)this.ServiceProvider.TransTable; }
        }

        #endregion

        /// <summary>
        ///	Constructor.
        /// </summary>
        public DeviceStateControl()
        {
            InitializeComponent();
        }

        #region Standard CampusPlugIn Methods

        #region SP handling

        protected override void InitSP()
        {
            // Set helpfile in inherited control
            this.HelpInfo.HelpFile = this.deviceStateUserControl.HelpInfo.HelpFile;
            // Call Base-Method
            base.InitSP();

            // Warning message visible
            this.WarningVisible = true;

            // Assign variable to UserControl
            this.BrakeActiveVar = Params.Runtime.Device.Data.BrakeActivated;
            this.BrakeEnabledVar = Params.Runtime.Device.Data.BrakeControlEnabled;

            // Assign the event handler for brake change
            this.BrakeActiveChangeRequested += new MethodInvoker(DeviceStateControl_BrakeActiveChangeRequested);

            // Watch whether a brake is installed
            Params.CmmpAs.Configuration.Motor.IsBrakeInstalled.ValueChanged += BrakeInstalled_ValueChanged;

            // Applies the brake visibility once at setup, since ValueChanged fires only on later
            // changes.
            UpdateBrakeVisible();
        }
        protected override void CleanupSP()
        {
            // A new delegate still removes the earlier subscription, because delegate equality
            // compares target and method, not instance.
            this.BrakeActiveChangeRequested -= new MethodInvoker(DeviceStateControl_BrakeActiveChangeRequested);
            // Unsubscribing stops the long-lived variable from keeping this control alive and
            // calling into it after cleanup.
            Params.CmmpAs.Configuration.Motor.IsBrakeInstalled.ValueChanged -= BrakeInstalled_ValueChanged;
            // The base cleanup runs last, so Params and the service provider are still usable for
            // the unsubscriptions above.
            base.CleanupSP();
        }
        protected override void SetupStates()
        {
            base.SetupStates();

            // override state list item
            ValuePanelStateListItem valuePanelOverride = new ValuePanelStateListItem();
            valuePanelOverride.LabelTranslationKey = Translations.AxisMiscOverride.ID;
            // The value panel binds to the variable itself, so edits write to the plugin Override
            // setting.
            valuePanelOverride.ValueVarLink = (Variable)Params.Runtime.Plugin.Configuration.Override;
            valuePanelOverride.ValueTextAlign = HorizontalAlignment.Right;
            valuePanelOverride.Editable = true;
            valuePanelOverride.UnitType = "Percent";
            valuePanelOverride.UnitWidth = 100;
            // The override field is deactivated while the device status Offline variable is set.
            valuePanelOverride.DeactivatedVar = Params.Drives.Device.Status.Offline.FullName;
            valuePanelOverride.HelpInfo.Bookmark = "Override";

            // add controls to userControl
            this.deviceStateUserControl.AddStateRight(valuePanelOverride);
        }

        #endregion

        #region Event handling

        /// <summary>
        /// Brake button pressed.
        /// </summary>
        private void DeviceStateControl_BrakeActiveChangeRequested()
        {
            // The current value is read when the button is pressed, so the action follows the live
            // brake state rather than a cached one.
            bool brakeActive = Params.Runtime.Device.Data.BrakeActivated.Value;

            // Releasing the brake needs confirmation, but engaging it is sent at once. Button2
            // makes Cancel the default, so pressing Enter does not release the brake.
            if (brakeActive)
            {
                // if brake active show warning message.
                DialogResult dr = Zallevia.TORNETOR.PlugInBase.Drives.Dialog.MessageBox.Show(null, this.ServiceProvider, Translations.MessageDialogReleaseBrake.ID, Translations.MessageDialogWarningTitle.ID, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);

                // Cancel, or closing the dialog, sends no command and leaves the brake as it is.
                if (dr == DialogResult.OK)
                    this.ServiceProvider.SendCommand(Commands.DisableBrake);
            }
            else
            {
                // brake inactive, send command to activate brake.
                this.ServiceProvider.SendCommand(Commands.EnableBrake);
            }
        }

        /// <summary>
        /// Called when the brake installed var is changed in other control. 
        /// </summary>
        private void BrakeInstalled_ValueChanged(object sender, EventArgs e)
        {
            UpdateBrakeVisible();
        }

        /// <summary>
        /// Is called, if the focus of the dynamic data output page is lost
        /// </summary>
        public void OnDeselection()
        {
        }

        #endregion

        #endregion

        #region Useful Methods

        /// <summary>
        /// Runs at setup and on every IsBrakeInstalled change.
        /// </summary>
        public void UpdateBrakeVisible()
        {
            bool isBrakeInstalled = Params.CmmpAs.Configuration.Motor.IsBrakeInstalled.Value;
            BrakeVisible = isBrakeInstalled;
        }

        #endregion
    }
}
