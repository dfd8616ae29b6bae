/*
 * Runs a manual-motion page for a two-axis device. Jog, single-step and stop buttons send named
 * commands through the service provider, and a teach button copies the actual X/Y position into
 * whichever setting was chosen last. Which buttons are enabled is worked out again from the
 * connection, motion, homing, control and input-validity variables each time one of their change
 * events fires. Handlers are attached at two levels: InitSP/CleanupSP keep the record-table
 * selection, validity and focus-command handlers for the page's whole life, while
 * OnSelection/OnDeselection keep the motion and status handlers only while the page is shown. The
 * _teachMode field links the focus commands, the record table and the teach button.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Forms.Trace;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Properties;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls;
using SourceGrid2;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.OnlinePages
{
    /// <summary>
    /// Adds manual-motion controls and a teach target selector to the device-status page it derives
    /// from; the deviceStateUserControl positioned in InitializeComponent belongs to that base.
    /// </summary>
    public class ManualMoveOnlinePage : DeviceStatusOnlinePage
    {
        /// <summary>
        /// Motion-based permission for the single-step buttons, set by UpdateButtons; the buttons
        /// themselves are enabled only when this is true and both the increment and velocity inputs
        /// are valid, so the flag must be kept apart from the buttons' Enabled state.
        /// </summary>
        private bool _singleStepButtonsEnabled;

        /// <summary>
        /// Target the teach button writes to; None keeps the button disabled, and the focus
        /// commands and record-table events switch it between the other values.
        /// </summary>
        private TeachModes _teachMode = TeachModes.None;

        #region Windows-Designer

        /// <summary>
        /// Owns the group box and tooltip provider created with it in InitializeComponent, so
        /// Dispose can release them together.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private CmmoBaseTestModeUserControl testModeUserControl;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxManualControl;
        private CmmoBaseValuePanel valuePanelVelocity;
        private CmmoBaseValuePanel valuePanelIncrement;
        private Zallevia.EditorSDK.Forms.Label labelSingleStep;
        private Zallevia.EditorSDK.Forms.Label labelJogMode;
        private Zallevia.EditorSDK.Forms.TextBox textBoxCurrentPositionX;
        private Zallevia.EditorSDK.Forms.Label labelCurrentPositionUnitX;
        private Zallevia.EditorSDK.Forms.Button buttonTeach;
        private Zallevia.EditorSDK.Forms.Button buttonJogRightX;
        private Zallevia.EditorSDK.Forms.Button buttonJogLeftX;
        private Zallevia.EditorSDK.Forms.Button buttonSingleStepRightX;
        private Zallevia.EditorSDK.Forms.Button buttonSingleStepLeftX;
        private Zallevia.EditorSDK.Forms.Button buttonJogLeftY;
        private Zallevia.EditorSDK.Forms.Button buttonJogRightY;
        private Zallevia.EditorSDK.Forms.Button buttonSingleStepLeftY;
        private Zallevia.EditorSDK.Forms.Button buttonSingleStepRightY;
        private Zallevia.EditorSDK.Forms.Label labelCurrentPosition;
        private Zallevia.EditorSDK.Forms.Label labelAxisY;
        private Zallevia.EditorSDK.Forms.Label labelAxisX;
        private Zallevia.EditorSDK.Forms.TextBox textBoxCurrentPositionY;
        private Zallevia.EditorSDK.Forms.Label labelCurrentPositionUnitY;
        private Zallevia.EditorSDK.Forms.Button buttonStop;
        private ToolTipProvider toolTipProvider;

        #endregion Windows-Designer

        #region ctr

        public ManualMoveOnlinePage()
        {
            // Must run first so every control field exists before the help settings below and the
            // Setup* overrides touch them.
            InitializeComponent();

            // Replaces the "OnlinePageDeviceStatus" help file that InitializeComponent assigns, so
            // it has to come after that call; the test-mode control is then pointed at the same
            // file.
            this.HelpInfo.HelpFile = "OnlinePageManualMove";
            testModeUserControl.HelpFile = this.HelpInfo.HelpFile;
        }

        #endregion ctr

        #region Windows-Designer

        /// <summary>
        /// Assigns translation keys rather than text; the teach button starts with its inactive
        /// key, and UpdateButtonTeach later swaps it for the key matching _teachMode.
        /// </summary>
        protected override void SetupTranslations()
        {
            base.SetupTranslations();
            this.groupBoxManualControl.TranslationKey = Translations.OnlinePageManualMoveManualControlGroupbox.ID;
            this.valuePanelIncrement.LabelTranslationKey = Translations.OnlinePageManualMoveIncrement.ID;
            this.valuePanelVelocity.LabelTranslationKey = Translations.OnlinePageManualMoveVelocity.ID;
            this.labelSingleStep.TranslationKey = Translations.OnlinePageManualMoveSingleStepLabel.ID;
            this.labelJogMode.TranslationKey = Translations.OnlinePageManualMoveContStepLabel.ID;
            this.labelCurrentPosition.TranslationKey = Translations.OnlinePageManualMoveCurrentPositionLabel.ID;
            this.labelAxisX.TranslationKey = Translations.OnlinePageManualMoveAxisXLabel.ID;
            this.labelAxisY.TranslationKey = Translations.OnlinePageManualMoveAxisYLabel.ID;
            this.buttonTeach.TranslationKey = Translations.OnlinePageManualMoveButtonTeachInactive.ID;
        }

        /// <summary>
        /// Binds the increment and velocity panels to limited plugin variables and shows the
        /// device's actual X and Y positions read-only; the same actual-position variables are what
        /// TeachPosition copies.
        /// </summary>
        protected override void SetupDataBinding()
        {
            valuePanelIncrement.LimitedValueVarLink = this.Params.CmmoBase.Plugin.ManualMove.Increment;
            valuePanelVelocity.LimitedValueVarLink = this.Params.CmmoBase.Plugin.ManualMove.Velocity;
            this.textBoxCurrentPositionX.ValueVarLink = ((Variable)(this.Params.CmmoBase.Device.Data.ActualPositionX));
            this.textBoxCurrentPositionY.ValueVarLink = ((Variable)(this.Params.CmmoBase.Device.Data.ActualPositionY));
        }

        /// <summary>
        /// Both position text boxes and their unit labels share the "Position" unit type, so the
        /// values and the unit text shown next to them stay consistent.
        /// </summary>
        protected override void SetupUnitTypes()
        {
            valuePanelIncrement.UnitType = "Position";
            valuePanelVelocity.UnitType = "Velocity";
            textBoxCurrentPositionX.UnitType = "Position";
            labelCurrentPositionUnitX.UnitType = "Position";
            textBoxCurrentPositionY.UnitType = "Position";
            labelCurrentPositionUnitY.UnitType = "Position";
        }

        /// <summary>
        /// Help bookmarks are plain strings that must match entries in the help file set in the
        /// constructor.
        /// </summary>
        protected override void SetupHelp()
        {
            valuePanelIncrement.Bookmark = "StepSize";
            valuePanelVelocity.Bookmark = "Velocity";
            buttonJogLeftX.HelpInfo.Bookmark = "JogLeftX";
            buttonJogLeftY.HelpInfo.Bookmark = "JogLeftY";
            buttonJogRightX.HelpInfo.Bookmark = "JogRightX";
            buttonJogRightY.HelpInfo.Bookmark = "JogRightY";
            buttonSingleStepLeftX.HelpInfo.Bookmark = "SingeStepLeftX";
            buttonSingleStepLeftY.HelpInfo.Bookmark = "SingeStepLeftY";
            buttonSingleStepRightX.HelpInfo.Bookmark = "SingeStepRightX";
            buttonSingleStepRightY.HelpInfo.Bookmark = "SingeStepRightY";
            buttonStop.HelpInfo.Bookmark = "Stop";
            buttonTeach.HelpInfo.Bookmark = "Teach";
        }

        /// <summary>
        /// The teach button's tooltip is left out here because it depends on _teachMode and is set
        /// in UpdateButtonTeach.
        /// </summary>
        protected override void SetupToolTips()
        {
            TooltipProvider.SetToolTip(buttonJogLeftX, Translations.OnlinePageManualMoveToolTipJogLeftX.ID);
            TooltipProvider.SetToolTip(buttonJogLeftY, Translations.OnlinePageManualMoveToolTipJogLeftY.ID);
            TooltipProvider.SetToolTip(buttonJogRightX, Translations.OnlinePageManualMoveToolTipJogRightX.ID);
            TooltipProvider.SetToolTip(buttonJogRightY, Translations.OnlinePageManualMoveToolTipJogRightY.ID);
            TooltipProvider.SetToolTip(buttonSingleStepLeftX, Translations.OnlinePageManualMoveToolTipSingeStepLeftX.ID);
            TooltipProvider.SetToolTip(buttonSingleStepLeftY, Translations.OnlinePageManualMoveToolTipSingeStepLeftY.ID);
            TooltipProvider.SetToolTip(buttonSingleStepRightX, Translations.OnlinePageManualMoveToolTipSingeStepRightX.ID);
            TooltipProvider.SetToolTip(buttonSingleStepRightY, Translations.OnlinePageManualMoveToolTipSingeStepRightY.ID);
        }

        #endregion Windows-Designer

        #region Init, CleanUp
        protected override void InitSP()
        {
            // The base page is initialised before this page adds its own handlers to the shared
            // variables.
            base.InitSP();

            this.testModeUserControl.UndockedVar = this.Params.CmmoBase.Plugin.Status.Docking.TestMode;

            // Kept for the page's whole life, not just while it is selected, so a record-table
            // selection made on another page still sets the teach target.
            this.Params.CmmoBase.Runtime.RecordTable.Selected.ValueChanged += new EventHandler(RecordTableSelectedValueChanged);

            // Either input turning invalid must disable the single-step buttons, since each step
            // sends Increment as its distance.
            this.Params.CmmoBase.Plugin.ManualMove.Increment.ValidChanged += new EventHandler(IncrementVarValidChanged);
            this.Params.CmmoBase.Plugin.ManualMove.Velocity.ValidChanged += new EventHandler(VelocityVarValidChanged);

            // Focus commands from other views pick the teach target; each handler below stores one
            // TeachModes value and refreshes the button.
            this.ServiceProvider.RegCommandHandler("AxisZeroPointGotFocus", new CommandEventHandler(AxisZeroPointGotFocusCommand));
            this.ServiceProvider.RegCommandHandler("ProjectZeroPointGotFocus", new CommandEventHandler(ProjectZeroPointGotFocusCommand));
            this.ServiceProvider.RegCommandHandler("SoftwareLimitPositiveGotFocus", new CommandEventHandler(SoftwareLimitPositiveGotFocusCommand));
            this.ServiceProvider.RegCommandHandler("SoftwareLimitNegativeGotFocus", new CommandEventHandler(SoftwareLimitNegativeGotFocusCommand));
            this.ServiceProvider.RegCommandHandler("TeachLostFocus", new CommandEventHandler(TeachLostFocusCommand));

            // Clamps the record-table defaults once at start-up, before any teach into an empty
            // record can copy them.
            UpdateDefaults();
        }



        /// <summary>
        /// Mirrors InitSP exactly; removing a newly built delegate works because C# delegates with
        /// the same target and method compare equal.
        /// </summary>
        protected override void CleanupSP()
        {
            this.Params.CmmoBase.Runtime.RecordTable.Selected.ValueChanged -= new EventHandler(RecordTableSelectedValueChanged);

            this.Params.CmmoBase.Plugin.ManualMove.Increment.ValidChanged -= new EventHandler(IncrementVarValidChanged);
            this.Params.CmmoBase.Plugin.ManualMove.Velocity.ValidChanged -= new EventHandler(VelocityVarValidChanged);

            this.ServiceProvider.UnregCommandHandler("AxisZeroPointGotFocus", new CommandEventHandler(AxisZeroPointGotFocusCommand));
            this.ServiceProvider.UnregCommandHandler("ProjectZeroPointGotFocus", new CommandEventHandler(ProjectZeroPointGotFocusCommand));
            this.ServiceProvider.UnregCommandHandler("SoftwareLimitPositiveGotFocus", new CommandEventHandler(SoftwareLimitPositiveGotFocusCommand));
            this.ServiceProvider.UnregCommandHandler("SoftwareLimitNegativeGotFocus", new CommandEventHandler(SoftwareLimitNegativeGotFocusCommand));
            this.ServiceProvider.UnregCommandHandler("TeachLostFocus", new CommandEventHandler(TeachLostFocusCommand));

            // Base cleanup runs last, the reverse of the order in InitSP.
            base.CleanupSP();
        }

        #endregion Init and CleanUp

        #region Public

        /// <summary>
        /// Motion and status handlers are attached only while the page is visible, and the two
        /// Update calls then sync the buttons with values that may have changed while it was
        /// hidden.
        /// </summary>
        public override void OnSelection()
        {
            base.OnSelection();

            this.Params.CmmoBase.Plugin.Status.Motion.Moving.ValueChanged += new EventHandler(MovingValueChanged);
            this.Params.CmmoBase.Plugin.Status.Motion.Mode.ValueChanged += new EventHandler(ModeValueChanged);
            this.Params.CmmoBase.Device.Status.HomingValid.ValueChanged += new EventHandler(HomingValidValueChanged);
            this.Params.Drives.Device.Status.TORNETORControlAndEnableOperation.ValueChanged +=new EventHandler(TornetorControlAndEnableOperationValueChanged);

            // A row change always forces PositionTable mode; see
            // RecordTableSelectedRowValueChanged.
            this.Params.CmmoBase.Runtime.RecordTable.Selection.Row.ValueChanged += new EventHandler(RecordTableSelectedRowValueChanged);

            this.Params.Drives.Device.Status.Online.ValueChanged += new System.EventHandler(OnlineValueChanged);

            UpdateButtons();
            UpdateButtonTeach();
        }

        /// <summary>
        /// Detaches exactly the handlers attached in OnSelection, before the base deselection runs.
        /// </summary>
        public override void OnDeselection()
        {
            this.Params.CmmoBase.Plugin.Status.Motion.Moving.ValueChanged -= new EventHandler(MovingValueChanged);
            this.Params.CmmoBase.Plugin.Status.Motion.Mode.ValueChanged -= new EventHandler(ModeValueChanged);
            this.Params.CmmoBase.Device.Status.HomingValid.ValueChanged -= new EventHandler(HomingValidValueChanged);
            this.Params.Drives.Device.Status.TORNETORControlAndEnableOperation.ValueChanged -= new EventHandler(TornetorControlAndEnableOperationValueChanged);

            this.Params.CmmoBase.Runtime.RecordTable.Selection.Row.ValueChanged -= new EventHandler(RecordTableSelectedRowValueChanged);

            this.Params.Drives.Device.Status.Online.ValueChanged -= new System.EventHandler(OnlineValueChanged);

            base.OnDeselection();
        }

        #endregion Public

        #region OnPropertyChanged

        /// <summary>
        /// Control-and-enable state decides whether jog and single-step are allowed while idle.
        /// </summary>
        void TornetorControlAndEnableOperationValueChanged(object sender, EventArgs e)
        {
            UpdateButtons();
        }

        /// <summary>
        /// Homing validity affects both the single-step buttons and the teach button, so both
        /// refresh.
        /// </summary>
        void HomingValidValueChanged(object sender, System.EventArgs e)
        {
            UpdateButtons();
            UpdateButtonTeach();
        }

        private void ModeValueChanged(object sender, System.EventArgs e)
        {
            UpdateButtons();
        }

        private void MovingValueChanged(object sender, System.EventArgs e)
        {
            UpdateButtons();
        }

        /// <summary>
        /// Online state is an input to the teach button only; the motion buttons depend on
        /// ConnectionStatus instead.
        /// </summary>
        void OnlineValueChanged(object sender, System.EventArgs e)
        {
            UpdateButtonTeach();
        }

        /// <summary>
        /// Only re-evaluates the single-step buttons; the stored motion permission is left
        /// unchanged.
        /// </summary>
        void IncrementVarValidChanged(object sender, System.EventArgs e)
        {
            UpdateSingleStepButtonsEnabled();
        }

        void VelocityVarValidChanged(object sender, System.EventArgs e)
        {
            UpdateSingleStepButtonsEnabled();
        }

        /// <summary>
        /// Stop sends the same command that the jog buttons send on mouse-up.
        /// </summary>
        private void ButtonStop_Click(object sender, System.EventArgs e)
        {
            Stop();
        }

        /// <summary>
        /// Selecting this target shows its caption, but TeachPosition writes nothing for it.
        /// </summary>
        private void AxisZeroPointGotFocusCommand(string command, CommandEventArgs e)
        {
            _teachMode = TeachModes.AxisZeroPoint;
            UpdateButtonTeach();
        }

        void ProjectZeroPointGotFocusCommand(string command, CommandEventArgs e)
        {
            _teachMode = TeachModes.ProjectZeroPoint;
            UpdateButtonTeach();
        }

        private void SoftwareLimitNegativeGotFocusCommand(string command, CommandEventArgs e)
        {
            _teachMode = TeachModes.SoftwareLimitNegative;
            UpdateButtonTeach();
        }

        private void SoftwareLimitPositiveGotFocusCommand(string command, CommandEventArgs e)
        {
            _teachMode = TeachModes.SoftwareLimitPositive;
            UpdateButtonTeach();
        }

        /// <summary>
        /// Clears the target, which disables the teach button in UpdateButtonTeach.
        /// </summary>
        private void TeachLostFocusCommand(string command, CommandEventArgs e)
        {
            _teachMode = TeachModes.None;
            UpdateButtonTeach();
        }

        /// <summary>
        /// The table row is zero-based while PositionListIndex is one-based; for example, row 4
        /// stores 5, and the teach button then reads as position 5.
        /// </summary>
        void RecordTableSelectedRowValueChanged(object sender, EventArgs e)
        {
            _teachMode = TeachModes.PositionTable;
            this.Params.CmmoBase.Plugin.Configuration.PositionListIndex.Value = this.Params.CmmoBase.Runtime.RecordTable.Selection.Row.Value + 1;
            UpdateButtonTeach();
        }

        /// <summary>
        /// The index is refreshed even on deselection. Leaving the table resets the target only if
        /// it is still PositionTable, so a zero-point or limit target chosen in the meantime is
        /// kept.
        /// </summary>
        private void RecordTableSelectedValueChanged(object sender, System.EventArgs e)
        {
            this.Params.CmmoBase.Plugin.Configuration.PositionListIndex.Value = this.Params.CmmoBase.Runtime.RecordTable.Selection.Row.Value + 1;
            if (this.Params.CmmoBase.Runtime.RecordTable.Selected.Value)
            {
                _teachMode = TeachModes.PositionTable;
            }
            else
            {
                if (_teachMode == TeachModes.PositionTable)
                {
                    _teachMode = TeachModes.None;
                }
            }
            UpdateButtonTeach();
        }

        /// <summary>
        /// Sends ReadProjectZeroPoint first, then copies the actual position into the current
        /// target. The zero-point and limit cases add the device's project zero point to the actual
        /// position; for example, an actual X of 12.5 with a device project zero point X of 100
        /// stores 112.5. The position-table case stores the raw actual position in the selected
        /// row.
        /// </summary>
        private void TeachPosition()
        {
            // Sent before the device project zero point is read in the cases below.
            this.ServiceProvider.SendCommand("ReadProjectZeroPoint", CommandEventArgs.Empty);

            switch (_teachMode)
            {
                case TeachModes.AxisZeroPoint:
                    break;
                case TeachModes.ProjectZeroPoint:
                    this.Params.CmmoBase.Data.Axis.Measurements.ProjectZeroPointX.Value = this.Params.CmmoBase.Device.Data.ActualPositionX.Value + this.Params.CmmoBase.Device.Axis.Measurements.ProjectZeroPointX.Value;
                    this.Params.CmmoBase.Data.Axis.Measurements.ProjectZeroPointY.Value = this.Params.CmmoBase.Device.Data.ActualPositionY.Value + this.Params.CmmoBase.Device.Axis.Measurements.ProjectZeroPointY.Value;
                    break;
                case TeachModes.SoftwareLimitNegative:
                    this.Params.CmmoBase.Data.Axis.Measurements.SoftwareLimitNegativeX.Value = this.Params.CmmoBase.Device.Data.ActualPositionX.Value + this.Params.CmmoBase.Device.Axis.Measurements.ProjectZeroPointX.Value;
                    this.Params.CmmoBase.Data.Axis.Measurements.SoftwareLimitNegativeY.Value = this.Params.CmmoBase.Device.Data.ActualPositionY.Value + this.Params.CmmoBase.Device.Axis.Measurements.ProjectZeroPointY.Value;
                    break;
                case TeachModes.SoftwareLimitPositive:
                    this.Params.CmmoBase.Data.Axis.Measurements.SoftwareLimitPositiveX.Value = this.Params.CmmoBase.Device.Data.ActualPositionX.Value + this.Params.CmmoBase.Device.Axis.Measurements.ProjectZeroPointX.Value;
                    this.Params.CmmoBase.Data.Axis.Measurements.SoftwareLimitPositiveY.Value = this.Params.CmmoBase.Device.Data.ActualPositionY.Value + this.Params.CmmoBase.Device.Axis.Measurements.ProjectZeroPointY.Value;
                    break;
                case TeachModes.PositionTable:
                    // Uses the zero-based selected row directly as the list index, unlike the
                    // one-based PositionListIndex shown on the button.
                    int index = this.Params.CmmoBase.Runtime.RecordTable.Selection.Row.Value;
                    // Either branch makes the record an absolute position move. A record of type
                    // Off is also given the default velocity, acceleration and jerk, which
                    // UpdateDefaults has capped to the common restrictions.
                    if (this.Params.CmmoBase.Data.Controller.RecordTable.List[index].Type.Value != CMMOBaseVarsT.RecordTypesEnum.Off)
                    {
                        this.Params.CmmoBase.Data.Controller.RecordTable.List[index].Type.Value = CMMOBaseVarsT.RecordTypesEnum.PosAbsolute;
                        this.Params.CmmoBase.Data.Controller.RecordTable.List[index].TargetX.Value = this.Params.CmmoBase.Device.Data.ActualPositionX.Value;
                        this.Params.CmmoBase.Data.Controller.RecordTable.List[index].TargetY.Value = this.Params.CmmoBase.Device.Data.ActualPositionY.Value;
                    }
                    else
                    {
                        this.Params.CmmoBase.Data.Controller.RecordTable.List[index].Type.Value = CMMOBaseVarsT.RecordTypesEnum.PosAbsolute;
                        this.Params.CmmoBase.Data.Controller.RecordTable.List[index].TargetX.Value = this.Params.CmmoBase.Device.Data.ActualPositionX.Value;
                        this.Params.CmmoBase.Data.Controller.RecordTable.List[index].TargetY.Value = this.Params.CmmoBase.Device.Data.ActualPositionY.Value;
                        this.Params.CmmoBase.Data.Controller.RecordTable.List[index].Velocity.Value = this.Params.CmmoBase.Data.Controller.RecordTable.Defaults.BasicData.Velocity.Value;
                        this.Params.CmmoBase.Data.Controller.RecordTable.List[index].Acceleration.Value = this.Params.CmmoBase.Data.Controller.RecordTable.Defaults.BasicData.Acceleration.Value;
                        this.Params.CmmoBase.Data.Controller.RecordTable.List[index].Jerk.Value = this.Params.CmmoBase.Data.Controller.RecordTable.Defaults.Jerk.Value;
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Sets the caption and tooltip from _teachMode, then enables the button only when the
        /// drive is online, homing is valid and a target is chosen.
        /// </summary>
        private void UpdateButtonTeach()
        {
            switch (_teachMode)
            {
                case TeachModes.AxisZeroPoint:
                    buttonTeach.TranslationKey = Translations.ManualMoveUserControlButtonTeachAxisZeroPoint.ID;
                    toolTipProvider.SetToolTip(buttonTeach, Translations.ManualMoveUserControlToolTipButtonTeachAxisZeroPoint.ID);
                    break;
                case TeachModes.ProjectZeroPoint:
                    buttonTeach.TranslationKey = Translations.ManualMoveUserControlButtonTeachProjectZeroPoint.ID;
                    toolTipProvider.SetToolTip(buttonTeach, Translations.ManualMoveUserControlToolTipButtonTeachProjectZeroPoint.ID);
                    break;
                case TeachModes.SoftwareLimitNegative:
                    buttonTeach.TranslationKey = Translations.ManualMoveUserControlButtonTeachSoftwareLimitNegative.ID;
                    toolTipProvider.SetToolTip(buttonTeach, Translations.ManualMoveUserControlToolTipButtonTeachSoftwareLimitNegative.ID);
                    break;
                case TeachModes.SoftwareLimitPositive:
                    buttonTeach.TranslationKey = Translations.ManualMoveUserControlButtonTeachSoftwareLimitPositive.ID;
                    toolTipProvider.SetToolTip(buttonTeach, Translations.ManualMoveUserControlToolTipButtonTeachSoftwareLimitPositive.ID);
                    break;
                case TeachModes.PositionTable:
                    // PositionListIndex is already one-based here, so it can be shown as is.
                    int index = this.Params.CmmoBase.Plugin.Configuration.PositionListIndex.Value;
                    // The translation key is cleared so the composed caption set next is not
                    // replaced by a translated key.
                    buttonTeach.TranslationKey = "";
                    buttonTeach.Text = string.Format("{0} {1}", Translations.ManualMoveUserControlButtonTeachPosition.TranslatedMsg, index);
                    toolTipProvider.SetToolTip(buttonTeach, Translations.ManualMoveUserControlToolTipButtonTeachPosition.ID);
                    break;
                // None, and any value not listed, gets the inactive caption and keeps its old
                // tooltip.
                default:
                    buttonTeach.TranslationKey = Translations.ManualMoveUserControlButtonTeachInactive.ID;
                    break;
            }

            bool online = this.Params.Drives.Device.Status.Online.Value;
            bool homingValid = this.Params.CmmoBase.Device.Status.HomingValid.Value;

            // For example, when the drive is online with valid homing but the mode is None, the
            // button stays disabled.
            this.buttonTeach.Enabled = online && homingValid && _teachMode != TeachModes.None;
        }

        private void ButtonTeachClick(object sender, System.EventArgs e)
        {
            TeachPosition();
        }

        /// <summary>
        /// Jogging lasts from mouse-down to mouse-up; each right and left button for each axis
        /// sends its own start command, and every mouse-up sends the shared stop command.
        /// </summary>
        private void ButtonJogLeftX_MouseDown(object sender, MouseEventArgs e)
        {
            this.ServiceProvider.SendCommand("StartJogLeftX", CommandEventArgs.Empty);
        }

        private void ButtonJogRightX_MouseDown(object sender, MouseEventArgs e)
        {
            this.ServiceProvider.SendCommand("StartJogRightX", CommandEventArgs.Empty);
        }

        private void ButtonJogLeftY_MouseDown(object sender, MouseEventArgs e)
        {
            this.ServiceProvider.SendCommand("StartJogLeftY", CommandEventArgs.Empty);
        }

        private void ButtonJogRightY_MouseDown(object sender, MouseEventArgs e)
        {
            this.ServiceProvider.SendCommand("StartJogRightY", CommandEventArgs.Empty);
        }

        private void ButtonJogLeftX_MouseUp(object sender, MouseEventArgs e)
        {
            Stop();
        }

        private void ButtonJogRightX_MouseUp(object sender, MouseEventArgs e)
        {
            Stop();
        }

        private void ButtonJogLeftY_MouseUp(object sender, MouseEventArgs e)
        {
            Stop();
        }

        private void ButtonJogRightY_MouseUp(object sender, MouseEventArgs e)
        {
            Stop();
        }

        /// <summary>
        /// Each single-step handler writes both deltas before StartSingleStep, so a delta left from
        /// the previous step on the other axis can't carry over. For example, with Increment 5 this
        /// sets DeltaPosX to -5 and DeltaPosY to 0.
        /// </summary>
        private void ButtonSingleStepLeftX_Click(object sender, System.EventArgs e)
        {
            this.Params.CmmoBase.Plugin.ManualMove.DeltaPosX.Value = -this.Params.CmmoBase.Plugin.ManualMove.Increment.Value;
            this.Params.CmmoBase.Plugin.ManualMove.DeltaPosY.Value = 0;
            this.ServiceProvider.SendCommand("StartSingleStep", CommandEventArgs.Empty);
        }

        private void ButtonSingleStepRightX_Click(object sender, System.EventArgs e)
        {
            this.Params.CmmoBase.Plugin.ManualMove.DeltaPosX.Value = this.Params.CmmoBase.Plugin.ManualMove.Increment.Value;
            this.Params.CmmoBase.Plugin.ManualMove.DeltaPosY.Value = 0;
            this.ServiceProvider.SendCommand("StartSingleStep", CommandEventArgs.Empty);
        }

        private void ButtonSingleStepLeftY_Click(object sender, System.EventArgs e)
        {
            this.Params.CmmoBase.Plugin.ManualMove.DeltaPosX.Value = 0;
            this.Params.CmmoBase.Plugin.ManualMove.DeltaPosY.Value = -this.Params.CmmoBase.Plugin.ManualMove.Increment.Value;
            this.ServiceProvider.SendCommand("StartSingleStep", CommandEventArgs.Empty);
        }

        private void ButtonSingleStepRightY_Click(object sender, System.EventArgs e)
        {
            this.Params.CmmoBase.Plugin.ManualMove.DeltaPosX.Value = 0;
            this.Params.CmmoBase.Plugin.ManualMove.DeltaPosY.Value = this.Params.CmmoBase.Plugin.ManualMove.Increment.Value;
            this.ServiceProvider.SendCommand("StartSingleStep", CommandEventArgs.Empty);
        }

        /// <summary>
        /// Caps the record-table default acceleration and velocity at the common restrictions.
        /// ServiceProvider must be a CmmoBaseDataManager, or the cast throws InvalidCastException.
        /// </summary>
        private void UpdateDefaults()
        {
            var restrictions = ((Managers.CmmoBaseDataManager)this.ServiceProvider).Plugin.CommonRestrictions;
            // Velocity/Acceleration of RecordTable nicht größer als Max Value
            if (this.Params.CmmoBase.Data.Controller.RecordTable.Defaults.BasicData.Acceleration.Value > restrictions.Acceleration.Value)
            {
                this.Params.CmmoBase.Data.Controller.RecordTable.Defaults.BasicData.Acceleration.Value = restrictions.Acceleration.Value;
            }
            // For example, with a default velocity of 500 and a restriction of 300, both the
            // default and the manual-move velocity become 300. The manual velocity is set only
            // when the default was too high, and is not checked by itself.
            if (this.Params.CmmoBase.Data.Controller.RecordTable.Defaults.BasicData.Velocity.Value > restrictions.Velocity.Value)
            {
                this.Params.CmmoBase.Data.Controller.RecordTable.Defaults.BasicData.Velocity.Value = restrictions.Velocity.Value;
                this.Params.CmmoBase.Plugin.ManualMove.Velocity.Value = restrictions.Velocity.Value;
            }
        }

        /// <summary>
        /// Without an active connection everything is disabled. While the axis moves, stop is
        /// enabled and only the button group matching the running motion mode is enabled, so the
        /// operator can repeat that kind of move. When idle, stop is disabled and the jog and step
        /// buttons depend on control and homing.
        /// </summary>
        private void UpdateButtons()
        {

            // Uses the connection status rather than the Online variable that the teach button
            // checks.
            var onlineStarted = this.Params.CmmoBase.Device.ConnectionInformation.ConnectionStatus.Value == CMMOBaseVarsT.ConnectionStatusEnum.Active;
            if (onlineStarted)
            {
                if (this.Params.CmmoBase.Plugin.Status.Motion.Moving.Value)
                {
                    switch (this.Params.CmmoBase.Plugin.Status.Motion.Mode.Value)
                    {
                        case CMMOBaseVarsT.MotionModeEnum.Jogging:
                            JogButtonsEnabled = true;
                            SingleStepButtonsEnabled = false;
                            this.buttonStop.Enabled = true;
                            break;
                        case CMMOBaseVarsT.MotionModeEnum.MovingManual:
                            SingleStepButtonsEnabled = true;
                            JogButtonsEnabled = false;
                            this.buttonStop.Enabled = true;
                            break;
                        default:
                            SingleStepButtonsEnabled = false;
                            JogButtonsEnabled = false;
                            this.buttonStop.Enabled = true;
                            break;
                    }
                }
                else
                {
                    var homingValid = this.Params.CmmoBase.Device.Status.HomingValid.Value;
                    var tornetorControlEnabled = this.Params.Drives.Device.Status.TORNETORControlAndEnableOperation.Value;
                    // When idle, jogging needs only TORNETOR control, while single steps also need a
                    // valid homing.
                    JogButtonsEnabled = tornetorControlEnabled;
                    SingleStepButtonsEnabled = tornetorControlEnabled && homingValid;
                    this.buttonStop.Enabled = false;
                }
            }
            else
            {
                JogButtonsEnabled = false;
                SingleStepButtonsEnabled = false;
                this.buttonStop.Enabled = false;
            }

        }
        #endregion OnPropertyChanged

        #region Properties
        /// <summary>
        /// Sets or gets the buttons enabled status.
        /// </summary>
        /// <value>
        /// <c>true</c> if buttons are enabled; otherwise, <c>false</c>.
        /// </value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public bool SingleStepButtonsEnabled
        {
            get
            {
                // Returns the stored permission, which may differ from the buttons' Enabled state
                // when an input is invalid.
                return _singleStepButtonsEnabled;
            }
            set
            {
                _singleStepButtonsEnabled = value;
                // Setting the flag applies it to the buttons at once, combined with the validity
                // of both inputs.
                UpdateSingleStepButtonsEnabled();
            }
        }

        /// <summary>
        /// Sets or gets the buttons enabled status.
        /// </summary>
        /// <value>
        /// <c>true</c> if buttons are enabled; otherwise, <c>false</c>.
        /// </value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public bool JogButtonsEnabled
        {
            get
            {
                // All four jog buttons are always set together, so reading one of them gives the
                // state of the group.
                return buttonJogLeftX.Enabled;
            }
            set
            {
                buttonJogLeftX.Enabled = value;
                buttonJogRightX.Enabled = value;
                buttonJogLeftY.Enabled = value;
                buttonJogRightY.Enabled = value;
            }
        }

        /// <summary>
        /// Called by the property setter and by both ValidChanged handlers, so the buttons follow
        /// whichever input changed last.
        /// </summary>
        private void UpdateSingleStepButtonsEnabled()
        {
            // For example, with the flag true but Velocity invalid, all four single-step buttons
            // are disabled.
            var enabled = _singleStepButtonsEnabled &&
                   this.Params.CmmoBase.Plugin.ManualMove.Increment.Valid &&
                   this.Params.CmmoBase.Plugin.ManualMove.Velocity.Valid;
            this.buttonSingleStepLeftX.Enabled = enabled;
            this.buttonSingleStepRightX.Enabled = enabled;
            this.buttonSingleStepLeftY.Enabled = enabled;
            this.buttonSingleStepRightY.Enabled = enabled;
        }
        #endregion

        #region Private
        /// <summary>
        /// Shared by the stop button and every jog mouse-up.
        /// </summary>
        private void Stop()
        {
            this.ServiceProvider.SendCommand("StopCommand", CommandEventArgs.Empty);
        }
        #endregion



        #region Windows-Designer

        /// <summary>
        /// Bereinigt alle verwendeten Ressourcen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the components container; the base class disposes the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Base disposal must still run when disposing is false, or when no container was
            // created.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode.InitializeComponent kann nicht mit dem Code-Editor geändert
        /// werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.testModeUserControl = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseTestModeUserControl();
            this.groupBoxManualControl = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.buttonStop = new Zallevia.EditorSDK.Forms.Button();
            this.buttonTeach = new Zallevia.EditorSDK.Forms.Button();
            this.labelAxisY = new Zallevia.EditorSDK.Forms.Label();
            this.labelAxisX = new Zallevia.EditorSDK.Forms.Label();
            this.textBoxCurrentPositionY = new Zallevia.EditorSDK.Forms.TextBox();
            this.labelCurrentPositionUnitY = new Zallevia.EditorSDK.Forms.Label();
            this.buttonJogLeftY = new Zallevia.EditorSDK.Forms.Button();
            this.buttonJogRightY = new Zallevia.EditorSDK.Forms.Button();
            this.buttonSingleStepLeftY = new Zallevia.EditorSDK.Forms.Button();
            this.buttonSingleStepRightY = new Zallevia.EditorSDK.Forms.Button();
            this.labelCurrentPosition = new Zallevia.EditorSDK.Forms.Label();
            this.valuePanelVelocity = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
            this.valuePanelIncrement = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBaseValuePanel();
            this.buttonJogLeftX = new Zallevia.EditorSDK.Forms.Button();
            this.buttonJogRightX = new Zallevia.EditorSDK.Forms.Button();
            this.textBoxCurrentPositionX = new Zallevia.EditorSDK.Forms.TextBox();
            this.buttonSingleStepLeftX = new Zallevia.EditorSDK.Forms.Button();
            this.labelCurrentPositionUnitX = new Zallevia.EditorSDK.Forms.Label();
            this.labelSingleStep = new Zallevia.EditorSDK.Forms.Label();
            this.labelJogMode = new Zallevia.EditorSDK.Forms.Label();
            this.buttonSingleStepRightX = new Zallevia.EditorSDK.Forms.Button();
            this.toolTipProvider = new Zallevia.EditorSDK.Forms.ToolTipProvider(this.components);
            this.groupBoxManualControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // deviceStateUserControl
            // 
            this.deviceStateUserControl.HelpInfo.Bookmark = "";
            this.deviceStateUserControl.HelpInfo.HelpFile = "DeviceStateUserControl";
            this.deviceStateUserControl.Location = new System.Drawing.Point(3, 0);
            // 
            // testModeUserControl
            // 
            this.testModeUserControl.Command = null;
            this.testModeUserControl.HelpFile = "TestModeUserControl";
            this.testModeUserControl.HelpInfo.Bookmark = "";
            this.testModeUserControl.HelpInfo.HelpFile = "TestModeUserControl";
            this.testModeUserControl.LinkedVar = null;
            this.testModeUserControl.Location = new System.Drawing.Point(788, 0);
            this.testModeUserControl.Name = "testModeUserControl";
            this.testModeUserControl.Size = new System.Drawing.Size(200, 216);
            this.testModeUserControl.TabIndex = 3;
            // 
            // groupBoxManualControl
            // 
            this.groupBoxManualControl.ComponentsEnabled = true;
            this.groupBoxManualControl.Controls.Add(this.buttonStop);
            this.groupBoxManualControl.Controls.Add(this.buttonTeach);
            this.groupBoxManualControl.Controls.Add(this.labelAxisY);
            this.groupBoxManualControl.Controls.Add(this.labelAxisX);
            this.groupBoxManualControl.Controls.Add(this.textBoxCurrentPositionY);
            this.groupBoxManualControl.Controls.Add(this.labelCurrentPositionUnitY);
            this.groupBoxManualControl.Controls.Add(this.buttonJogLeftY);
            this.groupBoxManualControl.Controls.Add(this.buttonJogRightY);
            this.groupBoxManualControl.Controls.Add(this.buttonSingleStepLeftY);
            this.groupBoxManualControl.Controls.Add(this.buttonSingleStepRightY);
            this.groupBoxManualControl.Controls.Add(this.labelCurrentPosition);
            this.groupBoxManualControl.Controls.Add(this.valuePanelVelocity);
            this.groupBoxManualControl.Controls.Add(this.valuePanelIncrement);
            this.groupBoxManualControl.Controls.Add(this.buttonJogLeftX);
            this.groupBoxManualControl.Controls.Add(this.buttonJogRightX);
            this.groupBoxManualControl.Controls.Add(this.textBoxCurrentPositionX);
            this.groupBoxManualControl.Controls.Add(this.buttonSingleStepLeftX);
            this.groupBoxManualControl.Controls.Add(this.labelCurrentPositionUnitX);
            this.groupBoxManualControl.Controls.Add(this.labelSingleStep);
            this.groupBoxManualControl.Controls.Add(this.labelJogMode);
            this.groupBoxManualControl.Controls.Add(this.buttonSingleStepRightX);
            this.groupBoxManualControl.Location = new System.Drawing.Point(382, 0);
            this.groupBoxManualControl.Name = "groupBoxManualControl";
            this.groupBoxManualControl.Size = new System.Drawing.Size(400, 216);
            this.groupBoxManualControl.TabIndex = 9;
            this.groupBoxManualControl.TabStop = false;
            this.groupBoxManualControl.Text = "Manual Control";
            this.groupBoxManualControl.TranslationKey = null;
            // 
            // buttonStop
            // 
            this.buttonStop.Command = null;
            this.buttonStop.Image = global::Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Properties.Resources.Icon_Movement_Stop;
            this.buttonStop.Location = new System.Drawing.Point(240, 99);
            this.buttonStop.MouseDownCommand = null;
            this.buttonStop.MouseUpCommand = null;
            this.buttonStop.Name = "buttonStop";
            this.buttonStop.Size = new System.Drawing.Size(40, 40);
            this.buttonStop.TabIndex = 10;
            this.buttonStop.UseVisualStyleBackColor = true;
            this.buttonStop.Click += new System.EventHandler(this.ButtonStop_Click);
            // 
            // buttonTeach
            // 
            this.buttonTeach.Command = null;
            this.buttonTeach.Enabled = false;
            this.buttonTeach.Location = new System.Drawing.Point(132, 180);
            this.buttonTeach.MouseDownCommand = null;
            this.buttonTeach.MouseUpCommand = null;
            this.buttonTeach.Name = "buttonTeach";
            this.buttonTeach.Size = new System.Drawing.Size(256, 23);
            this.buttonTeach.TabIndex = 11;
            this.buttonTeach.Text = "Apply As";
            this.buttonTeach.UseVisualStyleBackColor = true;
            this.buttonTeach.Click += new System.EventHandler(this.ButtonTeachClick);
            // 
            // labelAxisY
            // 
            this.labelAxisY.AutoSize = true;
            this.labelAxisY.DisplayFormat.ReadOnly = false;
            this.labelAxisY.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAxisY.Location = new System.Drawing.Point(318, 77);
            this.labelAxisY.Name = "labelAxisY";
            this.labelAxisY.Size = new System.Drawing.Size(42, 13);
            this.labelAxisY.TabIndex = 48;
            this.labelAxisY.Text = "Axis Y";
            this.labelAxisY.TextVarLink = null;
            // 
            // labelAxisX
            // 
            this.labelAxisX.AutoSize = true;
            this.labelAxisX.DisplayFormat.ReadOnly = false;
            this.labelAxisX.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAxisX.Location = new System.Drawing.Point(162, 77);
            this.labelAxisX.Name = "labelAxisX";
            this.labelAxisX.Size = new System.Drawing.Size(42, 13);
            this.labelAxisX.TabIndex = 3;
            this.labelAxisX.Text = "Axis X";
            this.labelAxisX.TextVarLink = null;
            // 
            // textBoxCurrentPositionY
            // 
            this.textBoxCurrentPositionY.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxCurrentPositionY.BackColor = System.Drawing.SystemColors.Control;
            this.textBoxCurrentPositionY.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxCurrentPositionY.DisplayFormat.ReadOnly = false;
            this.textBoxCurrentPositionY.EditFormat.ReadOnly = false;
            this.textBoxCurrentPositionY.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxCurrentPositionY.Location = new System.Drawing.Point(280, 160);
            this.textBoxCurrentPositionY.Name = "textBoxCurrentPositionY";
            this.textBoxCurrentPositionY.Size = new System.Drawing.Size(66, 13);
            this.textBoxCurrentPositionY.TabIndex = 19;
            this.textBoxCurrentPositionY.TabStop = false;
            this.textBoxCurrentPositionY.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxCurrentPositionY.ValueVarLink = null;
            // 
            // labelCurrentPositionUnitY
            // 
            this.labelCurrentPositionUnitY.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelCurrentPositionUnitY.BackColor = System.Drawing.SystemColors.Control;
            this.labelCurrentPositionUnitY.DisplayFormat.ReadOnly = false;
            this.labelCurrentPositionUnitY.Location = new System.Drawing.Point(354, 154);
            this.labelCurrentPositionUnitY.Name = "labelCurrentPositionUnitY";
            this.labelCurrentPositionUnitY.Size = new System.Drawing.Size(40, 24);
            this.labelCurrentPositionUnitY.TabIndex = 20;
            this.labelCurrentPositionUnitY.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelCurrentPositionUnitY.TextVarLink = null;
            // 
            // buttonJogLeftY
            // 
            this.buttonJogLeftY.Command = null;
            this.buttonJogLeftY.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(145)))), ((int)(((byte)(220)))));
            this.buttonJogLeftY.Image = global::Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Properties.Resources.Drives_UI_Icons_JogLeft;
            this.buttonJogLeftY.Location = new System.Drawing.Point(288, 121);
            this.buttonJogLeftY.MouseDownCommand = null;
            this.buttonJogLeftY.MouseUpCommand = null;
            this.buttonJogLeftY.Name = "buttonJogLeftY";
            this.buttonJogLeftY.Size = new System.Drawing.Size(48, 23);
            this.buttonJogLeftY.TabIndex = 8;
            this.buttonJogLeftY.UseVisualStyleBackColor = true;
            this.buttonJogLeftY.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ButtonJogLeftY_MouseDown);
            this.buttonJogLeftY.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ButtonJogLeftY_MouseUp);
            // 
            // buttonJogRightY
            // 
            this.buttonJogRightY.Command = null;
            this.buttonJogRightY.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(145)))), ((int)(((byte)(220)))));
            this.buttonJogRightY.Image = global::Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Properties.Resources.Drives_UI_Icons_JogRight;
            this.buttonJogRightY.Location = new System.Drawing.Point(340, 121);
            this.buttonJogRightY.MouseDownCommand = null;
            this.buttonJogRightY.MouseUpCommand = null;
            this.buttonJogRightY.Name = "buttonJogRightY";
            this.buttonJogRightY.Size = new System.Drawing.Size(48, 23);
            this.buttonJogRightY.TabIndex = 9;
            this.buttonJogRightY.UseVisualStyleBackColor = true;
            this.buttonJogRightY.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ButtonJogRightY_MouseDown);
            this.buttonJogRightY.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ButtonJogRightY_MouseUp);
            // 
            // buttonSingleStepLeftY
            // 
            this.buttonSingleStepLeftY.Command = null;
            this.buttonSingleStepLeftY.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(145)))), ((int)(((byte)(220)))));
            this.buttonSingleStepLeftY.Image = global::Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Properties.Resources.Drives_UI_Icons_StepLeft;
            this.buttonSingleStepLeftY.Location = new System.Drawing.Point(288, 94);
            this.buttonSingleStepLeftY.MouseDownCommand = null;
            this.buttonSingleStepLeftY.MouseUpCommand = null;
            this.buttonSingleStepLeftY.Name = "buttonSingleStepLeftY";
            this.buttonSingleStepLeftY.Size = new System.Drawing.Size(48, 23);
            this.buttonSingleStepLeftY.TabIndex = 6;
            this.buttonSingleStepLeftY.UseVisualStyleBackColor = true;
            this.buttonSingleStepLeftY.Click += new System.EventHandler(this.ButtonSingleStepLeftY_Click);
            // 
            // buttonSingleStepRightY
            // 
            this.buttonSingleStepRightY.Command = null;
            this.buttonSingleStepRightY.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(145)))), ((int)(((byte)(220)))));
            this.buttonSingleStepRightY.Image = global::Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Properties.Resources.Drives_UI_Icons_StepRight;
            this.buttonSingleStepRightY.Location = new System.Drawing.Point(340, 94);
            this.buttonSingleStepRightY.MouseDownCommand = null;
            this.buttonSingleStepRightY.MouseUpCommand = null;
            this.buttonSingleStepRightY.Name = "buttonSingleStepRightY";
            this.buttonSingleStepRightY.Size = new System.Drawing.Size(48, 23);
            this.buttonSingleStepRightY.TabIndex = 7;
            this.buttonSingleStepRightY.UseVisualStyleBackColor = true;
            this.buttonSingleStepRightY.Click += new System.EventHandler(this.ButtonSingleStepRightY_Click);
            // 
            // labelCurrentPosition
            // 
            this.labelCurrentPosition.AutoSize = true;
            this.labelCurrentPosition.DisplayFormat.ReadOnly = false;
            this.labelCurrentPosition.Location = new System.Drawing.Point(6, 160);
            this.labelCurrentPosition.Name = "labelCurrentPosition";
            this.labelCurrentPosition.Size = new System.Drawing.Size(81, 13);
            this.labelCurrentPosition.TabIndex = 16;
            this.labelCurrentPosition.Text = "Current Position";
            this.labelCurrentPosition.TextVarLink = null;
            // 
            // valuePanelVelocity
            // 
            this.valuePanelVelocity.Command = null;
            this.valuePanelVelocity.LabelText = "Velocity:";
            this.valuePanelVelocity.LabelWidth = 148F;
            this.valuePanelVelocity.LinkedVar = null;
            this.valuePanelVelocity.Location = new System.Drawing.Point(6, 44);
            this.valuePanelVelocity.Name = "valuePanelVelocity";
            this.valuePanelVelocity.Size = new System.Drawing.Size(284, 24);
            this.valuePanelVelocity.TabIndex = 1;
            this.valuePanelVelocity.UnitText = "";
            this.valuePanelVelocity.UnitWidth = 56F;
            this.valuePanelVelocity.ValueText = "";
            // 
            // valuePanelIncrement
            // 
            this.valuePanelIncrement.Command = null;
            this.valuePanelIncrement.LabelText = "Increment:";
            this.valuePanelIncrement.LabelWidth = 148F;
            this.valuePanelIncrement.LinkedVar = null;
            this.valuePanelIncrement.Location = new System.Drawing.Point(6, 19);
            this.valuePanelIncrement.Name = "valuePanelIncrement";
            this.valuePanelIncrement.Size = new System.Drawing.Size(284, 24);
            this.valuePanelIncrement.TabIndex = 0;
            this.valuePanelIncrement.UnitText = "";
            this.valuePanelIncrement.UnitWidth = 56F;
            this.valuePanelIncrement.ValueText = "";
            // 
            // buttonJogLeftX
            // 
            this.buttonJogLeftX.Command = null;
            this.buttonJogLeftX.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(145)))), ((int)(((byte)(220)))));
            this.buttonJogLeftX.Image = global::Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Properties.Resources.Drives_UI_Icons_JogLeft;
            this.buttonJogLeftX.Location = new System.Drawing.Point(132, 121);
            this.buttonJogLeftX.MouseDownCommand = null;
            this.buttonJogLeftX.MouseUpCommand = null;
            this.buttonJogLeftX.Name = "buttonJogLeftX";
            this.buttonJogLeftX.Size = new System.Drawing.Size(48, 23);
            this.buttonJogLeftX.TabIndex = 4;
            this.buttonJogLeftX.UseVisualStyleBackColor = true;
            this.buttonJogLeftX.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ButtonJogLeftX_MouseDown);
            this.buttonJogLeftX.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ButtonJogLeftX_MouseUp);
            // 
            // buttonJogRightX
            // 
            this.buttonJogRightX.Command = null;
            this.buttonJogRightX.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(145)))), ((int)(((byte)(220)))));
            this.buttonJogRightX.Image = global::Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Properties.Resources.Drives_UI_Icons_JogRight;
            this.buttonJogRightX.Location = new System.Drawing.Point(184, 121);
            this.buttonJogRightX.MouseDownCommand = null;
            this.buttonJogRightX.MouseUpCommand = null;
            this.buttonJogRightX.Name = "buttonJogRightX";
            this.buttonJogRightX.Size = new System.Drawing.Size(48, 23);
            this.buttonJogRightX.TabIndex = 5;
            this.buttonJogRightX.UseVisualStyleBackColor = true;
            this.buttonJogRightX.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ButtonJogRightX_MouseDown);
            this.buttonJogRightX.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ButtonJogRightX_MouseUp);
            // 
            // textBoxCurrentPositionX
            // 
            this.textBoxCurrentPositionX.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxCurrentPositionX.BackColor = System.Drawing.SystemColors.Control;
            this.textBoxCurrentPositionX.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxCurrentPositionX.DisplayFormat.ReadOnly = false;
            this.textBoxCurrentPositionX.EditFormat.ReadOnly = false;
            this.textBoxCurrentPositionX.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxCurrentPositionX.Location = new System.Drawing.Point(124, 160);
            this.textBoxCurrentPositionX.Name = "textBoxCurrentPositionX";
            this.textBoxCurrentPositionX.Size = new System.Drawing.Size(66, 13);
            this.textBoxCurrentPositionX.TabIndex = 17;
            this.textBoxCurrentPositionX.TabStop = false;
            this.textBoxCurrentPositionX.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxCurrentPositionX.ValueVarLink = null;
            // 
            // buttonSingleStepLeftX
            // 
            this.buttonSingleStepLeftX.Command = null;
            this.buttonSingleStepLeftX.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(145)))), ((int)(((byte)(220)))));
            this.buttonSingleStepLeftX.Image = global::Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Properties.Resources.Drives_UI_Icons_StepLeft;
            this.buttonSingleStepLeftX.Location = new System.Drawing.Point(132, 94);
            this.buttonSingleStepLeftX.MouseDownCommand = null;
            this.buttonSingleStepLeftX.MouseUpCommand = null;
            this.buttonSingleStepLeftX.Name = "buttonSingleStepLeftX";
            this.buttonSingleStepLeftX.Size = new System.Drawing.Size(48, 23);
            this.buttonSingleStepLeftX.TabIndex = 2;
            this.buttonSingleStepLeftX.UseVisualStyleBackColor = true;
            this.buttonSingleStepLeftX.Click += new System.EventHandler(this.ButtonSingleStepLeftX_Click);
            // 
            // labelCurrentPositionUnitX
            // 
            this.labelCurrentPositionUnitX.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelCurrentPositionUnitX.BackColor = System.Drawing.SystemColors.Control;
            this.labelCurrentPositionUnitX.DisplayFormat.ReadOnly = false;
            this.labelCurrentPositionUnitX.Location = new System.Drawing.Point(198, 154);
            this.labelCurrentPositionUnitX.Name = "labelCurrentPositionUnitX";
            this.labelCurrentPositionUnitX.Size = new System.Drawing.Size(40, 24);
            this.labelCurrentPositionUnitX.TabIndex = 18;
            this.labelCurrentPositionUnitX.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelCurrentPositionUnitX.TextVarLink = null;
            // 
            // labelSingleStep
            // 
            this.labelSingleStep.AutoSize = true;
            this.labelSingleStep.DisplayFormat.ReadOnly = false;
            this.labelSingleStep.Location = new System.Drawing.Point(6, 99);
            this.labelSingleStep.Name = "labelSingleStep";
            this.labelSingleStep.Size = new System.Drawing.Size(61, 13);
            this.labelSingleStep.TabIndex = 5;
            this.labelSingleStep.Text = "Single Step";
            this.labelSingleStep.TextVarLink = null;
            // 
            // labelJogMode
            // 
            this.labelJogMode.AutoSize = true;
            this.labelJogMode.DisplayFormat.ReadOnly = false;
            this.labelJogMode.Location = new System.Drawing.Point(6, 126);
            this.labelJogMode.Name = "labelJogMode";
            this.labelJogMode.Size = new System.Drawing.Size(24, 13);
            this.labelJogMode.TabIndex = 11;
            this.labelJogMode.Text = "Jog";
            this.labelJogMode.TextVarLink = null;
            // 
            // buttonSingleStepRightX
            // 
            this.buttonSingleStepRightX.Command = null;
            this.buttonSingleStepRightX.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(145)))), ((int)(((byte)(220)))));
            this.buttonSingleStepRightX.Image = global::Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Properties.Resources.Drives_UI_Icons_StepRight;
            this.buttonSingleStepRightX.Location = new System.Drawing.Point(184, 94);
            this.buttonSingleStepRightX.MouseDownCommand = null;
            this.buttonSingleStepRightX.MouseUpCommand = null;
            this.buttonSingleStepRightX.Name = "buttonSingleStepRightX";
            this.buttonSingleStepRightX.Size = new System.Drawing.Size(48, 23);
            this.buttonSingleStepRightX.TabIndex = 3;
            this.buttonSingleStepRightX.UseVisualStyleBackColor = true;
            this.buttonSingleStepRightX.Click += new System.EventHandler(this.ButtonSingleStepRightX_Click);
            // 
            // ManualMoveOnlinePage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.groupBoxManualControl);
            this.Controls.Add(this.testModeUserControl);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = "OnlinePageDeviceStatus";
            this.Name = "ManualMoveOnlinePage";
            this.Size = new System.Drawing.Size(1629, 644);
            this.Controls.SetChildIndex(this.testModeUserControl, 0);
            this.Controls.SetChildIndex(this.deviceStateUserControl, 0);
            this.Controls.SetChildIndex(this.groupBoxManualControl, 0);
            this.groupBoxManualControl.ResumeLayout(false);
            this.groupBoxManualControl.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
