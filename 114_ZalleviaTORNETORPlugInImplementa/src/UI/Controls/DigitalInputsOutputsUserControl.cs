/*
 * Shows the drive's digital inputs and outputs as LEDs, and keeps their labels and bound variables
 * in step with the device state. InitSP hooks handlers to the Mode input, EnableOperation and the
 * motor TypeID, then does a first refresh; CleanupSP removes the same three handlers before
 * calling the base. SetupTranslations and SetupDataBinding set the fixed labels and bindings, then
 * call the mode-dependent helpers. A Mode or EnableOperation change reruns UpdateLedBinding, which
 * rewrites labels, then bindings, then DIN9's visibility. A motor type change reruns only the
 * visibility check.
 */
using Zallevia.Common.Translation;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.DatabaseAccess.Domain;

namespace Zallevia.TORNETOR.PlugInImplementation.Emca.UI.Controls
{
    public partial class DigitalInputsOutputsUserControl : CmmoBase.UI.Controls.UndockableUserControl
    {
        /// <summary>
        /// Holds the font the designer gives ledDOUT2 (italic, 8.25 pt). SetupTranslations puts it
        /// back on ledDOUT2 after its base call.
        /// </summary>
        private readonly System.Drawing.Font _italicFont;
        public DigitalInputsOutputsUserControl() : base()
        {

            //Dieser Aufruf ist für den Windows Form-Designer erforderlich.
            InitializeComponent();

            // Must come after InitializeComponent, because ledDOUT2 is only created there.
            _italicFont = ledDOUT2.Font;
        }

        protected override void InitSP()
        {
            base.InitSP();
            // Each handler added here has a matching removal in CleanupSP. A handler left attached
            // would keep rewriting a control that has already been cleaned up, so add or remove
            // subscriptions in both places together.
            Params.CmmoBase.Device.Status.IOBus.Inputs.Mode.ValueChanged += Mode_ValueChanged;
            Params.Drives.Device.Status.EnableOperation.ValueChanged += EnableOperation_ValueChanged;
            Params.CmmoBase.Data.Configuration.Motor.TypeID.ValueChanged += MotorTypeID_ValueChanged;
            // The first refresh reads the current Mode and EnableOperation values, so the labels
            // are right before any change event fires.
            UpdateLedBinding();
            UpdateBrakeLedVisible();
        }
        protected override void CleanupSP()
        {
            Params.CmmoBase.Device.Status.IOBus.Inputs.Mode.ValueChanged -= Mode_ValueChanged;
            Params.Drives.Device.Status.EnableOperation.ValueChanged -= EnableOperation_ValueChanged;
            Params.CmmoBase.Data.Configuration.Motor.TypeID.ValueChanged -= MotorTypeID_ValueChanged;
            base.CleanupSP();
        }

        protected override void SetupTranslations()
        {
            base.SetupTranslations();
            // ledDOUT2's text comes from the Runtime.DOUT2 variable. The designer leaves its
            // LabelText empty and sets Translate to false.
            ledDOUT2.TextVar = Params.CmmoBase.Runtime.DOUT2.FullName;
            ledDOUT2.Font = _italicFont;

            // oberer Teil
            groupBoxInputs.TranslationKey = Translations.OnlinePageDigitalIOInputs.ID; 
            groupBoxOutputs.TranslationKey = Translations.OnlinePageDigitalIOOutputs.ID; 

            // zusätzliche Eingänge
            ledDIN11.LabelTranslationKey = Translations.OnlinePageDigitalIOInputsControlEnableAckError.ID; 
            ledDIN12.LabelTranslationKey = Translations.OnlinePageDigitalIOInputsFlyingMeasureDIO.ID; 
            ledDIN13.LabelTranslationKey = Translations.OnlinePageDigitalIOInputsStoInput1.ID; 
            ledDIN14.LabelTranslationKey = Translations.OnlinePageDigitalIOInputsStoInput2.ID; 
            ledDIN15.LabelTranslationKey = Translations.OnlinePageDigitalIOInputsSwitchInput1.ID; 
            ledDIN16.LabelTranslationKey = Translations.OnlinePageDigitalIOInputsSwitchInput2.ID; 

            // zusätzliche Ausgänge
            ledDOUT1.LabelTranslationKey = Translations.OnlinePageDigitalIOOutputsReadyDIO.ID;
            ledDOUT2.LabelTranslationKey = Translations.OnlinePageDigitalIOOutputsConfigurable1.ID;

            // The labels for DIN1–DIN10 and DOUT3/DOUT4 depend on the mode. They are set in a
            // helper so that setup and later Mode or EnableOperation changes use the same code.
            SetEaLedBinding_Translations();
        }

