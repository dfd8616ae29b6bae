/*
 * Base page for safety parameter views that links an option-slot-3 display and eight DIP-switch
 * controls to device variables, and gives derived pages helpers for safety-module changes. The
 * override methods fill in bindings, translation keys and a help bookmark on the controls built by
 * InitializeComponent. SafetyRelated recolours the option-slot panel. ModuleChangeDetected reads
 * the device error, and ConfirmModule, after operator approval, sends confirm, store and reset
 * commands through ServiceProvider.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Forms.Menu;

using Zallevia.TORNETOR.PlugInBase.Drives.Configuration;
using Zallevia.TORNETOR.PlugInBase.Drives.Configuration.Messages;
using Zallevia.TORNETOR.PlugInBase.Drives.Dialog;
using Zallevia.TORNETOR.PlugInBase.Drives.Trace.TraceControl;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.UI.ParameterPages.Controller.Safety
{
    public partial class BaseSafetyPage : CmmpAsMainPage
    {
        #region Methods

        /// <summary>
        /// Default constructor of the <see cref="BaseSafetyPage"/> class.
        /// </summary>
        protected BaseSafetyPage()
        {
            // The constructor is protected, so only derived pages create instances;
            // InitializeComponent must run first because every other method here uses the controls
            // it creates.
            InitializeComponent();
        }

        /// <summary>
        /// Setup the data binding to the view.
        /// </summary>
        protected override void SetupDataBinding()
        {
            // The option slot value is cast to Variable before it is bound as the read-only
            // panel's value.
            this.roValuePanelOptionSlot3.ValueVarLink = (Variable) this.Params.CmmpAs.Configuration.OptionSlot3;
            // Switches indices 0 to 7 map in order to controls 1 to 8, which the designer stacks
            // top to bottom; changing an index changes which row shows that switch's state.
            this.dipSwitchUserControl1.SwitchedOnVarLink = this.Params.Runtime.Device.Safety.FSM.DipSwitch.Switches[0].SwitchedOn;
            this.dipSwitchUserControl2.SwitchedOnVarLink = this.Params.Runtime.Device.Safety.FSM.DipSwitch.Switches[1].SwitchedOn;
            this.dipSwitchUserControl3.SwitchedOnVarLink = this.Params.Runtime.Device.Safety.FSM.DipSwitch.Switches[2].SwitchedOn;
            this.dipSwitchUserControl4.SwitchedOnVarLink = this.Params.Runtime.Device.Safety.FSM.DipSwitch.Switches[3].SwitchedOn;
            this.dipSwitchUserControl5.SwitchedOnVarLink = this.Params.Runtime.Device.Safety.FSM.DipSwitch.Switches[4].SwitchedOn;
            this.dipSwitchUserControl6.SwitchedOnVarLink = this.Params.Runtime.Device.Safety.FSM.DipSwitch.Switches[5].SwitchedOn;
            this.dipSwitchUserControl7.SwitchedOnVarLink = this.Params.Runtime.Device.Safety.FSM.DipSwitch.Switches[6].SwitchedOn;
            this.dipSwitchUserControl8.SwitchedOnVarLink = this.Params.Runtime.Device.Safety.FSM.DipSwitch.Switches[7].SwitchedOn;

            // All eight switches share one enabling variable, the device online status, so they
            // are enabled or disabled together.
            this.dipSwitchUserControl1.EnabledVarLink = this.Params.Drives.Device.Status.Online;
            this.dipSwitchUserControl2.EnabledVarLink = this.Params.Drives.Device.Status.Online;
            this.dipSwitchUserControl3.EnabledVarLink = this.Params.Drives.Device.Status.Online;
            this.dipSwitchUserControl4.EnabledVarLink = this.Params.Drives.Device.Status.Online;
            this.dipSwitchUserControl5.EnabledVarLink = this.Params.Drives.Device.Status.Online;
            this.dipSwitchUserControl6.EnabledVarLink = this.Params.Drives.Device.Status.Online;
            this.dipSwitchUserControl7.EnabledVarLink = this.Params.Drives.Device.Status.Online;
            this.dipSwitchUserControl8.EnabledVarLink = this.Params.Drives.Device.Status.Online;
        }

        /// <summary>
        /// Setup the translation keys used by this view.
        /// </summary>
        protected override void SetupTranslations()
        {
            // This translation key replaces the designer's placeholder title on the header group
            // box.
            this.groupBoxSafetyHeader.TranslationKey = "CmmpAs.UI.ParameterPages.Controller.Safety.BaseSafetyPage.Text.BaseConfiguration";
            this.roValuePanelOptionSlot3.LabelTranslationKey = "CmmpAs.UI.ParameterPages.Controller.Safety.BaseSafetyPage.Text.OptionSlot3";
        }

        /// <summary>
        /// Setup the help integration.
        /// </summary>
        protected override void SetupHelp()
        {
            this.roValuePanelOptionSlot3.HelpInfo.Bookmark = "OptionSlot3";
        }
        #endregion // Methods

        #region Properties

        /// <summary>
        /// Hilite Attribute Field
        /// </summary>
        protected bool SafetyRelated
        {
            get { return this.safetyRelated; }

            set
            {
                this.safetyRelated = value;
                // Setting true paints the panel yellow; false restores the system control colour
                // the designer sets, so the flag and the colour always change together.
                this.roValuePanelOptionSlot3.BackColor = this.safetyRelated ? Color.Yellow : SystemColors.Control;
            }
        }
        #endregion //Properties
        
        #region Help Methods

        /// <summary>
        /// If the operator confirms, a commands sent to servo drive to confirm the safety module.
        /// After that device is stored and a reset is sent to the device.
        /// </summary>
        protected void ConfirmModule()
        {
            // Shows an OK/Cancel box owned by this page, with its text and caption given as
            // translation keys.
            DialogResult resultModuleChange = Zallevia.TORNETOR.PlugInBase.Drives.Dialog.MessageBox.Show(this, ServiceProvider,
                                                                "CmmpAs.UI.ParameterPages.Controller.Safety.BaseSafetyPage.Messages.ConfirmModuleChange.Text",
                                                                "CmmpAs.UI.ParameterPages.Controller.Safety.BaseSafetyPage.Messages.ConfirmModuleChange.Caption",
                                                                MessageBoxButtons.OKCancel,
                                                                MessageBoxIcon.Asterisk);

            // Only OK sends commands; any other result leaves the device untouched. When
            // confirmed, three commands go out in a fixed order: confirm the module, store, then
            // reset.
            if (resultModuleChange == DialogResult.OK)
            {
                // confirm new safety module
                ServiceProvider.SendCommand(Commands.ConfirmModuleChange);

                // store device
                ServiceProvider.SendCommand(Commands.Store);
            
                // and reset device
                ServiceProvider.SendCommand(Commands.Reset);             
            }
        }

        /// <summary>
        /// Read the error code and checks for safety module changed. 
        /// </summary>
        protected bool ModuleChangeDetected()
        {
            // The error is requested first, so ErrorCode is read only after that command has been
            // sent.
            ServiceProvider.SendCommand(Commands.ReadDeviceError);
            int myErrorCode = Params.Drives.Device.Data.ErrorCode.Value;

            // The mask 0xFF0F ignores bits 4 to 7, so any code that differs from 0x3302 or 0x3303
            // only in that nibble matches; for example, 0x3352 & 0xFF0F gives 0x3302 and returns
            // true, while 0x3402 stays 0x3402 and returns false.
            return (0x3302 == (myErrorCode & 0xFF0F)) ||
                   (0x3303 == (myErrorCode & 0xFF0F));
        }
        #endregion // Help Methods

        /// <summary>
        /// Safety Hilite flag.
        /// </summary>
        private bool safetyRelated;

    }
}
