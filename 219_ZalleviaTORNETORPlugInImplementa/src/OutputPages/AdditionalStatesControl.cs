/*
 * Shows a group of LED indicators for additional drive states, each bound by variable name to a
 * runtime state parameter so that it follows that value. InitSP sets the label translation keys
 * and copies them into help bookmarks. It then subscribes to changes of online status, controller
 * description and safety module status, binds the LEDs and runs the update methods once. The
 * controller description decides which of two LEDs sharing one position is shown. Online and
 * safety status decide the SafeTorqueOff value written back into the parameters, and CleanupSP
 * removes the same three subscriptions.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Zallevia.TORNETOR.Interfaces;
using Zallevia.TORNETOR.Interfaces.GLOBAL_VAR_METHODS;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;
using Zallevia.TORNETOR.PlugInServices.Common;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.OutputPages
{
	/// <summary>
	/// User control for the presentation of additional states
	/// of a device.
	/// </summary>
    internal class AdditionalStatesControl : CmmpAsUserControl
    {
        #region Initialisation
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private IContainer components = null;

        /// <summary>
        /// The designer stacks these LEDs at 24-pixel vertical steps inside the group box; their
        /// labels and bound variables are set later in InitSP.
        /// </summary>
        private Zallevia.EditorSDK.Forms.LEDStateControl ledPowerStageActive;
        private Zallevia.EditorSDK.Forms.LEDStateControl ledSwitchLow;
        private Zallevia.EditorSDK.Forms.LEDStateControl ledSwitchHigh;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxAdditionalStates;
        /// <summary>
        /// Shares location (12,112) with ledExternalResistor; the two update methods show only one
        /// of them at a time, chosen by controller type.
        /// </summary>
        private Zallevia.EditorSDK.Forms.LEDStateControl ledSafeHalt;
        private Zallevia.EditorSDK.Forms.LEDStateControl ledHomingValid;
        private Zallevia.EditorSDK.Forms.LEDStateControl ledExternalResistor;
        /// <summary>
        /// Hosted inside ledExternalResistor rather than the group box, with its image loaded from
        /// this control's resources.
        /// </summary>
        private Zallevia.EditorSDK.Forms.LEDPictureBox ledIndexedPictureBox;

		/// <summary>
		/// Default constructor.
		/// </summary>
		public AdditionalStatesControl()
		{
			// This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }
        #endregion Initialisation

        #region Cleanup control
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Only an explicit Dispose releases the designer container, while the base class is
			// disposed in both cases.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion Cleanup control

        #region Component Designer generated code
        /// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdditionalStatesControl));
            this.groupBoxAdditionalStates = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.ledExternalResistor = new Zallevia.EditorSDK.Forms.LEDStateControl();
            this.ledIndexedPictureBox = new Zallevia.EditorSDK.Forms.LEDPictureBox(this.components);
            this.ledSafeHalt = new Zallevia.EditorSDK.Forms.LEDStateControl();
            this.ledSwitchHigh = new Zallevia.EditorSDK.Forms.LEDStateControl();
            this.ledSwitchLow = new Zallevia.EditorSDK.Forms.LEDStateControl();
            this.ledPowerStageActive = new Zallevia.EditorSDK.Forms.LEDStateControl();
            this.ledHomingValid = new Zallevia.EditorSDK.Forms.LEDStateControl();
            this.groupBoxAdditionalStates.SuspendLayout();
            this.ledExternalResistor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ledIndexedPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxAdditionalStates
            // 
            this.groupBoxAdditionalStates.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxAdditionalStates.ComponentsEnabled = true;
            this.groupBoxAdditionalStates.Controls.Add(this.ledExternalResistor);
            this.groupBoxAdditionalStates.Controls.Add(this.ledSafeHalt);
            this.groupBoxAdditionalStates.Controls.Add(this.ledSwitchHigh);
            this.groupBoxAdditionalStates.Controls.Add(this.ledSwitchLow);
            this.groupBoxAdditionalStates.Controls.Add(this.ledPowerStageActive);
            this.groupBoxAdditionalStates.Controls.Add(this.ledHomingValid);
            this.groupBoxAdditionalStates.Location = new System.Drawing.Point(0, 0);
            this.groupBoxAdditionalStates.Name = "groupBoxAdditionalStates";
            this.groupBoxAdditionalStates.Size = new System.Drawing.Size(168, 208);
            this.groupBoxAdditionalStates.TabIndex = 0;
            this.groupBoxAdditionalStates.TabStop = false;
            this.groupBoxAdditionalStates.Text = "groupBoxAdditionalStates";
            this.groupBoxAdditionalStates.TranslationKey = null;
            // 
            // ledExternalResistor
            // 
            this.ledExternalResistor.Command = null;
            this.ledExternalResistor.Controls.Add(this.ledIndexedPictureBox);
            this.ledExternalResistor.HelpInfo.Events.GotFocusEvent = false;
            this.ledExternalResistor.LabelText = "ledExternalResistor";
            this.ledExternalResistor.LabelTranslationKey = null;
            this.ledExternalResistor.LabelWidth = 128;
            this.ledExternalResistor.LEDColor = Zallevia.EditorSDK.Forms.LedColorType.LT_YELLOW;
            this.ledExternalResistor.LEDLeftSide = true;
            this.ledExternalResistor.LEDOnOff = false;
            this.ledExternalResistor.LinkedVar = null;
            this.ledExternalResistor.Location = new System.Drawing.Point(12, 112);
            this.ledExternalResistor.Name = "ledExternalResistor";
            this.ledExternalResistor.Size = new System.Drawing.Size(136, 20);
            this.ledExternalResistor.TabIndex = 5;
            // 
            // ledIndexedPictureBox
            // 
            this.ledIndexedPictureBox.HelpInfo.Events.MouseDownEvent = true;
            this.ledIndexedPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("ledIndexedPictureBox.Image")));
            this.ledIndexedPictureBox.Location = new System.Drawing.Point(0, 0);
            this.ledIndexedPictureBox.Name = "ledIndexedPictureBox";
            this.ledIndexedPictureBox.Size = new System.Drawing.Size(16, 16);
            this.ledIndexedPictureBox.TabIndex = 1;
            this.ledIndexedPictureBox.TabStop = false;
            // 
            // ledSafeHalt
            // 
            this.ledSafeHalt.Command = null;
            this.ledSafeHalt.LabelText = "ledSafeHalt";
            this.ledSafeHalt.LabelTranslationKey = null;
            this.ledSafeHalt.LabelWidth = 128;
            this.ledSafeHalt.LEDColor = Zallevia.EditorSDK.Forms.LedColorType.LT_YELLOW;
            this.ledSafeHalt.LEDLeftSide = true;
            this.ledSafeHalt.LEDOnOff = false;
            this.ledSafeHalt.LinkedVar = null;
            this.ledSafeHalt.Location = new System.Drawing.Point(12, 112);
            this.ledSafeHalt.Name = "ledSafeHalt";
            this.ledSafeHalt.Size = new System.Drawing.Size(136, 20);
            this.ledSafeHalt.TabIndex = 4;
            // 
            // ledSwitchHigh
            // 
            this.ledSwitchHigh.Command = null;
            this.ledSwitchHigh.HelpInfo.Events.GotFocusEvent = false;
            this.ledSwitchHigh.LabelText = "ledSwitchHigh";
            this.ledSwitchHigh.LabelTranslationKey = null;
            this.ledSwitchHigh.LabelWidth = 128;
            this.ledSwitchHigh.LEDLeftSide = true;
            this.ledSwitchHigh.LEDOnOff = false;
            this.ledSwitchHigh.LinkedVar = null;
            this.ledSwitchHigh.Location = new System.Drawing.Point(12, 88);
            this.ledSwitchHigh.Name = "ledSwitchHigh";
            this.ledSwitchHigh.Size = new System.Drawing.Size(136, 20);
            this.ledSwitchHigh.TabIndex = 3;
            // 
            // ledSwitchLow
            // 
            this.ledSwitchLow.Command = null;
            this.ledSwitchLow.HelpInfo.Events.GotFocusEvent = false;
            this.ledSwitchLow.LabelText = "ledSwitchLow";
            this.ledSwitchLow.LabelTranslationKey = null;
            this.ledSwitchLow.LabelWidth = 128;
            this.ledSwitchLow.LEDLeftSide = true;
            this.ledSwitchLow.LEDOnOff = false;
            this.ledSwitchLow.LinkedVar = null;
            this.ledSwitchLow.Location = new System.Drawing.Point(12, 64);
            this.ledSwitchLow.Name = "ledSwitchLow";
            this.ledSwitchLow.Size = new System.Drawing.Size(136, 20);
            this.ledSwitchLow.TabIndex = 2;
            // 
            // ledPowerStageActive
            // 
            this.ledPowerStageActive.Command = null;
            this.ledPowerStageActive.HelpInfo.Events.GotFocusEvent = false;
            this.ledPowerStageActive.LabelText = "ledPowerStageActive";
            this.ledPowerStageActive.LabelTranslationKey = null;
            this.ledPowerStageActive.LabelWidth = 128;
            this.ledPowerStageActive.LEDColor = Zallevia.EditorSDK.Forms.LedColorType.LT_YELLOW;
            this.ledPowerStageActive.LEDLeftSide = true;
            this.ledPowerStageActive.LEDOnOff = false;
            this.ledPowerStageActive.LinkedVar = null;
            this.ledPowerStageActive.Location = new System.Drawing.Point(12, 40);
            this.ledPowerStageActive.Name = "ledPowerStageActive";
            this.ledPowerStageActive.Size = new System.Drawing.Size(136, 20);
            this.ledPowerStageActive.TabIndex = 1;
            // 
            // ledHomingValid
            // 
            this.ledHomingValid.Command = null;
            this.ledHomingValid.HelpInfo.Events.GotFocusEvent = false;
            this.ledHomingValid.LabelText = "ledHomingValid";
            this.ledHomingValid.LabelTranslationKey = null;
            this.ledHomingValid.LabelWidth = 128;
            this.ledHomingValid.LEDColor = Zallevia.EditorSDK.Forms.LedColorType.LT_YELLOW;
            this.ledHomingValid.LEDLeftSide = true;
            this.ledHomingValid.LEDOnOff = false;
            this.ledHomingValid.LinkedVar = null;
            this.ledHomingValid.Location = new System.Drawing.Point(12, 16);
            this.ledHomingValid.Name = "ledHomingValid";
            this.ledHomingValid.Size = new System.Drawing.Size(136, 20);
            this.ledHomingValid.TabIndex = 0;
            // 
            // AdditionalStatesControl
            // 
            this.Controls.Add(this.groupBoxAdditionalStates);
            this.Name = "AdditionalStatesControl";
            this.Size = new System.Drawing.Size(168, 208);
            this.groupBoxAdditionalStates.ResumeLayout(false);
            this.ledExternalResistor.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ledIndexedPictureBox)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion Component Designer generated code

        #region Implementation of CmmpAsUserControl

        /// <summary>
        /// Label keys must be set before the help bookmarks, because each bookmark copies its LED's
        /// current label key.
        /// </summary>
        protected override void InitSP()
        {
            base.InitSP();
            this.ledPowerStageActive.LabelTranslationKey = this.Translations.OutputPageOperateAdditionalStatesPowerStageActive.ID;
            this.ledSwitchLow.LabelTranslationKey = this.Translations.OutputPageOperateAdditionalStatesLimitSwitchLow.ID;
            this.ledSwitchHigh.LabelTranslationKey = this.Translations.OutputPageOperateAdditionalStatesLimitSwitchHigh.ID;
            this.groupBoxAdditionalStates.TranslationKey = this.Translations.OutputPageOperateAdditionalStates.ID;
            this.ledHomingValid.LabelTranslationKey = Translations.OutputPageOperateAdditionalStatesHomingValid.ID;
            this.ledSafeHalt.LabelTranslationKey = Translations.OutputPageOperateAdditionalStatesSafeHalt.ID;
            this.ledExternalResistor.LabelTranslationKey = Translations.OutputPageOperateAdditionalStatesExternalResistor.ID;

            // If this ran before the key assignments above, every bookmark would get the
            // designer's null key.
            this.ledPowerStageActive.HelpInfo.Bookmark = this.ledPowerStageActive.LabelTranslationKey;
            this.ledSwitchLow.HelpInfo.Bookmark = this.ledSwitchLow.LabelTranslationKey;
            this.ledSwitchHigh.HelpInfo.Bookmark = this.ledSwitchHigh.LabelTranslationKey;
            this.ledHomingValid.HelpInfo.Bookmark = this.ledHomingValid.LabelTranslationKey;
            this.ledSafeHalt.HelpInfo.Bookmark = this.ledSafeHalt.LabelTranslationKey;
            this.ledExternalResistor.HelpInfo.Bookmark = this.ledExternalResistor.LabelTranslationKey;

            // Register value changed events for monitoring of online/offline, controller and safety state
            Params.Drives.Device.Status.Online.ValueChanged += OnlineStatus_ValueChanged;
            // The controller description drives the visibility of the safe halt and external
            // resistor LEDs.
            Params.CmmpAs.Configuration.Controller.Description.ValueChanged += ControllerType_ValueChanged;
            Params.Runtime.Device.Safety.FSM.ModuleStatus.Value.ValueChanged += SafetyStatus_ValueChanged;

            // Setup view
            this.ledPowerStageActive.LEDOnOffVarName = Params.Runtime.Device.State.PowerStageActive.FullName;
            // Each LED is bound by the parameter's full name, so the LED control resolves and
            // follows the value itself, with no handler in this class.
            this.ledSwitchLow.LEDOnOffVarName = Params.Runtime.Device.State.SwitchLow.FullName;
            this.ledSwitchHigh.LEDOnOffVarName = Params.Runtime.Device.State.SwitchHigh.FullName;
            this.ledHomingValid.LEDOnOffVarName = Params.Runtime.Device.State.HomingValid.FullName;
            this.ledSafeHalt.LEDOnOffVarName = Params.Runtime.Device.State.SafeHalt.FullName;
            this.ledExternalResistor.LEDOnOffVarName = Params.Runtime.Device.State.ExternalResistor.FullName;

            // Runs the updates once so that visibility and SafeTorqueOff match the current values,
            // since the handlers fire only on later changes.
            UpdateLedSafeHalt();
            UpdateLedExternalResistor();
            UpdateSafeTorqueOff();
        }

        /// <summary>
        /// Detaches the three handlers added in InitSP so the global parameters stop calling into
        /// this control, then runs base cleanup last, the reverse of InitSP's order.
        /// </summary>
        protected override void CleanupSP()
        {
            // Deregister value changed events
            Params.Drives.Device.Status.Online.ValueChanged -= OnlineStatus_ValueChanged;
            Params.CmmpAs.Configuration.Controller.Description.ValueChanged -= ControllerType_ValueChanged;
            Params.Runtime.Device.Safety.FSM.ModuleStatus.Value.ValueChanged -= SafetyStatus_ValueChanged;

            base.CleanupSP();
        }

        #region Notification handling

        /// <summary>
        /// A controller change re-evaluates both position-sharing LEDs together, keeping exactly
        /// one of them visible.
        /// </summary>
        private void ControllerType_ValueChanged(object sender, EventArgs e)
        {
            UpdateLedSafeHalt();
            UpdateLedExternalResistor();
        }

        private void SafetyStatus_ValueChanged(object sender, EventArgs e)
        {
            UpdateSafeTorqueOff();
        }

        private void OnlineStatus_ValueChanged(object sender, EventArgs e)
        {
            UpdateSafeTorqueOff();
        }

        private void UpdateLedSafeHalt()
        {
            // For an M3 controller IsM3Controller returns true, so safe halt is hidden and
            // external resistor is shown; for any other description the reverse holds.
            ledSafeHalt.Visible = !CmmpAsLogic.IsM3Controller(Params.CmmpAs.Configuration.Controller.Description.Value);
        }

        private void UpdateLedExternalResistor()
        {
            ledExternalResistor.Visible = CmmpAsLogic.IsM3Controller(Params.CmmpAs.Configuration.Controller.Description.Value);
        }

        private void UpdateSafeTorqueOff()
        {
            // When offline the value is forced to false instead of keeping the last safety
            // reading; when online it copies SafetyStateReached, and both online and safety-status
            // changes re-run this.
            if (Params.Drives.Device.Status.Online.Value)
            {
                Params.Runtime.Device.State.SafeTorqueOff.Value = Params.Runtime.Device.Safety.FSM.ModuleStatus.SafetyStateReached.Value;
            }
            else
            {
                Params.Runtime.Device.State.SafeTorqueOff.Value = false;
            }
        }
        #endregion Notification handling

        #endregion Implementation of CmmpAsUserControl
    }
}