        protected override void SetupDataBinding()
        {
            base.SetupDataBinding();

            // zusätzliche Eingänge
            ledDIN11.LEDOnOffVarName = Params.CmmoBase.Device.Status.IOBus.Inputs.ControlEnable.FullName;
            ledDIN12.LEDOnOffVarName = Params.CmmoBase.Device.Status.IOBus.Inputs.FlyingMeasure.FullName;
            ledDIN13.LEDOnOffVarName = Params.CmmoBase.Device.Status.IOBus.Inputs.StoInput1.FullName;
            ledDIN14.LEDOnOffVarName = Params.CmmoBase.Device.Status.IOBus.Inputs.StoInput2.FullName;
            ledDIN15.LEDOnOffVarName = Params.CmmoBase.Device.Status.IOBus.Inputs.SwitchInput1.FullName;
            ledDIN16.LEDOnOffVarName = Params.CmmoBase.Device.Status.IOBus.Inputs.SwitchInput2.FullName;

            // zusätzliche Ausgänge
            ledDOUT1.LEDOnOffVarName = Params.CmmoBase.Device.Status.IOBus.Outputs.Ready.FullName;
            ledDOUT2.TextVar = Params.CmmoBase.Runtime.DOUT2.FullName;
            ledDOUT2.LEDOnOffVarName = Params.CmmoBase.Device.Status.IOBus.Outputs.Configurable1.FullName;

            // Same split as the labels: the mode-dependent bindings come from the helper that
            // UpdateLedBinding also calls.
            SetEaLedBinding_DataBinding();
        }

        protected override void SetupHelp()
        {
            // The bookmarks are literal strings that equal the field names. Renaming a control
            // field does not change them, and the help file keys on these strings.
            HelpInfo.HelpFile = "DigitalInputsOutputs";

            ledDIN1.HelpInfo.Bookmark = "ledDIN1";
            ledDIN2.HelpInfo.Bookmark = "ledDIN2";
            ledDIN3.HelpInfo.Bookmark = "ledDIN3";
            ledDIN4.HelpInfo.Bookmark = "ledDIN4";
            ledDIN5.HelpInfo.Bookmark = "ledDIN5";
            ledDIN6.HelpInfo.Bookmark = "ledDIN6";
            ledDIN7.HelpInfo.Bookmark = "ledDIN7";
            ledDIN8.HelpInfo.Bookmark = "ledDIN8";
            ledDIN9.HelpInfo.Bookmark = "ledDIN9";
            ledDIN10.HelpInfo.Bookmark = "ledDIN10";
            ledDIN11.HelpInfo.Bookmark = "ledDIN11";
            ledDIN12.HelpInfo.Bookmark = "ledDIN12";
            ledDIN13.HelpInfo.Bookmark = "ledDIN13";
            ledDIN14.HelpInfo.Bookmark = "ledDIN14";
            ledDIN15.HelpInfo.Bookmark = "ledDIN15";
            ledDIN16.HelpInfo.Bookmark = "ledDIN16";
            ledDOUT1.HelpInfo.Bookmark = "ledDOUT1";
            ledDOUT2.HelpInfo.Bookmark = "ledDOUT2";
            ledDOUT3.HelpInfo.Bookmark = "ledDOUT3";
            ledDOUT4.HelpInfo.Bookmark = "ledDOUT4";
        }

        private void Mode_ValueChanged(object sender, System.EventArgs e)
        {
            UpdateLedBinding();
        }

        private void EnableOperation_ValueChanged(object sender, System.EventArgs e)
        {
            UpdateLedBinding();
        }

