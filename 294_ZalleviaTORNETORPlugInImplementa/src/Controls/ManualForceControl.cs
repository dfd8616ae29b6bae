/*
 * Provides the manual force-control panel for a CMAX drive. It shows actual force, target force,
 * single step and a secondary nominal value (force ramp or workpiece mass) with a percentage
 * spinner and two monitoring check boxes, and offers start, stop, step-up/down and teach buttons.
 * InitSP binds these controls to Params runtime variables and named commands, subscribes to drive
 * and runtime status events, then calls UpdateSecondaryNominalValue, UpdateButtons and
 * UpdateApplyAsForceButton once to set the starting state. Each event handler re-runs one of those
 * three methods, and CleanupSP removes the same subscriptions before the base cleanup runs.
 */
#region Imports

using System;
using System.Windows.Forms;
using System.Drawing;
using System.Reflection;
using System.ComponentModel;
using Zallevia.TORNETOR.Config;
using Zallevia.TORNETOR.Config.Infrastructure;
using Zallevia.Common;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Config;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Exceptions;
using Zallevia.EditorSDK.Extensions;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Messages;
using Zallevia.EditorSDK.Plugin.Data;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Data;
using Zallevia.TORNETOR.PlugInBase.Extra;
using Zallevia.TORNETOR.PlugInInterface;
using Zallevia.TORNETOR.PlugInInterface.Communication;
using Zallevia.TORNETOR.PlugInInterface.Data;
using Zallevia.TORNETOR.PlugInInterface.PlugIn;
using Zallevia.TORNETOR.Interfaces;

using Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls;

