/*
 * Provides a WinForms panel for moving one drive axis by hand. It shows the actual position and
 * velocity, lets the user edit a target position, a single-step distance and a secondary nominal
 * value, and sends named commands through ServiceProvider when its buttons are pressed or held.
 * InitSP binds the panels to runtime variables and subscribes to value and validity change events,
 * then runs the three Update methods once. Every event handler re-runs one of those methods, so
 * button states follow control rights, motion state and mode, and input validity. CleanupSP
 * removes the same handlers before calling the base, and the Teach button copies the current
 * actual position into a target chosen by the teach mode.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls
{
    #region Class Definition
	/// <summary>
    /// Class - ManualMoveControl
	/// </summary>
    public class ManualMoveControl : CMAXBaseUserControl
    {
        #region Declarations
        /// <summary>
        /// Holds the Start and Stop bitmaps added by the constructor; their order of addition fixes
        /// image index 0 as Start and 1 as Stop.
        /// </summary>
        private System.Windows.Forms.ImageList imageList;
        /// <summary>
        /// The image list and the group box are constructed with this container rather than added
        /// to Controls directly.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Its label, linked variable and unit type are not fixed: UpdateSecondaryNominalValue
        /// switches them between velocity and workpiece mass or moment.
        /// </summary>
        private OnlineValuePanel vpNominalValue1;
        private OnlineValuePanel vpSetPointPosition;
        private OnlineValuePanel vpSingleStep;
        private OnlineValuePanel vpActualPosition;
        private Zallevia.EditorSDK.Forms.Button btnTeach;
        /// <summary>
        /// Percentage spinner paired with vpNominalValue1; its linked variable follows the same
        /// switch, and the designer starts it at 100.
        /// </summary>
        private NumericUpDown nudNominalValue1;
        private System.Windows.Forms.Label lblPercent;
        private Zallevia.EditorSDK.Forms.Button btnContinousRight;
        private Zallevia.EditorSDK.Forms.Button btnContinousLeft;
        private Zallevia.EditorSDK.Forms.Button btnSingleStepRight;
        private Zallevia.EditorSDK.Forms.Button btnSingleStepLeft;
        private Zallevia.EditorSDK.Forms.Label lblJog;
        private Zallevia.EditorSDK.Forms.Button btnStop;
        private Zallevia.EditorSDK.Forms.GroupBox gbxMovementData;
        private OnlineValuePanel vpActualVelocity;
        private System.Windows.Forms.Label labelSeparator2;
        private Zallevia.EditorSDK.Forms.Button btnStart;
        #endregion


        #region Constructors
        /// <summary>
		/// Constructor ManualMoveControl
		/// </summary>
		public ManualMoveControl()
		{
		
			// Must run first, because every following line dereferences controls that
			// InitializeComponent creates.
			InitializeComponent();

            // The designer leaves every Command at null; the command names are assigned here
            // instead.
            btnStart.Command = "ManualMoveToPositionCommand";
            btnStop.Command = "StopCommand";
            btnSingleStepLeft.Command = "ManualMoveSingleLeftCommand";
            btnSingleStepRight.Command = "ManualMoveSingleRightCommand";
            // The continuous buttons use a down/up pair, so the axis jogs only while the button is
            // held and releasing it sends StopCommand; the Space-key handlers reuse these same two
            // properties.
            btnContinousLeft.MouseDownCommand = "ManualMoveContLeftCommand";
            btnContinousRight.MouseDownCommand = "ManualMoveContRightCommand";
            btnContinousLeft.MouseUpCommand = "StopCommand";
            btnContinousRight.MouseUpCommand = "StopCommand";

            // Both bitmaps come from resources embedded in this assembly; adding Start before Stop
            // is what makes the ImageIndex values below correct.
            imageList.Images.Add(Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.Start.bmp")));
            imageList.Images.Add(Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.Stop.bmp")));

            btnStart.ImageIndex = 0;
            btnStop.ImageIndex = 1;

            // HelpInfo 
            this.HelpInfo.HelpFile = GetType().Name;
            // The help file is named from the runtime type name, so a derived control looks up its
            // own file, while each bookmark picks a section inside it.
            vpActualPosition.HelpInfo.Bookmark = "ActualPosition";
            vpActualVelocity.HelpInfo.Bookmark = "ActualVelocity";
            vpSetPointPosition.HelpInfo.Bookmark = "SetPointPosition";
            vpSingleStep.HelpInfo.Bookmark = "SingleStep";
            vpNominalValue1.HelpInfo.Bookmark = "NominalValue1";
            nudNominalValue1.HelpInfo.Bookmark = "UpDownNominalValue1";
            btnStart.HelpInfo.Bookmark = "StartButton";
            btnStop.HelpInfo.Bookmark = "StopButton";
            btnSingleStepLeft.HelpInfo.Bookmark = "SingleStepLeftButton";
            btnSingleStepRight.HelpInfo.Bookmark = "SingleStepRightButton";
            btnContinousLeft.HelpInfo.Bookmark = "ContinousLeftButton";
            btnContinousRight.HelpInfo.Bookmark = "ContinousRightButton";
            btnTeach.HelpInfo.Bookmark = "TeachButton";
        }
        #endregion


        #region Private Methods
        #region InitializeComponent

        /// <summary>
        /// Builds the layout with every control inside gbxMovementData. Actual position, actual
        /// velocity and the secondary value are display-only (TabStop false, and not editable),
        /// while set-point and single step can be edited. Layout stays suspended, and the spinner
        /// sits between BeginInit and EndInit, until all properties are set.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.vpActualPosition = new Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls.OnlineValuePanel();
            this.btnContinousRight = new Zallevia.EditorSDK.Forms.Button();
            this.btnContinousLeft = new Zallevia.EditorSDK.Forms.Button();
            this.btnSingleStepRight = new Zallevia.EditorSDK.Forms.Button();
            this.btnSingleStepLeft = new Zallevia.EditorSDK.Forms.Button();
            this.lblJog = new Zallevia.EditorSDK.Forms.Label();
            this.btnStop = new Zallevia.EditorSDK.Forms.Button();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.vpSetPointPosition = new Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls.OnlineValuePanel();
            this.vpNominalValue1 = new Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls.OnlineValuePanel();
            this.vpSingleStep = new Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls.OnlineValuePanel();
            this.btnStart = new Zallevia.EditorSDK.Forms.Button();
            this.gbxMovementData = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.labelSeparator2 = new System.Windows.Forms.Label();
            this.vpActualVelocity = new Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls.OnlineValuePanel();
            this.lblPercent = new System.Windows.Forms.Label();
            this.nudNominalValue1 = new Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls.NumericUpDown();
            this.btnTeach = new Zallevia.EditorSDK.Forms.Button();
            this.gbxMovementData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudNominalValue1)).BeginInit();
            this.SuspendLayout();
            // 
            // vpActualPosition
            // 
            this.vpActualPosition.Command = null;
            this.vpActualPosition.DisplayFormat.FormatString = "CD2";
            this.vpActualPosition.DisplayFormat.ReadOnly = false;
            this.vpActualPosition.Editable = false;
            this.vpActualPosition.EditFormat.FormatString = "CD2";
            this.vpActualPosition.EditFormat.ReadOnly = false;
            this.vpActualPosition.LabelText = "Actual Position:";
            this.vpActualPosition.LabelWidth = 96;
            this.vpActualPosition.LinkedVar = null;
            this.vpActualPosition.Location = new System.Drawing.Point(8, 16);
            this.vpActualPosition.MaxValue = 0;
            this.vpActualPosition.MinValue = 0;
            this.vpActualPosition.Name = "vpActualPosition";
            this.vpActualPosition.Size = new System.Drawing.Size(224, 24);
            this.vpActualPosition.TabIndex = 0;
            this.vpActualPosition.TabStop = false;
            this.vpActualPosition.UnitText = "mm";
            this.vpActualPosition.UnitWidth = 40;
            this.vpActualPosition.ValueBackColor = System.Drawing.SystemColors.Control;
            this.vpActualPosition.ValueText = "";
            // 
            // btnContinousRight
            // 
            this.btnContinousRight.Command = null;
            this.btnContinousRight.Location = new System.Drawing.Point(288, 152);
            this.btnContinousRight.MouseDownCommand = null;
            this.btnContinousRight.MouseUpCommand = null;
            this.btnContinousRight.Name = "btnContinousRight";
            this.btnContinousRight.Size = new System.Drawing.Size(42, 20);
            this.btnContinousRight.TabIndex = 14;
            this.btnContinousRight.Text = ">>";
            this.btnContinousRight.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btnContinousRight_KeyDown);
            this.btnContinousRight.KeyUp += new System.Windows.Forms.KeyEventHandler(this.btnContinousRight_KeyUp);
            // 
            // btnContinousLeft
            // 
            this.btnContinousLeft.Command = null;
            this.btnContinousLeft.Location = new System.Drawing.Point(240, 152);
            this.btnContinousLeft.MouseDownCommand = null;
            this.btnContinousLeft.MouseUpCommand = null;
            this.btnContinousLeft.Name = "btnContinousLeft";
            this.btnContinousLeft.Size = new System.Drawing.Size(42, 20);
            this.btnContinousLeft.TabIndex = 13;
            this.btnContinousLeft.Text = "<<";
            this.btnContinousLeft.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btnContinousLeft_KeyDown);
            this.btnContinousLeft.KeyUp += new System.Windows.Forms.KeyEventHandler(this.btnContinousLeft_KeyUp);
            // 
            // btnSingleStepRight
            // 
            this.btnSingleStepRight.Command = null;
            this.btnSingleStepRight.Location = new System.Drawing.Point(288, 88);
            this.btnSingleStepRight.MouseDownCommand = null;
            this.btnSingleStepRight.MouseUpCommand = null;
            this.btnSingleStepRight.Name = "btnSingleStepRight";
            this.btnSingleStepRight.Size = new System.Drawing.Size(42, 20);
            this.btnSingleStepRight.TabIndex = 7;
            this.btnSingleStepRight.Text = ">";
            // 
            // btnSingleStepLeft
            // 
            this.btnSingleStepLeft.Command = null;
            this.btnSingleStepLeft.Location = new System.Drawing.Point(240, 88);
            this.btnSingleStepLeft.MouseDownCommand = null;
            this.btnSingleStepLeft.MouseUpCommand = null;
            this.btnSingleStepLeft.Name = "btnSingleStepLeft";
            this.btnSingleStepLeft.Size = new System.Drawing.Size(42, 20);
            this.btnSingleStepLeft.TabIndex = 6;
            this.btnSingleStepLeft.Text = "<";
            // 
            // lblJog
            // 
            this.lblJog.DisplayFormat.ReadOnly = false;
            this.lblJog.Location = new System.Drawing.Point(8, 152);
            this.lblJog.Name = "lblJog";
            this.lblJog.Size = new System.Drawing.Size(96, 20);
            this.lblJog.TabIndex = 12;
            this.lblJog.Text = "Jog Run:";
            this.lblJog.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblJog.TextVarLink = null;
            // 
            // btnStop
            // 
            this.btnStop.Command = null;
            this.btnStop.ImageList = this.imageList;
            this.btnStop.Location = new System.Drawing.Point(288, 40);
            this.btnStop.MouseDownCommand = null;
            this.btnStop.MouseUpCommand = null;
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(42, 44);
            this.btnStop.TabIndex = 4;
            // 
            // imageList
            // 
            this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList.ImageSize = new System.Drawing.Size(24, 24);
            this.imageList.TransparentColor = System.Drawing.Color.Lime;
            // 
            // vpSetPointPosition
            // 
            this.vpSetPointPosition.Command = null;
            this.vpSetPointPosition.DisplayFormat.FormatString = "CD2";
            this.vpSetPointPosition.DisplayFormat.ReadOnly = false;
            this.vpSetPointPosition.EditFormat.FormatString = "CD2";
            this.vpSetPointPosition.EditFormat.ReadOnly = false;
            this.vpSetPointPosition.LabelText = "SetPoint Position:";
            this.vpSetPointPosition.LabelWidth = 96;
            this.vpSetPointPosition.LinkedVar = null;
            this.vpSetPointPosition.Location = new System.Drawing.Point(8, 64);
            this.vpSetPointPosition.MaxValue = 0;
            this.vpSetPointPosition.MinValue = 0;
            this.vpSetPointPosition.Name = "vpSetPointPosition";
            this.vpSetPointPosition.Size = new System.Drawing.Size(224, 24);
            this.vpSetPointPosition.TabIndex = 2;
            this.vpSetPointPosition.UnitText = "mm";
            this.vpSetPointPosition.UnitWidth = 40;
            this.vpSetPointPosition.ValueText = "";
            // 
            // vpNominalValue1
            // 
            this.vpNominalValue1.Command = null;
            this.vpNominalValue1.DisplayFormat.FormatString = "CD2";
            this.vpNominalValue1.DisplayFormat.ReadOnly = false;
            this.vpNominalValue1.Editable = false;
            this.vpNominalValue1.EditFormat.FormatString = "CD2";
            this.vpNominalValue1.EditFormat.ReadOnly = false;
            this.vpNominalValue1.LabelText = "Velocity:";
            this.vpNominalValue1.LabelWidth = 96;
            this.vpNominalValue1.LinkedVar = null;
            this.vpNominalValue1.Location = new System.Drawing.Point(8, 112);
            this.vpNominalValue1.MaxValue = 0;
            this.vpNominalValue1.MinValue = 0;
            this.vpNominalValue1.Name = "vpNominalValue1";
            this.vpNominalValue1.Size = new System.Drawing.Size(232, 24);
            this.vpNominalValue1.TabIndex = 8;
            this.vpNominalValue1.TabStop = false;
            this.vpNominalValue1.UnitWidth = 48;
            this.vpNominalValue1.ValueBackColor = System.Drawing.SystemColors.Control;
            this.vpNominalValue1.ValueText = "";
            // 
            // vpSingleStep
            // 
            this.vpSingleStep.Command = null;
            this.vpSingleStep.DisplayFormat.FormatString = "CD2";
            this.vpSingleStep.DisplayFormat.ReadOnly = false;
            this.vpSingleStep.EditFormat.FormatString = "CD2";
            this.vpSingleStep.EditFormat.ReadOnly = false;
            this.vpSingleStep.LabelText = "Single Step:";
            this.vpSingleStep.LabelWidth = 96;
            this.vpSingleStep.LinkedVar = null;
            this.vpSingleStep.Location = new System.Drawing.Point(8, 88);
            this.vpSingleStep.MaxValue = 0;
            this.vpSingleStep.MinValue = 0;
            this.vpSingleStep.Name = "vpSingleStep";
            this.vpSingleStep.Size = new System.Drawing.Size(224, 24);
            this.vpSingleStep.TabIndex = 5;
            this.vpSingleStep.UnitText = "mm";
            this.vpSingleStep.UnitWidth = 40;
            this.vpSingleStep.ValueText = "";
            // 
            // btnStart
            // 
            this.btnStart.Command = null;
            this.btnStart.ImageList = this.imageList;
            this.btnStart.Location = new System.Drawing.Point(240, 40);
            this.btnStart.MouseDownCommand = null;
            this.btnStart.MouseUpCommand = null;
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(42, 44);
            this.btnStart.TabIndex = 3;
            // 
            // gbxMovementData
            // 
            this.gbxMovementData.ComponentsEnabled = true;
            this.gbxMovementData.Controls.Add(this.labelSeparator2);
            this.gbxMovementData.Controls.Add(this.vpActualVelocity);
            this.gbxMovementData.Controls.Add(this.lblPercent);
            this.gbxMovementData.Controls.Add(this.nudNominalValue1);
            this.gbxMovementData.Controls.Add(this.btnStart);
            this.gbxMovementData.Controls.Add(this.vpSetPointPosition);
            this.gbxMovementData.Controls.Add(this.vpNominalValue1);
            this.gbxMovementData.Controls.Add(this.vpSingleStep);
            this.gbxMovementData.Controls.Add(this.btnStop);
            this.gbxMovementData.Controls.Add(this.vpActualPosition);
            this.gbxMovementData.Controls.Add(this.btnContinousRight);
            this.gbxMovementData.Controls.Add(this.btnContinousLeft);
            this.gbxMovementData.Controls.Add(this.btnSingleStepRight);
            this.gbxMovementData.Controls.Add(this.btnSingleStepLeft);
            this.gbxMovementData.Controls.Add(this.lblJog);
            this.gbxMovementData.Controls.Add(this.btnTeach);
            this.gbxMovementData.Location = new System.Drawing.Point(0, 0);
            this.gbxMovementData.Name = "gbxMovementData";
            this.gbxMovementData.Size = new System.Drawing.Size(338, 216);
            this.gbxMovementData.TabIndex = 0;
            this.gbxMovementData.TabStop = false;
            this.gbxMovementData.TranslationKey = "";
            // 
            // labelSeparator2
            // 
            this.labelSeparator2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelSeparator2.Location = new System.Drawing.Point(9, 142);
            this.labelSeparator2.Name = "labelSeparator2";
            this.labelSeparator2.Size = new System.Drawing.Size(320, 2);
            this.labelSeparator2.TabIndex = 11;
            // 
            // vpActualVelocity
            // 
            this.vpActualVelocity.Command = null;
            this.vpActualVelocity.DisplayFormat.FormatString = "CD2";
            this.vpActualVelocity.DisplayFormat.ReadOnly = false;
            this.vpActualVelocity.Editable = false;
            this.vpActualVelocity.EditFormat.FormatString = "CD2";
            this.vpActualVelocity.EditFormat.ReadOnly = false;
            this.vpActualVelocity.LabelText = "Actual Velocity:";
            this.vpActualVelocity.LabelWidth = 96;
            this.vpActualVelocity.LinkedVar = null;
            this.vpActualVelocity.Location = new System.Drawing.Point(8, 40);
            this.vpActualVelocity.MaxValue = 0;
            this.vpActualVelocity.MinValue = 0;
            this.vpActualVelocity.Name = "vpActualVelocity";
            this.vpActualVelocity.Size = new System.Drawing.Size(224, 24);
            this.vpActualVelocity.TabIndex = 1;
            this.vpActualVelocity.TabStop = false;
            this.vpActualVelocity.UnitText = "m/s";
            this.vpActualVelocity.UnitWidth = 40;
            this.vpActualVelocity.ValueBackColor = System.Drawing.SystemColors.Control;
            this.vpActualVelocity.ValueText = "";
            // 
            // lblPercent
            // 
            this.lblPercent.Location = new System.Drawing.Point(296, 116);
            this.lblPercent.Name = "lblPercent";
            this.lblPercent.Size = new System.Drawing.Size(24, 16);
            this.lblPercent.TabIndex = 10;
            this.lblPercent.Text = "%";
            // 
            // nudNominalValue1
            // 
            this.nudNominalValue1.Location = new System.Drawing.Point(240, 112);
            this.nudNominalValue1.Name = "nudNominalValue1";
            this.nudNominalValue1.ServiceProvider = null;
            this.nudNominalValue1.Size = new System.Drawing.Size(56, 20);
            this.nudNominalValue1.TabIndex = 9;
            this.nudNominalValue1.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // btnTeach
            // 
            this.btnTeach.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTeach.Command = null;
            this.btnTeach.Location = new System.Drawing.Point(8, 184);
            this.btnTeach.MouseDownCommand = null;
            this.btnTeach.MouseUpCommand = null;
            this.btnTeach.Name = "btnTeach";
            this.btnTeach.Size = new System.Drawing.Size(322, 24);
            this.btnTeach.TabIndex = 15;
            this.btnTeach.Text = "Teach";
            this.btnTeach.Click += new System.EventHandler(this.btnTeach_Click);
            // 
            // ManualMoveControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.gbxMovementData);
            this.Name = "ManualMoveControl";
            this.Size = new System.Drawing.Size(338, 216);
            this.gbxMovementData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudNominalValue1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Chooses what the secondary nominal value represents from the device's IO-data setting.
        /// Velocity binds the velocity display and percentage variables with the VelocityOnline
        /// unit; any other setting binds the workpiece mass variables with MassOnline. This runs
        /// again whenever that setting or the axis system of units changes.
        /// </summary>
        private void UpdateSecondaryNominalValue()
        {
            if (Params.Runtime.DeviceStatus.IoDataSecondaryNominalValuePosition.Value == CMAXVarsT.SecondaryNominalValuePositionEnum.Velocity)
            {
                vpNominalValue1.LabelTranslationKey = Translations.ManualMoveVelocityValuePanel.ID;
                vpNominalValue1.ValueVarLink = Params.Runtime.ManualMoveData.VelocityDisplayValue;
                nudNominalValue1.ValueVarLink = Params.Runtime.ManualMoveData.VelocityPercentage;
                vpNominalValue1.UnitType = "VelocityOnline";
            }
            else
            {
                // Both branches below use the same mass variables and unit type and differ only in
                // the label: mass for a linear cylinder, moment otherwise. The axis is always
                // index 0 here, not ActualAxisIndex.
                if (Params.CMAX.Axis[0].Configuration.Cylinder.IsLinear.Value)
                {
                    vpNominalValue1.LabelTranslationKey = Translations.ManualMoveWorkpieceMassValuePanel.ID;
                }
                else
                {
                    vpNominalValue1.LabelTranslationKey = Translations.ManualMoveWorkpieceMomentValuePanel.ID;
                }
                vpNominalValue1.ValueVarLink = Params.Runtime.ManualMoveData.WorkpieceMassDisplayValue;
                nudNominalValue1.ValueVarLink = Params.Runtime.ManualMoveData.WorkpieceMassPercentage;
                vpNominalValue1.UnitType = "MassOnline";
            }
        }

        /// <summary>
        /// Maps the teach mode to the Teach button's caption and enable link. Every mode except
        /// None links enabling to the Referenced status, so teaching needs a referenced axis; None
        /// clears the link.
        /// </summary>
        private void UpdateApplyAsPositionButton()
        {
            switch (Params.Runtime.TeachMode.Value)
            {
                case CMAXVarsT.TeachModeEnum.None:
                    btnTeach.TranslationKey = Translations.TeachNone.ID;
                    btnTeach.EnabledVarLink = null;
                    break;
                case CMAXVarsT.TeachModeEnum.ProjectZeroPoint:
                    btnTeach.TranslationKey = Translations.TeachProjectZeroPoint.ID;
                    btnTeach.EnabledVarLink = Params.Runtime.EnhancedStatus.Referenced;
                    break;
                case CMAXVarsT.TeachModeEnum.SoftwareLimitNegative:
                    btnTeach.TranslationKey = Translations.TeachSoftwareLimitNegative.ID;
                    btnTeach.EnabledVarLink = Params.Runtime.EnhancedStatus.Referenced;
                    break;
                case CMAXVarsT.TeachModeEnum.SoftwareLimitPositive:
                    btnTeach.TranslationKey = Translations.TeachSoftwareLimitPositive.ID;
                    btnTeach.EnabledVarLink = Params.Runtime.EnhancedStatus.Referenced;
                    break;
                case CMAXVarsT.TeachModeEnum.PositionTable:
                    btnTeach.TranslationKey = Translations.TeachPositionTable.ID;
                    btnTeach.EnabledVarLink = Params.Runtime.EnhancedStatus.Referenced;
                    break;
            }


            // A null link (mode None) disables the button outright. A mode value outside the
            // listed cases keeps whatever caption and link the button had before.
            btnTeach.Enabled = btnTeach.EnabledVarLink != null;
        }

        /// <summary>
        /// Derives the enabled state of the six motion buttons from control rights, the Moving flag
        /// and the motion mode. Without control rights all six are disabled. When idle or jogging,
        /// Stop and both continuous buttons are on, Start follows Position.Valid and both step
        /// buttons follow PositionStep.Valid. In MovingManual only Start (if valid) and Stop are
        /// on; any other mode leaves only Stop on. Example: control true, moving true, mode
        /// MovingManual, position valid gives Start and Stop enabled and all four jog buttons
        /// disabled. The Teach button is not handled here.
        /// </summary>
        private void UpdateButtons()
        {
            // With no parameter set attached, the method returns and the buttons keep their
            // previous state.
            if (Params == null)
                return;

            bool tornetorControl = Params.Drives.Device.Status.TORNETORControlAndEnableOperation.Value;
            bool drivesMoving = Params.Runtime.DeviceStatus.Motion.Moving.Value;
            CMAXVarsT.MotionModeEnum mode = Params.Runtime.DeviceStatus.Motion.Mode.Value;

            if (tornetorControl)
            {
                if (drivesMoving)
                {
                    if (mode == CMAXVarsT.MotionModeEnum.Jogging)
                    {
                        btnStart.Enabled = Params.Runtime.ManualMoveData.Position.Valid;
                        btnStop.Enabled = true;
                        btnSingleStepLeft.Enabled = Params.Runtime.ManualMoveData.PositionStep.Valid;
                        btnSingleStepRight.Enabled = Params.Runtime.ManualMoveData.PositionStep.Valid;
                        btnContinousLeft.Enabled = true;
                        btnContinousRight.Enabled = true;
                    }
                    else if (mode == CMAXVarsT.MotionModeEnum.MovingManual)
                    {
                        btnStart.Enabled = Params.Runtime.ManualMoveData.Position.Valid;
                        btnStop.Enabled = true;
                        btnSingleStepLeft.Enabled = false;
                        btnSingleStepRight.Enabled = false;
                        btnContinousLeft.Enabled = false;
                        btnContinousRight.Enabled = false;
                    }
                    else
                    {
                        btnStart.Enabled = false;
                        btnStop.Enabled = true;
                        btnSingleStepLeft.Enabled = false;
                        btnSingleStepRight.Enabled = false;
                        btnContinousLeft.Enabled = false;
                        btnContinousRight.Enabled = false;
                    }
                }
                else
                {
                    btnStart.Enabled = Params.Runtime.ManualMoveData.Position.Valid;
                    btnStop.Enabled = true;
                    btnSingleStepLeft.Enabled = Params.Runtime.ManualMoveData.PositionStep.Valid;
                    btnSingleStepRight.Enabled = Params.Runtime.ManualMoveData.PositionStep.Valid;
                    btnContinousLeft.Enabled = true;
                    btnContinousRight.Enabled = true;
                }
            }
            else
            {
                btnStart.Enabled = false;
                btnStop.Enabled = false;
                btnSingleStepLeft.Enabled = false;
                btnSingleStepRight.Enabled = false;
                btnContinousLeft.Enabled = false;
                btnContinousRight.Enabled = false;
            }


        }
        #endregion


        #region Public Methods
        /// <summary>
        /// Runs the base setup first so Params and ServiceProvider are in place, then assigns
        /// translations, unit types, value links and enable links, and subscribes to changes. The
        /// three Update calls at the end set the correct initial state before any change event has
        /// fired.
        /// </summary>
        protected override void InitSP()
        {
            base.InitSP();

            gbxMovementData.TranslationKey = Translations.ManualMoveMovementDataGroupBox.ID;
            vpActualPosition.LabelTranslationKey = Translations.DynamicDataActualPositionValuePanel.ID;
            vpActualVelocity.LabelTranslationKey = Translations.ManualMoveActualVelocityValuePanel.ID;
            vpSetPointPosition.LabelTranslationKey = Translations.ManualMoveTargetPositionValuePanel.ID;
            vpSingleStep.LabelTranslationKey = Translations.ManualMoveSingleStepValuePanel.ID;
            btnTeach.TranslationKey = Translations.TeachNone.ID;
            btnSingleStepLeft.TranslationKey = Translations.ManualMoveSingleStepLeftButton.ID;
            btnSingleStepRight.TranslationKey = Translations.ManualMoveSingleStepRightButton.ID;
            btnContinousLeft.TranslationKey = Translations.ManualMoveContinousLeftButton.ID;
            btnContinousRight.TranslationKey = Translations.ManualMoveContinousRightButton.ID;
            lblJog.TranslationKey = Translations.ManualMoveJogLabel.ID;

            vpActualPosition.UnitType = "PositionOnline";
            vpActualVelocity.UnitType = "VelocityOnline";
            vpSetPointPosition.UnitType = "PositionOnline";
            vpSingleStep.UnitType = "PositionOnline";

            vpActualPosition.ValueVarLink = Params.Runtime.DynamicData.ActualPosition;
            vpActualVelocity.ValueVarLink = Params.Runtime.DynamicData.ActualSpeed;
            vpSetPointPosition.ValueVarLink = Params.Runtime.ManualMoveData.Position;
            vpSingleStep.ValueVarLink = Params.Runtime.ManualMoveData.PositionStep;

            // The editable inputs are enabled only while the device status reports Online.
            vpSetPointPosition.EnabledVarLink = Params.Drives.Device.Status.Online;
            vpSingleStep.EnabledVarLink = Params.Drives.Device.Status.Online;
            vpNominalValue1.EnabledVarLink = Params.Drives.Device.Status.Online;
            nudNominalValue1.EnabledVarLink = Params.Drives.Device.Status.Online;

            // Provisional only: UpdateApplyAsPositionButton at the end of this method replaces
            // this link according to the current teach mode.
            btnTeach.EnabledVarLink = Params.Runtime.EnhancedStatus.Referenced;

            // Only axis 0's unit table is watched, matching the axis 0 configuration that
            // UpdateSecondaryNominalValue reads.
            Params.CMAX.Axis[0].SystemOfMeasurement.SystemOfUnitsTable.ValueChanged += new EventHandler(SystemOfUnitsTableChanged);

            Params.Drives.Device.Status.TORNETORControlAndEnableOperation.ValueChanged +=new EventHandler(TORNETORControlAndEnableOperation_ValueChanged);
            Params.Runtime.DeviceStatus.Motion.Moving.ValueChanged += new EventHandler(Moving_ValueChanged);
            Params.Runtime.DeviceStatus.Motion.Mode.ValueChanged += new EventHandler(MotionMode_ValueChanged);

            Params.Runtime.TeachMode.ValueChanged +=new EventHandler(TeachMode_ValueChanged);
            Params.Runtime.DeviceStatus.IoDataSecondaryNominalValuePosition.ValueChanged += new EventHandler(SecondaryNominalValue_ValueChanged);

            // Validity events, not value events, are used here because UpdateButtons reads only
            // the Valid flags of these two variables.
            Params.Runtime.ManualMoveData.Position.ValidChanged += new EventHandler(Position_ValidChanged);
            Params.Runtime.ManualMoveData.PositionStep.ValidChanged += new EventHandler(PositionStep_ValidChanged);
            
            UpdateSecondaryNominalValue();
            UpdateButtons();
            UpdateApplyAsPositionButton();
        }


        /// <summary>
        /// Undoes every subscription made in InitSP. Removing a newly created delegate works
        /// because delegate equality compares the target and the method. The base cleanup runs
        /// last, reversing the order used in InitSP.
        /// </summary>
        protected override void CleanupSP()
        {
            Params.CMAX.Axis[0].SystemOfMeasurement.SystemOfUnitsTable.ValueChanged -= new EventHandler(SystemOfUnitsTableChanged);

            Params.Drives.Device.Status.TORNETORControlAndEnableOperation.ValueChanged -= new EventHandler(TORNETORControlAndEnableOperation_ValueChanged);
            Params.Runtime.DeviceStatus.Motion.Moving.ValueChanged -= new EventHandler(Moving_ValueChanged);
            Params.Runtime.DeviceStatus.Motion.Mode.ValueChanged -= new EventHandler(MotionMode_ValueChanged);
            Params.Runtime.TeachMode.ValueChanged -= new EventHandler(TeachMode_ValueChanged);
            Params.Runtime.DeviceStatus.IoDataSecondaryNominalValuePosition.ValueChanged -= new EventHandler(SecondaryNominalValue_ValueChanged);

            Params.Runtime.ManualMoveData.Position.ValidChanged -= new EventHandler(Position_ValidChanged);
            Params.Runtime.ManualMoveData.PositionStep.ValidChanged -= new EventHandler(PositionStep_ValidChanged);

            base.CleanupSP();
        }
        #endregion


        #region Events
        /// <summary>
        /// This handler and the two below cover the three values UpdateButtons branches on, so any
        /// change to one of them refreshes the buttons.
        /// </summary>
        private void TORNETORControlAndEnableOperation_ValueChanged(object sender, EventArgs e)
        {
            UpdateButtons();
        }

        private void Moving_ValueChanged(object sender, EventArgs e)
        {
            UpdateButtons();
        }

        private void MotionMode_ValueChanged(object sender, EventArgs e)
        {
            UpdateButtons();
        }

        private void TeachMode_ValueChanged(object sender, EventArgs e)
        {
            UpdateApplyAsPositionButton();
        }

        /// <summary>
        /// The actual position and axis index are captured before the read command is sent. For
        /// zero point and both software limits, the value stored is the actual position plus the
        /// device project zero point, and teach mode then returns to None, which disables the
        /// button through TeachMode_ValueChanged. Example: pos 12.5 with a device zero point of 100
        /// stores 112.5. The position table case stores the raw position and leaves the teach mode
        /// unchanged, so more entries can be taught in a row.
        /// </summary>
        private void btnTeach_Click(object sender, EventArgs e)
        {
            double pos = Params.Runtime.DynamicData.ActualPosition.Value;
            int index = Params.Runtime.ActualAxisIndex.Value;
            
            // read project zero point needed for teaching
            ServiceProvider.SendCommand("ReadDeviceProjectZeroPointCommand", CommandEventArgs.Empty);

            switch (Params.Runtime.TeachMode.Value)
            {
                case CMAXVarsT.TeachModeEnum.ProjectZeroPoint:
                    Params.CMAX.Axis[index].MeasureData.Position.ProjectZeroPoint.Value = pos + Params.CMAX.Axis[index].Device.ProjectZeroPoint.Value;
                    Params.Runtime.TeachMode.Value = CMAXVarsT.TeachModeEnum.None;
                    break;
                case CMAXVarsT.TeachModeEnum.SoftwareLimitNegative:
                    Params.CMAX.Axis[index].MeasureData.Position.SoftwareLimitNegative.Value = pos + Params.CMAX.Axis[index].Device.ProjectZeroPoint.Value;
                    Params.Runtime.TeachMode.Value = CMAXVarsT.TeachModeEnum.None;
                    break;
                case CMAXVarsT.TeachModeEnum.SoftwareLimitPositive:
                    Params.CMAX.Axis[index].MeasureData.Position.SoftwareLimitPositive.Value = pos + Params.CMAX.Axis[index].Device.ProjectZeroPoint.Value;
                    Params.Runtime.TeachMode.Value = CMAXVarsT.TeachModeEnum.None;
                    break;
                case CMAXVarsT.TeachModeEnum.PositionTable:
                    // The entry to overwrite is the one currently selected by the plugin's
                    // position table index.
                    int ptnum = Params.CMAX.Axis[index].Plugin.IndexPositionTable.Value;
                    // An entry that is not yet initialized is marked active first, and every
                    // taught entry becomes an absolute position set-point.
                    if (!Params.CMAX.Axis[index].PositionTable[ptnum].Initialized.Value)
                    {
                        Params.CMAX.Axis[index].PositionTable[ptnum].Active.Value = true;
                    }
                    Params.CMAX.Axis[index].PositionTable[ptnum].ControlType.Value = CMAXVarsT.ControlTypeEnum.Position;
                    Params.CMAX.Axis[index].PositionTable[ptnum].Reference.Value = CMAXVarsT.ReferenceEnum.Absolute;
                    Params.CMAX.Axis[index].PositionTable[ptnum].SetPoint.Position.Value = pos;
                    break;
            }
        }

        /// <summary>
        /// Rebinds the secondary value when the device switches between velocity and mass.
        /// </summary>
        private void SecondaryNominalValue_ValueChanged(object sender, EventArgs e)
        {
            UpdateSecondaryNominalValue();
        }

        /// <summary>
        /// A change of unit system also triggers a rebind, so the unit type and linked variables
        /// are applied again.
        /// </summary>
        private void SystemOfUnitsTableChanged(object sender, EventArgs e)
        {
            UpdateSecondaryNominalValue();
        }

        /// <summary>
        /// Start depends on this flag, so a validity change refreshes the buttons.
        /// </summary>
        private void Position_ValidChanged(object sender, EventArgs e)
        {
            UpdateButtons();
        }

        /// <summary>
        /// Both single-step buttons depend on this flag.
        /// </summary>
        private void PositionStep_ValidChanged(object sender, EventArgs e)
        {
            UpdateButtons();
        }

        /// <summary>
        /// Gives the Space key the same down/up behaviour as the mouse, so a keyboard user can jog.
        /// Key down sends the start command and key up sends StopCommand. Key auto-repeat can raise
        /// KeyDown several times while Space is held.
        /// </summary>
        private void btnContinousLeft_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
            {
                ServiceProvider.SendCommand(btnContinousLeft.MouseDownCommand, null);
            }
        }

        /// <summary>
        /// Sends StopCommand, the MouseUpCommand set in the constructor, when Space is released.
        /// </summary>
        private void btnContinousLeft_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
            {
                ServiceProvider.SendCommand(btnContinousLeft.MouseUpCommand, null);
            }
        }

        /// <summary>
        /// Mirrors the left-button handler for the right direction.
        /// </summary>
        private void btnContinousRight_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
            {
                ServiceProvider.SendCommand(btnContinousRight.MouseDownCommand, null);
            }
        }

        /// <summary>
        /// Releasing Space here also sends StopCommand.
        /// </summary>
        private void btnContinousRight_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
            {
                ServiceProvider.SendCommand(btnContinousRight.MouseUpCommand, null);
            }
        }
        #endregion
    }
    #endregion
}