        private void MotorTypeID_ValueChanged(object sender, System.EventArgs e)
        {
            UpdateBrakeLedVisible();
        }

        /// <summary>
        /// Labels must be written before UpdateBrakeLedVisible runs, because it decides DIN9's
        /// visibility by reading ledDIN9.LabelTranslationKey. In the reverse order it would test
        /// the previous label.
        /// </summary>
        private void UpdateLedBinding()
        {
            SetEaLedBinding_Translations();
            SetEaLedBinding_DataBinding();
            UpdateBrakeLedVisible();
        }

        /// <summary>
        /// When Mode is true, DIN6, DIN8, DIN9 and DOUT3 get the jog, teach and teach-acknowledge
        /// labels. Otherwise they get set selection 32, start, open brake or delete rest distance,
        /// and start acknowledge. The other inputs keep one label in both modes.
        /// </summary>
        private void SetEaLedBinding_Translations()
        {
            // These inputs are weighted 1, 2, 4, 8 and 16. While Mode is off DIN6 adds 32, so for
            // example DIN1, DIN3 and DIN6 on would select 1 + 4 + 32 = 37.
            ledDIN1.LabelTranslationKey = Translations.OnlinePageDigitalIOInputsSetSelection1.ID; 
            ledDIN2.LabelTranslationKey = Translations.OnlinePageDigitalIOInputsSetSelection2.ID; 
            ledDIN3.LabelTranslationKey = Translations.OnlinePageDigitalIOInputsSetSelection4.ID; 
            ledDIN4.LabelTranslationKey = Translations.OnlinePageDigitalIOInputsSetSelection8.ID; 
            ledDIN5.LabelTranslationKey = Translations.OnlinePageDigitalIOInputsSetSelection16.ID; 
            ledDIN7.LabelTranslationKey = Translations.OnlinePageDigitalIOInputsMode.ID; 
            ledDIN10.LabelTranslationKey = Translations.OnlinePageDigitalIOInputsStop.ID; 
            ledDOUT4.LabelTranslationKey = Translations.OnlinePageDigitalIOOutputsMotionComplete.ID; 

            // positionsbasierter Modus
            if (Params.CmmoBase.Device.Status.IOBus.Inputs.Mode.Value) {
                ledDIN6.LabelTranslationKey = Translations.OnlinePageDigitalIOInputsJogPositive.ID; 
                ledDIN8.LabelTranslationKey = Translations.OnlinePageDigitalIOInputsTeach.ID; 
                ledDIN9.LabelTranslationKey = Translations.OnlinePageDigitalIOInputsJogNegative.ID; 
                ledDOUT3.LabelTranslationKey = Translations.OnlinePageDigitalIOOutputsTeachAcknowledge.ID; 
            } 
            // speed- oder torquemodusbasierter Modus
            else 
            {
                ledDIN6.LabelTranslationKey = Translations.OnlinePageDigitalIOInputsSetSelection32.ID; 
                ledDIN8.LabelTranslationKey = Translations.OnlinePageDigitalIOInputsStart.ID; 

                // Only the label of DIN9 depends on EnableOperation. Its binding in this branch is
                // OpenBrakeDeleteDistance in both cases.
                if (!Params.Drives.Device.Status.EnableOperation.Value) {
                    ledDIN9.LabelTranslationKey = Translations.OnlinePageDigitalIOInputsOpenBrake.ID; 
                } else {
                    ledDIN9.LabelTranslationKey = Translations.OnlinePageDigitalIOInputsDeleteRestDistance.ID; 
                }
                ledDOUT3.LabelTranslationKey = Translations.OnlinePageDigitalIOOutputsStartAcknowledge.ID; 
            }
        }