#endregion

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls
{
  /// <summary>
  /// CMAX ManualForceControl
  /// </summary>
  public class ManualForceControl : CMAXBaseUserControl
  {
    /// <summary>
    /// Holds the start and stop bitmaps that the constructor adds; their index positions are fixed
    /// by the order of insertion.
    /// </summary>
    private System.Windows.Forms.ImageList imageList;
#region TORNETOR Generated Controls
    private Zallevia.EditorSDK.Forms.GroupBox gbxForceData;
    private Zallevia.EditorSDK.Forms.Button btnTeach;
    private NumericUpDown nudNominalValue1;
    private System.Windows.Forms.Label lblPercent;
    private Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls.OnlineValuePanel vpActualForce;
    private Zallevia.EditorSDK.Forms.Button btnStop;
    private Zallevia.EditorSDK.Forms.Button btnIncreaseForce;
    private Zallevia.EditorSDK.Forms.Button btnDecreaseForce;
    private Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls.OnlineValuePanel vpNominalForce;
    private Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls.OnlineValuePanel vpNominalValue1;
    private Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls.OnlineValuePanel vpSingleStep;
    private Zallevia.EditorSDK.Forms.CheckBox cbxVelocityMonitoring;
    private Zallevia.EditorSDK.Forms.CheckBox cbxPositionMonitoring;
    private Zallevia.EditorSDK.Forms.Button btnStart;
    private System.ComponentModel.IContainer components;
#endregion

    public ManualForceControl()
    {
      InitializeComponent();
      // This runs after InitializeComponent because imageList is created there; Start is added
      // first, so it gets index 0 and Stop gets index 1, which the two ImageIndex assignments
      // below rely on.
      imageList.Images.Add(Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.Start.bmp")));
      imageList.Images.Add(Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("Zallevia.TORNETOR.PlugInImplementation.CMAX.EmbeddedResources.Stop.bmp")));
      btnStart.ImageIndex = 0;
      btnStop.ImageIndex = 1;
      // The help file is named from the runtime type name, so a derived class would look up its
      // own file; each control then gets its own bookmark within that file.
      HelpInfo.HelpFile = GetType().Name;
      vpActualForce.HelpInfo.Bookmark = "ActualForce";
      vpNominalForce.HelpInfo.Bookmark = "NominalForce";
      vpSingleStep.HelpInfo.Bookmark = "SingleStep";
      vpNominalValue1.HelpInfo.Bookmark = "NominalValue1";
      nudNominalValue1.HelpInfo.Bookmark = "UpDownNominalValue1";
      cbxPositionMonitoring.HelpInfo.Bookmark = "PositionMonitoring";
      cbxVelocityMonitoring.HelpInfo.Bookmark = "VelocityMonitoring";
      btnStart.HelpInfo.Bookmark = "StartButton";
      btnStop.HelpInfo.Bookmark = "StopButton";
      btnDecreaseForce.HelpInfo.Bookmark = "DecreaseForceButton";
      btnIncreaseForce.HelpInfo.Bookmark = "IncreaseForceButton";
      btnTeach.HelpInfo.Bookmark = "TeachButton";
    }


    #region Component Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
			this.components = new System.ComponentModel.Container();
			this.vpActualForce = new Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls.OnlineValuePanel();
			this.btnIncreaseForce = new Zallevia.EditorSDK.Forms.Button();
			this.btnDecreaseForce = new Zallevia.EditorSDK.Forms.Button();
			this.btnStop = new Zallevia.EditorSDK.Forms.Button();
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.vpNominalForce = new Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls.OnlineValuePanel();
			this.vpNominalValue1 = new Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls.OnlineValuePanel();
			this.vpSingleStep = new Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls.OnlineValuePanel();
			this.btnStart = new Zallevia.EditorSDK.Forms.Button();
			this.gbxForceData = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
			this.cbxPositionMonitoring = new Zallevia.EditorSDK.Forms.CheckBox();
			this.cbxVelocityMonitoring = new Zallevia.EditorSDK.Forms.CheckBox();
			this.lblPercent = new System.Windows.Forms.Label();
			this.nudNominalValue1 = new NumericUpDown();
			this.btnTeach = new Zallevia.EditorSDK.Forms.Button();
			this.gbxForceData.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudNominalValue1)).BeginInit();
			this.SuspendLayout();
			// 
			// vpActualForce
			// 
			this.vpActualForce.Command = null;
			this.vpActualForce.DisplayFormat.FormatString = "CD2";
			this.vpActualForce.DisplayFormat.ReadOnly = false;
			this.vpActualForce.Editable = false;
			this.vpActualForce.EditFormat.FormatString = "CD2";
			this.vpActualForce.EditFormat.ReadOnly = false;
			this.vpActualForce.LabelText = "Actual Force:";
			this.vpActualForce.LabelWidth = 96;
			this.vpActualForce.LinkedVar = null;
			this.vpActualForce.Location = new System.Drawing.Point(8, 16);
			this.vpActualForce.MaxValue = 0;
			this.vpActualForce.MinValue = 0;
			this.vpActualForce.Name = "vpActualForce";
			this.vpActualForce.Size = new System.Drawing.Size(224, 24);
			this.vpActualForce.TabIndex = 0;
			this.vpActualForce.TabStop = false;
			this.vpActualForce.UnitText = "N";
			this.vpActualForce.UnitWidth = 40;
			this.vpActualForce.ValueBackColor = System.Drawing.SystemColors.Control;
			this.vpActualForce.ValueText = "";
			// 
			// btnIncreaseForce
			// 
			this.btnIncreaseForce.Command = null;
			this.btnIncreaseForce.Location = new System.Drawing.Point(288, 64);
			this.btnIncreaseForce.MouseDownCommand = null;
			this.btnIncreaseForce.MouseUpCommand = null;
			this.btnIncreaseForce.Name = "btnIncreaseForce";
			this.btnIncreaseForce.Size = new System.Drawing.Size(42, 20);
			this.btnIncreaseForce.TabIndex = 6;
			this.btnIncreaseForce.Text = ">";
			// 
			// btnDecreaseForce
			// 
			this.btnDecreaseForce.Command = null;
			this.btnDecreaseForce.Location = new System.Drawing.Point(240, 64);
			this.btnDecreaseForce.MouseDownCommand = null;
			this.btnDecreaseForce.MouseUpCommand = null;
			this.btnDecreaseForce.Name = "btnDecreaseForce";
			this.btnDecreaseForce.Size = new System.Drawing.Size(42, 20);
			this.btnDecreaseForce.TabIndex = 5;
			this.btnDecreaseForce.Text = "<";
			// 
			// btnStop
			// 
			this.btnStop.Command = null;
			this.btnStop.ImageList = this.imageList;
			this.btnStop.Location = new System.Drawing.Point(288, 16);
			this.btnStop.MouseDownCommand = null;
			this.btnStop.MouseUpCommand = null;
			this.btnStop.Name = "btnStop";
			this.btnStop.Size = new System.Drawing.Size(42, 44);
			this.btnStop.TabIndex = 3;
			// 
			// imageList
			// 
			this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			this.imageList.ImageSize = new System.Drawing.Size(24, 24);
			this.imageList.TransparentColor = System.Drawing.Color.Lime;
			// 
			// vpNominalForce
			// 
			this.vpNominalForce.Command = null;
			this.vpNominalForce.DisplayFormat.FormatString = "CD2";
			this.vpNominalForce.DisplayFormat.ReadOnly = false;
			this.vpNominalForce.EditFormat.FormatString = "CD2";
			this.vpNominalForce.EditFormat.ReadOnly = false;
			this.vpNominalForce.LabelText = "Nominal Force:";
			this.vpNominalForce.LabelWidth = 96;
			this.vpNominalForce.LinkedVar = null;
			this.vpNominalForce.Location = new System.Drawing.Point(8, 40);
			this.vpNominalForce.MaxValue = 0;
			this.vpNominalForce.MinValue = 0;
			this.vpNominalForce.Name = "vpNominalForce";
			this.vpNominalForce.Size = new System.Drawing.Size(224, 24);
			this.vpNominalForce.TabIndex = 1;
			this.vpNominalForce.UnitText = "N";
			this.vpNominalForce.UnitWidth = 40;
			this.vpNominalForce.ValueText = "";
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
			this.vpNominalValue1.Location = new System.Drawing.Point(8, 104);
			this.vpNominalValue1.MaxValue = 0;
			this.vpNominalValue1.MinValue = 0;
			this.vpNominalValue1.Name = "vpNominalValue1";
			this.vpNominalValue1.Size = new System.Drawing.Size(224, 24);
			this.vpNominalValue1.TabIndex = 7;
			this.vpNominalValue1.TabStop = false;
			this.vpNominalValue1.UnitWidth = 40;
			this.vpNominalValue1.ValueBackColor = System.Drawing.SystemColors.Control;
			this.vpNominalValue1.ValueText = "";
			// 
			// vpSingleStep
			// 
			this.vpSingleStep.Command = null;
			this.vpSingleStep.DisplayFormat.ReadOnly = false;
			this.vpSingleStep.EditFormat.ReadOnly = false;
			this.vpSingleStep.LabelText = "Single Step:";
			this.vpSingleStep.LabelWidth = 96;
			this.vpSingleStep.LinkedVar = null;
			this.vpSingleStep.Location = new System.Drawing.Point(8, 64);
			this.vpSingleStep.MaxValue = 0;
			this.vpSingleStep.MinValue = 0;
			this.vpSingleStep.Name = "vpSingleStep";
			this.vpSingleStep.Size = new System.Drawing.Size(224, 24);
			this.vpSingleStep.TabIndex = 4;
			this.vpSingleStep.UnitText = "N";
			this.vpSingleStep.UnitWidth = 40;
			this.vpSingleStep.ValueText = "";
			// 
			// btnStart
			// 
			this.btnStart.Command = null;
			this.btnStart.ImageList = this.imageList;
			this.btnStart.Location = new System.Drawing.Point(240, 16);
			this.btnStart.MouseDownCommand = null;
			this.btnStart.MouseUpCommand = null;
			this.btnStart.Name = "btnStart";
			this.btnStart.Size = new System.Drawing.Size(42, 44);
			this.btnStart.TabIndex = 2;
			// 
			// gbxForceData
			// 
			this.gbxForceData.ComponentsEnabled = true;
			this.gbxForceData.Controls.Add(this.cbxPositionMonitoring);
			this.gbxForceData.Controls.Add(this.cbxVelocityMonitoring);
			this.gbxForceData.Controls.Add(this.lblPercent);
			this.gbxForceData.Controls.Add(this.nudNominalValue1);
			this.gbxForceData.Controls.Add(this.btnStart);
			this.gbxForceData.Controls.Add(this.vpNominalForce);
			this.gbxForceData.Controls.Add(this.vpNominalValue1);
			this.gbxForceData.Controls.Add(this.vpSingleStep);
			this.gbxForceData.Controls.Add(this.btnStop);
			this.gbxForceData.Controls.Add(this.vpActualForce);
			this.gbxForceData.Controls.Add(this.btnIncreaseForce);
			this.gbxForceData.Controls.Add(this.btnDecreaseForce);
			this.gbxForceData.Controls.Add(this.btnTeach);
			this.gbxForceData.Location = new System.Drawing.Point(0, 0);
			this.gbxForceData.Name = "gbxForceData";
			this.gbxForceData.Size = new System.Drawing.Size(338, 216);
			this.gbxForceData.TabIndex = 0;
			this.gbxForceData.TabStop = false;
			this.gbxForceData.Text = "ManualMovementGroupBox";
			this.gbxForceData.TranslationKey = "ManualMovementGroupBox";
			// 
			// cbxPositionMonitoring
			// 
			this.cbxPositionMonitoring.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.cbxPositionMonitoring.CheckedVarLink = null;
			this.cbxPositionMonitoring.Location = new System.Drawing.Point(8, 152);
			this.cbxPositionMonitoring.Name = "cbxPositionMonitoring";
			this.cbxPositionMonitoring.Size = new System.Drawing.Size(288, 24);
			this.cbxPositionMonitoring.TabIndex = 11;
			this.cbxPositionMonitoring.Text = "Position Monitoring:";
			// 
			// cbxVelocityMonitoring
			// 
			this.cbxVelocityMonitoring.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.cbxVelocityMonitoring.CheckedVarLink = null;
			this.cbxVelocityMonitoring.Location = new System.Drawing.Point(8, 128);
			this.cbxVelocityMonitoring.Name = "cbxVelocityMonitoring";
			this.cbxVelocityMonitoring.Size = new System.Drawing.Size(288, 24);
			this.cbxVelocityMonitoring.TabIndex = 10;
			this.cbxVelocityMonitoring.Text = "Velocity Monitoring:";
			// 
			// lblPercent
			// 
			this.lblPercent.Location = new System.Drawing.Point(296, 108);
			this.lblPercent.Name = "lblPercent";
			this.lblPercent.Size = new System.Drawing.Size(24, 16);
			this.lblPercent.TabIndex = 9;
			this.lblPercent.Text = "%";
			// 
			// nudNominalValue1
			// 
			this.nudNominalValue1.Location = new System.Drawing.Point(240, 104);
			this.nudNominalValue1.Name = "nudNominalValue1";
			this.nudNominalValue1.ServiceProvider = null;
			this.nudNominalValue1.Size = new System.Drawing.Size(56, 20);
			this.nudNominalValue1.TabIndex = 8;
			this.nudNominalValue1.Value = 100;
			// 
			// btnTeach
			// 
			this.btnTeach.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.btnTeach.Command = null;
			this.btnTeach.Location = new System.Drawing.Point(8, 184);
			this.btnTeach.MouseDownCommand = null;
			this.btnTeach.MouseUpCommand = null;
			this.btnTeach.Name = "btnTeach";
			this.btnTeach.Size = new System.Drawing.Size(322, 24);
			this.btnTeach.TabIndex = 12;
			this.btnTeach.Text = "Teach";
			this.btnTeach.Click += new System.EventHandler(this.btnTeach_Click);
			// 
			// ManualForceControl
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Controls.Add(this.gbxForceData);
			this.Name = "ManualForceControl";
			this.Size = new System.Drawing.Size(338, 216);
			this.gbxForceData.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.nudNominalValue1)).EndInit();
			this.ResumeLayout(false);

    }
    #endregion

    /// <summary>
    /// Picks the teach button's caption and its enable source from the current teach mode. Only
    /// PositionTable mode makes teaching possible, and then enabling follows the axis Referenced
    /// status; every other mode shows the "none" caption with no link.
    /// </summary>
    private void UpdateApplyAsForceButton()
    {
      switch (Params.Runtime.TeachMode.Value)
      {
        case CMAXVarsT.TeachModeEnum.PositionTable:
          btnTeach.TranslationKey = Translations.TeachForceTable.ID;
          btnTeach.EnabledVarLink = Params.Runtime.EnhancedStatus.Referenced;
          break;

        default:
          btnTeach.TranslationKey = Translations.TeachNone.ID;
          btnTeach.EnabledVarLink = null;
          break;
      }
      // This sets the immediate state from whether a link was assigned: true in PositionTable
      // mode, false otherwise.
      btnTeach.Enabled = btnTeach.EnabledVarLink != null;
    }

    /// <summary>
    /// Rebinds the one shared panel and spinner pair to either the force-ramp variables or the
    /// workpiece-mass variables, based on the device's secondary nominal value setting. The spinner
    /// is first enabled only while the device is online.
    /// </summary>
    private void UpdateSecondaryNominalValue()
    {
      nudNominalValue1.Enabled = this.Params.Drives.Device.Status.Online.Value;

      if (Params.Runtime.DeviceStatus.IoDataSecondaryNominalValueForce.Value == CMAXVarsT.SecondaryNominalValueForceEnum.ForceRamp)
      {
        vpNominalValue1.LabelTranslationKey = Translations.ForceControlForceRampValuePanel.ID;
        vpNominalValue1.ValueVarLink = Params.Runtime.ManualForceData.ForceRampDisplayValue;
        nudNominalValue1.ValueVarLink = Params.Runtime.ManualForceData.ForceRampPercentage;
        vpNominalValue1.UnitType = "ForceRampOnline";

        // In TwoForcePosition mode the ramp is pinned at 100 percent and the spinner is locked.
        // This check must come after the Online assignment above so that it can override it.
        if (Params.Runtime.DeviceStatus.IoDataPrimaryNominalValuePosition.Value == CMAXVarsT.PrimaryNominalValuePositionEnum.TwoForcePosition)
        {
          Params.Runtime.ManualForceData.ForceRampPercentage.Value = 100;
          nudNominalValue1.Enabled = false;
        }
      }
      else
      {
        vpNominalValue1.LabelTranslationKey = Translations.ForceControlWorkpieceMassValuePanel.ID;
        vpNominalValue1.ValueVarLink = Params.Runtime.ManualForceData.WorkpieceMassDisplayValue;
        nudNominalValue1.ValueVarLink = Params.Runtime.ManualForceData.WorkpieceMassPercentage;
        vpNominalValue1.UnitType = "MassOnline";
      }
    }

    /// <summary>
    /// Derives the button states from two flags. If control is not enabled, all four buttons are
    /// off. If control is enabled and the axis is moving, only Stop is on. If it is enabled and
    /// idle, Stop is on, Start needs a valid Force, and both step buttons need a valid ForceStep.
    /// </summary>
    private void UpdateButtons()
    {
      // UpdateButtons is also reached from events, so it returns early when no parameter set is
      // attached.
      if(Params == null) return;
      bool isControlEnabled = Params.Drives.Device.Status.TORNETORControlAndEnableOperation.Value;
      bool isMoving = Params.Runtime.DeviceStatus.Motion.Moving.Value;

      if (isControlEnabled)
      {
        if (isMoving)
        {
          btnStart.Enabled = false;
          btnStop.Enabled = true;
          btnIncreaseForce.Enabled = false;
          btnDecreaseForce.Enabled = false;
        }
        else
        {
          btnStart.Enabled = Params.Runtime.ManualForceData.Force.Valid;
          btnStop.Enabled = true;
          btnIncreaseForce.Enabled = Params.Runtime.ManualForceData.ForceStep.Valid;
          btnDecreaseForce.Enabled = Params.Runtime.ManualForceData.ForceStep.Valid;
        }
      }
      else
      {
        btnStart.Enabled = false;
        btnStop.Enabled = false;
        btnIncreaseForce.Enabled = false;
        btnDecreaseForce.Enabled = false;
      }
    }
  
    /// <summary>
    /// Uses Params without a null check, so it runs only once the parameter set is attached;
    /// base.InitSP is called first.
    /// </summary>
    protected override void InitSP()
    {
      base.InitSP();

      gbxForceData.TranslationKey = Translations.ForceControlForceDataGroupBox.ID;
      vpActualForce.LabelTranslationKey = Translations.DynamicDataActualForceValuePanel.ID;
      vpNominalForce.LabelTranslationKey = Translations.ForceControlTargetForceValuePanel.ID;
      vpSingleStep.LabelTranslationKey = Translations.ForceControlSingleStepValuePanel.ID;
      cbxPositionMonitoring.TranslationKey = Translations.ForceControlPositionMonitoringCheckBox.ID;
      cbxVelocityMonitoring.TranslationKey = Translations.ForceControlVelocityMonitoringCheckBox.ID;
      btnTeach.TranslationKey = Translations.TeachNone.ID;
      btnDecreaseForce.TranslationKey = Translations.ForceControlDecreaseForceButton.ID;
      btnIncreaseForce.TranslationKey = Translations.ForceControlIncreaseForceButton.ID;
      
      vpActualForce.ValueVarLink = Params.Runtime.DynamicData.ActualForce;
      vpNominalForce.ValueVarLink = Params.Runtime.ManualForceData.Force;
      vpSingleStep.ValueVarLink = Params.Runtime.ManualForceData.ForceStep;
      cbxPositionMonitoring.CheckedVarLink = Params.Runtime.ManualForceData.PositionMonitoring;
      cbxVelocityMonitoring.CheckedVarLink = Params.Runtime.ManualForceData.VelocityMonitoring;

      vpActualForce.UnitType = "ForceOnline";
      vpNominalForce.UnitType = "ForceOnline";
      vpSingleStep.UnitType = "ForceOnline";

      btnStart.Command = "ManualSetForceCommand";
      btnStop.Command = "StopCommand";
      btnDecreaseForce.Command = "ManualDecreaseForceCommand";
      btnIncreaseForce.Command = "ManualIncreaseForceCommand";

      vpNominalForce.EnabledVarLink = this.Params.Drives.Device.Status.Online;
      vpSingleStep.EnabledVarLink = this.Params.Drives.Device.Status.Online;
      vpNominalValue1.EnabledVarLink = this.Params.Drives.Device.Status.Online;
      cbxPositionMonitoring.EnabledVarLink = this.Params.Drives.Device.Status.Online;
      cbxVelocityMonitoring.EnabledVarLink = this.Params.Drives.Device.Status.Online;
      // This Online link is replaced by UpdateApplyAsForceButton, which runs at the end of this
      // method.
      btnTeach.EnabledVarLink = this.Params.Drives.Device.Status.Online;

      Params.Drives.Device.Status.TORNETORControlAndEnableOperation.ValueChanged += new EventHandler(TORNETORControlAndEnableOperation_ValueChanged);
      Params.Drives.Device.Status.Online.ValueChanged += new EventHandler(Online_ValueChanged);
      Params.Runtime.DeviceStatus.Motion.Moving.ValueChanged += new EventHandler(Moving_ValueChanged);
      Params.Runtime.TeachMode.ValueChanged += new EventHandler(TeachMode_ValueChanged);
      // Both IoData nominal-value settings share one handler, because a change to either one can
      // change the binding and the lock applied in UpdateSecondaryNominalValue.
      Params.Runtime.DeviceStatus.IoDataSecondaryNominalValueForce.ValueChanged += new EventHandler(NominalValue_ValueChanged);
      Params.Runtime.DeviceStatus.IoDataPrimaryNominalValuePosition.ValueChanged += new EventHandler(NominalValue_ValueChanged);
      Params.Runtime.ManualForceData.Force.ValidChanged += new EventHandler(Force_ValidChanged);
      Params.Runtime.ManualForceData.ForceStep.ValidChanged += new EventHandler(ForceStep_ValidChanged);

      // Event handlers only fire on later changes, so these calls set the initial captions,
      // bindings and enabled states.
      UpdateSecondaryNominalValue();
      UpdateButtons();
      UpdateApplyAsForceButton();
    }

    /// <summary>
    /// A new EventHandler built from the same target and method compares equal to the one added, so
    /// each -= removes the matching subscription. The base cleanup runs last, which reverses the
    /// order used in InitSP.
    /// </summary>
    protected override void CleanupSP()
    {
      Params.Drives.Device.Status.TORNETORControlAndEnableOperation.ValueChanged -= new EventHandler(TORNETORControlAndEnableOperation_ValueChanged);
      Params.Drives.Device.Status.Online.ValueChanged -= new EventHandler(Online_ValueChanged);
      Params.Runtime.DeviceStatus.Motion.Moving.ValueChanged -= new EventHandler(Moving_ValueChanged);
      Params.Runtime.TeachMode.ValueChanged -= new EventHandler(TeachMode_ValueChanged);
      Params.Runtime.DeviceStatus.IoDataSecondaryNominalValueForce.ValueChanged -= new EventHandler(NominalValue_ValueChanged);
      Params.Runtime.DeviceStatus.IoDataPrimaryNominalValuePosition.ValueChanged -= new EventHandler(NominalValue_ValueChanged);
      Params.Runtime.ManualForceData.Force.ValidChanged -= new EventHandler(Force_ValidChanged);
      Params.Runtime.ManualForceData.ForceStep.ValidChanged -= new EventHandler(ForceStep_ValidChanged);
      base.CleanupSP();
    }

    /// <summary>
    /// Online status feeds the spinner's enabled state, so the secondary value is recomputed.
    /// </summary>
    private void Online_ValueChanged(object sender, EventArgs e)
    {
      UpdateSecondaryNominalValue();
    }

    /// <summary>
    /// Losing control-and-enable turns off every motion button.
    /// </summary>
    private void TORNETORControlAndEnableOperation_ValueChanged(object sender, EventArgs e)
    {
      UpdateButtons();
    }

    /// <summary>
    /// A change in motion state switches between the moving and idle button sets.
    /// </summary>
    private void Moving_ValueChanged(object sender, EventArgs e)
    {
      UpdateButtons();
    }

    /// <summary>
    /// The teach mode decides the teach button's caption and enable source.
    /// </summary>
    private void TeachMode_ValueChanged(object sender, EventArgs e)
    {
      UpdateApplyAsForceButton();
    }

    /// <summary>
    /// Writes the current actual force into the selected position-table entry of the active axis.
    /// For example, with axis 0 and IndexPositionTable 3, it marks Axis[0].PositionTable[3] as
    /// Active if that entry is not initialized, then sets its control type to Force, its reference
    /// to Absolute and its force setpoint to the live ActualForce value. Any teach mode other than
    /// PositionTable does nothing.
    /// </summary>
    private void btnTeach_Click(object sender, EventArgs e)
    {
      int axis = Params.Runtime.ActualAxisIndex.Value;
      switch (Params.Runtime.TeachMode.Value)
      {
        case CMAXVarsT.TeachModeEnum.PositionTable:
          int positionTable = Params.CMAX.Axis[axis].Plugin.IndexPositionTable.Value;
          if (!Params.CMAX.Axis[axis].PositionTable[positionTable].Initialized.Value)
          {
            Params.CMAX.Axis[axis].PositionTable[positionTable].Active.Value = true;
          }
          Params.CMAX.Axis[axis].PositionTable[positionTable].ControlType.Value = CMAXVarsT.ControlTypeEnum.Force;
          Params.CMAX.Axis[axis].PositionTable[positionTable].Reference.Value = CMAXVarsT.ReferenceEnum.Absolute;
          Params.CMAX.Axis[axis].PositionTable[positionTable].SetPoint.Force.Value = Params.Runtime.DynamicData.ActualForce.Value;
          break;
      }
    }

    /// <summary>
    /// This runs for changes to both the primary and the secondary nominal-value settings.
    /// </summary>
    private void NominalValue_ValueChanged(object sender, EventArgs e)
    {
      UpdateSecondaryNominalValue();
    }

        /// <summary>
        /// The Start button depends on whether the target force is valid.
        /// </summary>
        private void Force_ValidChanged(object sender, EventArgs e)
        {
            UpdateButtons();
        }

        /// <summary>
        /// The increase and decrease buttons depend on whether the step value is valid.
        /// </summary>
        private void ForceStep_ValidChanged(object sender, EventArgs e)
        {
            UpdateButtons();
        }
    }
}