        /// <summary>
        /// The branches here mirror those in SetEaLedBinding_Translations and test the same Mode
        /// value. If the two disagree, an LED shows one signal under another signal's label.
        /// </summary>
        private void SetEaLedBinding_DataBinding()
        {
            ledDIN1.LEDOnOffVarName = Params.CmmoBase.Device.Status.IOBus.Inputs.PositionNumber1.FullName;
            ledDIN2.LEDOnOffVarName = Params.CmmoBase.Device.Status.IOBus.Inputs.PositionNumber2.FullName;
            ledDIN3.LEDOnOffVarName = Params.CmmoBase.Device.Status.IOBus.Inputs.PositionNumber3.FullName;
            ledDIN4.LEDOnOffVarName = Params.CmmoBase.Device.Status.IOBus.Inputs.PositionNumber4.FullName;
            ledDIN5.LEDOnOffVarName = Params.CmmoBase.Device.Status.IOBus.Inputs.PositionNumber5.FullName;
            ledDIN7.LEDOnOffVarName = Params.CmmoBase.Device.Status.IOBus.Inputs.Mode.FullName;
            ledDIN10.LEDOnOffVarName = Params.CmmoBase.Device.Status.IOBus.Inputs.Stop.FullName;

            // positionsbasierter Modus
            if (Params.CmmoBase.Device.Status.IOBus.Inputs.Mode.Value) {
                ledDIN6.LEDOnOffVarName = Params.CmmoBase.Device.Status.IOBus.Inputs.JogPositive.FullName;
                ledDIN8.LEDOnOffVarName = Params.CmmoBase.Device.Status.IOBus.Inputs.Teach.FullName;
                ledDIN9.LEDOnOffVarName = Params.CmmoBase.Device.Status.IOBus.Inputs.JogNegative.FullName;
                ledDOUT3.LEDOnOffVarName = Params.CmmoBase.Device.Status.IOBus.Outputs.AckTeach.FullName;
            } 
            // speed- oder torquemodusbasierter Modus
            else {
                ledDIN6.LEDOnOffVarName = Params.CmmoBase.Device.Status.IOBus.Inputs.PositionNumber6.FullName;
                ledDIN8.LEDOnOffVarName = Params.CmmoBase.Device.Status.IOBus.Inputs.Start.FullName;
                // The binding is the same whether EnableOperation is on or off; only the label
                // chosen above differs.
                ledDIN9.LEDOnOffVarName = Params.CmmoBase.Device.Status.IOBus.Inputs.OpenBrakeDeleteDistance.FullName;
                ledDOUT3.LEDOnOffVarName = Params.CmmoBase.Device.Status.IOBus.Outputs.AckStart.FullName;
            }

            // DOUT4 always binds to MotionComplete, whatever the mode.
            ledDOUT4.LEDOnOffVarName = Params.CmmoBase.Device.Status.IOBus.Outputs.MotionComplete.FullName;
        }

        /// <summary>
        /// DIN9 is hidden only in one case: its label is the open-brake key and the repository
        /// finds a motor whose Brake is false. Every other case shows it, including a missing
        /// controller or motor. Example: Mode off and EnableOperation off give the OpenBrake label,
        /// and a motor without a brake then hides DIN9. With Mode on the label is JogNegative, so
        /// DIN9 stays visible.
        /// </summary>
        private void UpdateBrakeLedVisible()
        {
            if (ledDIN9.LabelTranslationKey == Translations.OnlinePageDigitalIOInputsOpenBrake.ID) {
                // The local named controllerType holds the motor TypeID. It is passed as the motor
                // id to GetMotorById, together with the controller found by the controller TypeID.
                int controllerType = Params.CmmoBase.Data.Configuration.Motor.TypeID.Value;
                Controller controller = RepositoryFactory.GetControllerRepository().GetControllerById(Params.CmmoBase.Data.Configuration.Controller.TypeID.Value);
                // When no controller matches, the motor lookup is skipped and motor stays null,
                // which leads to the visible branch below.
                Motor motor = controller != null ? RepositoryFactory.GetMotorRepository().GetMotorById(controller, controllerType) : null;

                if (motor != null) {
                    ledDIN9.Visible = motor.Brake;
                } else {
                    ledDIN9.Visible = true;
                }
            } else {
                // Any non-brake label (jog negative or delete rest distance) must leave DIN9
                // visible. This also undoes an earlier hide after a mode or enable change.
                ledDIN9.Visible = true;
            }
        }
    }
}
