/*
 * Edits one row of the cam list through a scratch entry item. The value panels are bound to fields
 * of CamListEntryItem.Item. JumpToPosition copies the selected CamList row into that item, and
 * CommitItemChanges copies it back to the row named by SelectedCourse. The shown row is held in
 * the shared display-index variable, and the ActualCamTableIndex setter moves it, raising
 * positionChanging while it reloads so the field change handlers do not count the reload as edits.
 * Those handlers clear the field's bit in CamListMask, switch the panel font from italic to
 * regular and set modified, which the index-changing handler uses to offer saving before a move;
 * the constructor must set the provider, then the list name, then the index, and only then
 * subscribe the field handlers.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Zallevia.Common;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Dialog;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Helper;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;
using Label = Zallevia.EditorSDK.Forms.Label;
using TextBox = Zallevia.EditorSDK.Forms.TextBox;
using Button = Zallevia.EditorSDK.Forms.Button;
using MessageBox = Zallevia.TORNETOR.PlugInBase.Drives.Dialog.MessageBox;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Dialogs
{
    /// <summary>
    /// Modal dialog that reads all data from Params of its service provider. Navigation is bounded
    /// by 1..positionTableLength in IsPositionIndexValid and by 1..16 in JumpToPosition, whichever
    /// is stricter.
    /// </summary>
    public class CamTableEntryDialog : CmmpAsDialog
    {
        private IContainer components;
        private ValuePanel valuePanelComment;
        private Label numberLabel;
        private TextBox numberTextBox;
        private Button nextButton;
        private Button previousButton;
        private ToolTipProvider toolTipProvider;
        private Button cancelButton;
        private Button applyButton;
        private Button okayButton;
        /// <summary>
        /// Full name of the CamList array variable. It is set only through CamListVariableName,
        /// which also fixes positionTableLength.
        /// </summary>
        private string camListVariableName;
        /// <summary>
        /// Element count of the CamList array and the upper bound for valid one-based indices. It
        /// stays zero until CamListVariableName is set, and while it is zero every index is
        /// rejected.
        /// </summary>
        private int positionTableLength; 
        /// <summary>
        /// True only while the ActualCamTableIndex setter writes the index and reloads the row.
        /// During that time ClearAndUpdate and IndexVar_ValueChanged ignore the changes the reload
        /// causes.
        /// </summary>
        private bool positionChanging = false;
        /// <summary>
        /// One-based display index variable. It is assigned in InitSP and read by
        /// ActualCamTableIndex.
        /// </summary>
        private Variable indexVar;
        /// <summary>
        /// Set by ClearAndUpdate when a numeric field is edited. It is cleared when the index moves
        /// or when the save question is asked.
        /// </summary>
        private bool modified = false;
        private ValuePanel valuePanelName;
        private ValuePanel valuePanelCycleTime;
        private ValuePanel valuePanelPeriod;
        private ValuePanel valuePanelPoints;
        private ValuePanel valuePanelOffset;
        private ValuePanel valuePanelsMin;
        private ValuePanel valuePanelsMax;
        private ValuePanel valuePanelaMin;
        private ValuePanel valuePanelvMin;
        private ValuePanel valuePanelvMax;
        private ValuePanel valuePanelaMax;
        private ValuePanel valuePanelMasterNominalValue;
        private Button buttonDefault;
        /// <summary>
        /// index is zero-based and becomes the one-based ActualCamTableIndex. A null provider
        /// throws ArgumentNullException before any control is built.
        /// </summary>
        public CamTableEntryDialog(IEditorServiceProvider provider, int index)
            : base()
        {
            if (provider == null)
            {
                throw new ArgumentNullException("provider");
            }

            // Scaling is off, so the fixed pixel positions from the layout and from
            // PositionAndSizeButtons hold as written.
            this.AutoScaleMode = AutoScaleMode.None;

            InitializeComponent();

            // The help file is keyed by the runtime type name, so a derived dialog points to its
            // own file; the bookmarks below select sections inside it.
            this.HelpInfo.HelpFile = this.GetType().Name;
            nextButton.HelpInfo.Bookmark = "NextButton";
            numberTextBox.HelpInfo.Bookmark = "SetNumber";
            previousButton.HelpInfo.Bookmark = "PreviousButton";
            valuePanelName.HelpInfo.Bookmark = "CamNameDetails";
            valuePanelCycleTime.HelpInfo.Bookmark = "CamCycleTimeDetails";
            valuePanelPeriod.HelpInfo.Bookmark = "CamPeriodDetails";
            valuePanelPoints.HelpInfo.Bookmark = "CamPointsDetails";
            valuePanelOffset.HelpInfo.Bookmark = "CamOffsetDetails";
            valuePanelsMin.HelpInfo.Bookmark = "CamMinPositionDetails";
            valuePanelsMax.HelpInfo.Bookmark = "CamMaxPositionDetails";
            valuePanelvMin.HelpInfo.Bookmark = "CamMinVelocityDetails";
            valuePanelvMax.HelpInfo.Bookmark = "CamMaxVelocityDetails";
            valuePanelaMin.HelpInfo.Bookmark = "CamMinAccelerationDetails";
            valuePanelaMax.HelpInfo.Bookmark = "CamMaxAccelerationDetails";
            valuePanelMasterNominalValue.HelpInfo.Bookmark = "CamMasterNominalValueDetails";
            valuePanelComment.HelpInfo.Bookmark = "PositionDialogComment";
            buttonDefault.HelpInfo.Bookmark = "PositionDialogDefGroup";
            applyButton.HelpInfo.Bookmark = "Apply";
            cancelButton.HelpInfo.Bookmark = "Cancel";
            okayButton.HelpInfo.Bookmark = "Okay";

            // Stored before any use of Params, ServiceProvider or indexVar below; indexVar itself
            // is assigned in InitSP.
            ServiceProvider = provider;
            numberLabel.TranslationKey = Translations.PositionDetailsNumber.ID;
            nextButton.TranslationKey = Translations.PositionDetailsNext.ID;
            buttonDefault.TranslationKey = Translations.PositionDialogDefGroup.ID;
            previousButton.TranslationKey = Translations.PositionDetailsPrevious.ID;
            valuePanelName.LabelTranslationKey = Translations.CamNameDetails.ID;
            valuePanelCycleTime.LabelTranslationKey = Translations.CamCycleTimeDetails.ID;
            valuePanelPeriod.LabelTranslationKey = Translations.CamPeriodDetails.ID;
            valuePanelPoints.LabelTranslationKey = Translations.CamPointsDetails.ID;
            valuePanelOffset.LabelTranslationKey = Translations.CamOffsetDetails.ID;
            valuePanelsMin.LabelTranslationKey = Translations.CamMinPositionDetails.ID;
            valuePanelsMax.LabelTranslationKey = Translations.CamMaxPositionDetails.ID;
            valuePanelvMin.LabelTranslationKey = Translations.CamMinVelocityDetails.ID;
            valuePanelvMax.LabelTranslationKey = Translations.CamMaxVelocityDetails.ID;
            valuePanelaMin.LabelTranslationKey = Translations.CamMinAccelerationDetails.ID;
            valuePanelaMax.LabelTranslationKey = Translations.CamMaxAccelerationDetails.ID;
            valuePanelMasterNominalValue.LabelTranslationKey = Translations.CamMasterNominalValueDetails.ID;
            valuePanelComment.LabelTranslationKey = Translations.PositionDialogComment.ID;
            okayButton.TranslationKey = Translations.PositionDetailsOkay.ID;
            applyButton.TranslationKey = Translations.PositionDetailsApply.ID;
            cancelButton.TranslationKey = Translations.PositionDetailsCancel.ID;

            // Each panel is bound by full variable name to a field of the scratch item, not to the
            // CamList row, so edits stay local until CommitItemChanges.
            numberTextBox.ValueVar = Params.Drives.PositionTableDetailsDisplayIndex.FullName;
            valuePanelName.ValueVar = Params.CamMotionPlanData.CamListEntryItem.Item.Name.FullName;
            valuePanelCycleTime.ValueVar = Params.CamMotionPlanData.CamListEntryItem.Item.CycleTime.FullName;
            valuePanelPeriod.ValueVar = Params.CamMotionPlanData.CamListEntryItem.Item.MaxPosition.FullName;
            valuePanelPoints.ValueVar = Params.CamMotionPlanData.CamListEntryItem.Item.Points.FullName;
            valuePanelOffset.ValueVar = Params.CamMotionPlanData.CamListEntryItem.Item.Offset.FullName;
            valuePanelsMin.ValueVar = Params.CamMotionPlanData.CamListEntryItem.Item.SMin.FullName;
            valuePanelsMax.ValueVar = Params.CamMotionPlanData.CamListEntryItem.Item.SMax.FullName;
            valuePanelvMin.ValueVar = Params.CamMotionPlanData.CamListEntryItem.Item.VMin.FullName;
            valuePanelvMax.ValueVar = Params.CamMotionPlanData.CamListEntryItem.Item.VMax.FullName;
            valuePanelaMin.ValueVar = Params.CamMotionPlanData.CamListEntryItem.Item.AMin.FullName;
            valuePanelaMax.ValueVar = Params.CamMotionPlanData.CamListEntryItem.Item.AMax.FullName;
            valuePanelMasterNominalValue.ValueVar = Params.CamMotionPlanData.CamListEntryItem.Item.MasterNominalValue.FullName;
            valuePanelComment.ValueVar = Params.CamMotionPlanData.CamListEntryItem.Item.Comment.FullName;

            // Period, offset and master nominal value share the CamMasterPosition unit type, while
            // sMin and sMax use Position.
            valuePanelCycleTime.UnitType = "Time";
            valuePanelPeriod.UnitType = "CamMasterPosition";
            valuePanelOffset.UnitType = "CamMasterPosition";
            valuePanelsMin.UnitType = "Position";
            valuePanelsMax.UnitType = "Position";
            valuePanelvMin.UnitType = "Velocity";
            valuePanelvMax.UnitType = "Velocity";
            valuePanelaMin.UnitType = "Acceleration";
            valuePanelaMax.UnitType = "Acceleration";
            valuePanelMasterNominalValue.UnitType = "CamMasterPosition";

            // Must come before the index assignment. The setter fixes positionTableLength; while
            // that is still zero, IsPositionIndexValid would reject the index and no row would be
            // loaded.
            CamListVariableName = Params.CamMotionPlanData.CamTable.CamList.GetVar().FullName;

            // Example: index 0 gives row 1. The setter writes indexVar, copies CamList[0] into the
            // scratch item and updates the buttons and the title.
            ActualCamTableIndex = index+1;

            indexVar.ValueChanging += new Variable.VariableChangingEventHandler(IndexVar_ValueChangingEventHandler);
            indexVar.ValueChanged += new EventHandler(IndexVar_ValueChanged);

            // An entry whose DisplayEnable is false is treated as empty. The row itself gets the
            // name "-" and default set 1, then it is copied into the scratch item again, because
            // the load above ran before these defaults were written.
            if(!Params.CamMotionPlanData.CamTable.CamList[ActualCamTableIndex - 1].DisplayEnable.Value)
            {
                Params.CamMotionPlanData.CamTable.CamList[ActualCamTableIndex - 1].Name.Value = "-";
                CmmpAsDataManager.SetDefaultsForCamListRow(Params, Params.CamMotionPlanData.CamTable.CamList[ActualCamTableIndex - 1], 1);
                Params.CamMotionPlanData.CamListEntryItem.Item.GetVar().GetValueFrom(Params.CamMotionPlanData.CamTable.CamList[ActualCamTableIndex - 1].GetVar());
            }
            // Subscribed only after the default fill above, so those writes neither clear mask
            // bits nor set modified.
            SetEvents();

            toolTipProvider.SetToolTip(nextButton, Translations.TooltipNextPositionTableEntry.ID);
            toolTipProvider.SetToolTip(previousButton, Translations.TooltipPreviousPositionTableEntry.ID);

            toolTipProvider.SetToolTip(okayButton, Translations.TooltipOk.ID);
            toolTipProvider.SetToolTip(applyButton, Translations.TooltipApply.ID);
            toolTipProvider.SetToolTip(cancelButton, Translations.TooltipCancel.ID);
            
            // Cycle time accepts 0 to 1000000 in fixed-point display.
            valuePanelCycleTime.DisplayMode = DisplayMode.FixedPoint;
            valuePanelCycleTime.MinValue = 0;
            valuePanelCycleTime.MaxValue = 1000000;

            // Maximalwert Periode wird je nach Achse eingestellt
            valuePanelPeriod.DisplayMode = DisplayMode.FixedPoint;
            // Upper limit for the period. In modulo modes it is the width of the modulo range; for
            // example, limits 360 and 0 give 360.
            double upper ;
            // Physical master: without rotating mode the technical cam master maximum applies,
            // otherwise the master's own modulo range width.
            if (Params.CamMotionPlanData.MasterSettings.Type.Value == CMMPASVarsT.MasterTypeEnum.Physical)
            {
                if (Params.CamMotionPlanData.MasterSettings.RotatingAxisMode.Value == CMMPASVarsT.RotatingAxisModeEnum.Inactive)
                {
                    valuePanelPeriod.MinValue = 0;
                    valuePanelPeriod.MaxValue = Params.Limits.Technical.CamMasterPosition.Maximum.Value;
                }
                else
                {
                    valuePanelPeriod.MinValue = 0;
                    upper = Params.CamMotionPlanData.MasterSettings.ModuloPositioningRangeLimitPositive.Value -
                            Params.CamMotionPlanData.MasterSettings.ModuloPositioningRangeLimitNegative.Value;
                    valuePanelPeriod.MaxValue = upper;
                }
            }
            else
            {
                // Virtual master: the limit follows the slave axis. It is the modulo range width
                // when rotating mode is active; otherwise it is the technical position maximum for
                // an unlimited axis or the usable stroke for a limited one.
                if (Params.CmmpAs.ApplicationData.Operation.ModuloPositioning.RotatingAxisMode.Value != CMMPASVarsT.RotatingAxisModeEnum.Inactive)
                {
                    valuePanelPeriod.MinValue = 0;
                    upper = Params.CmmpAs.ApplicationData.Operation.ModuloPositioning.RangeLimitPositive.Value -
                            Params.CmmpAs.ApplicationData.Operation.ModuloPositioning.RangeLimitNegative.Value;
                    valuePanelPeriod.MaxValue = upper; 
                }
                else
                {
                    if (Params.CmmpAs.Configuration.Axis.IsUnlimited.Value)
                    {
                        valuePanelPeriod.MinValue = 0;
                        valuePanelPeriod.MaxValue = Params.Limits.Technical.Position.Maximum.Value;
                    }
                    else
                    {
                        valuePanelPeriod.MinValue = 0;
                        valuePanelPeriod.MaxValue = Params.CmmpAs.Axis.Measure.UsableStroke.Value;
                    }
                }
            }

            valuePanelPoints.DisplayMode = DisplayMode.FixedPoint;
            // The point count is kept between 125 and 2048.
            valuePanelPoints.MinValue = 125;
            valuePanelPoints.MaxValue = 2048;

            valuePanelMasterNominalValue.DisplayMode = DisplayMode.FixedPoint;
            // Master nominal value, like the offset below, takes cam master position limits for a
            // physical master and slave position limits otherwise.
            if (Params.CamMotionPlanData.MasterSettings.Type.Value == CMMPASVarsT.MasterTypeEnum.Physical)
            {
                valuePanelMasterNominalValue.MinValue = Params.Limits.Technical.CamMasterPosition.Minimum.Value;
                valuePanelMasterNominalValue.MaxValue = Params.Limits.Technical.CamMasterPosition.Maximum.Value;
            }
            else
            {
                valuePanelMasterNominalValue.MinValue = Params.Limits.Technical.Position.Minimum.Value;
                valuePanelMasterNominalValue.MaxValue = Params.Limits.Technical.Position.Maximum.Value;
            }  

            valuePanelOffset.DisplayMode = DisplayMode.FixedPoint;
            if (Params.CamMotionPlanData.MasterSettings.Type.Value == CMMPASVarsT.MasterTypeEnum.Physical)
            {
                valuePanelOffset.MinValue = Params.Limits.Technical.CamMasterPosition.Minimum.Value;
                valuePanelOffset.MaxValue = Params.Limits.Technical.CamMasterPosition.Maximum.Value;
            }
            else
            {
                valuePanelOffset.MinValue = Params.Limits.Technical.Position.Minimum.Value;
                valuePanelOffset.MaxValue = Params.Limits.Technical.Position.Maximum.Value;
            } 

            valuePanelsMin.DisplayMode = DisplayMode.FixedPoint;
            // With IsLimited set, sMin ranges over the software limits, for example -100 to 500;
            // otherwise it ranges over the technical position limits. sMax below gets the
            // identical range.
            if (Params.CmmpAs.Configuration.Axis.IsLimited.Value)
            {
                valuePanelsMin.MinValue = Params.CmmpAs.Axis.Measure.SoftwareLimitNegative.Value;
                valuePanelsMin.MaxValue = Params.CmmpAs.Axis.Measure.SoftwareLimitPositive.Value;
            }
            else
            {
                valuePanelsMin.MinValue = Params.Limits.Technical.Position.Minimum.Value;
                valuePanelsMin.MaxValue = Params.Limits.Technical.Position.Maximum.Value;
            }

            valuePanelsMax.DisplayMode = DisplayMode.FixedPoint;
            if (Params.CmmpAs.Configuration.Axis.IsLimited.Value)
            {
                valuePanelsMax.MinValue = Params.CmmpAs.Axis.Measure.SoftwareLimitNegative.Value;
                valuePanelsMax.MaxValue = Params.CmmpAs.Axis.Measure.SoftwareLimitPositive.Value;
            }
            else
            {
                valuePanelsMax.MinValue = Params.Limits.Technical.Position.Minimum.Value;
                valuePanelsMax.MaxValue = Params.Limits.Technical.Position.Maximum.Value;
            }

            valuePanelvMin.DisplayMode = DisplayMode.FixedPoint;
            // The vMin range is the vMax range mirrored. Example: minimum 1 and VelocityPositive
            // 500 give MinValue -500 and MaxValue -1.
            valuePanelvMin.MinValue = -Params.CmmpAs.Axis.LimitSettings.GeneralLimitations.VelocityPositive.Value;
            valuePanelvMin.MaxValue = -Params.Limits.Application.Velocity.Minimum.Value;

            valuePanelvMax.DisplayMode = DisplayMode.FixedPoint;
            valuePanelvMax.MinValue = Params.Limits.Application.Velocity.Minimum.Value;
            valuePanelvMax.MaxValue = Params.CmmpAs.Axis.LimitSettings.GeneralLimitations.VelocityPositive.Value;

            valuePanelaMin.DisplayMode = DisplayMode.FixedPoint;
            // aMin mirrors the aMax range, as vMin does. Acceleration minimum 10 and maximum 1000
            // give -1000 to -10.
            valuePanelaMin.MinValue = -Params.Limits.Application.Acceleration.Maximum.Value;
            valuePanelaMin.MaxValue = -Params.Limits.Application.Acceleration.Minimum.Value;

            valuePanelaMax.DisplayMode = DisplayMode.FixedPoint;
            valuePanelaMax.MinValue = Params.Limits.Application.Acceleration.Minimum.Value;
            valuePanelaMax.MaxValue = Params.Limits.Application.Acceleration.Maximum.Value;
            
            // The buttons are placed last, overriding the designer positions. UpdateControls then
            // sets each panel's italic or regular font from the loaded mask.
            PositionAndSizeButtons();
            UpdateControls();

        }

        /// <summary>
        /// Designer layout. The zero MinValue and MaxValue set here are replaced by the
        /// constructor's ranges, and the bottom button positions are replaced by
        /// PositionAndSizeButtons.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.valuePanelsMin = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelComment = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelCycleTime = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelaMin = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelvMin = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelPeriod = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.numberLabel = new Zallevia.EditorSDK.Forms.Label();
            this.numberTextBox = new Zallevia.EditorSDK.Forms.TextBox();
            this.nextButton = new Zallevia.EditorSDK.Forms.Button();
            this.previousButton = new Zallevia.EditorSDK.Forms.Button();
            this.toolTipProvider = new Zallevia.EditorSDK.Forms.ToolTipProvider(this.components);
            this.cancelButton = new Zallevia.EditorSDK.Forms.Button();
            this.applyButton = new Zallevia.EditorSDK.Forms.Button();
            this.okayButton = new Zallevia.EditorSDK.Forms.Button();
            this.valuePanelName = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelPoints = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelOffset = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelsMax = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelvMax = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelaMax = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.buttonDefault = new Zallevia.EditorSDK.Forms.Button();
            this.valuePanelMasterNominalValue = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.SuspendLayout();
            // 
            // valuePanelsMin
            // 
            this.valuePanelsMin.Command = null;
            this.valuePanelsMin.HelpInfo.Bookmark = "CamTableEntryDialog";
            this.valuePanelsMin.LabelText = "valuePanelsMin";
            this.valuePanelsMin.LabelWidth = 144;
            this.valuePanelsMin.LinkedVar = null;
            this.valuePanelsMin.Location = new System.Drawing.Point(16, 188);
            this.valuePanelsMin.MaxValue = 0;
            this.valuePanelsMin.MinValue = 0;
            this.valuePanelsMin.Name = "valuePanelsMin";
            this.valuePanelsMin.Size = new System.Drawing.Size(400, 20);
            this.valuePanelsMin.TabIndex = 33;
            this.valuePanelsMin.UnitWidth = 175;
            this.valuePanelsMin.ValueText = "";
            // 
            // valuePanelComment
            // 
            this.valuePanelComment.Command = null;
            this.valuePanelComment.HelpInfo.Bookmark = "CamTableEntryDialog";
            this.valuePanelComment.LabelText = "valuePanelComment";
            this.valuePanelComment.LabelWidth = 144;
            this.valuePanelComment.LinkedVar = null;
            this.valuePanelComment.Location = new System.Drawing.Point(16, 332);
            this.valuePanelComment.MaxValue = 0;
            this.valuePanelComment.MinValue = 0;
            this.valuePanelComment.Name = "valuePanelComment";
            this.valuePanelComment.ShowUnit = false;
            this.valuePanelComment.Size = new System.Drawing.Size(400, 20);
            this.valuePanelComment.TabIndex = 43;
            this.valuePanelComment.UnitWidth = 40;
            this.valuePanelComment.ValueText = "";
            this.valuePanelComment.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.valuePanelComment.ValueTranslate = false;
            // 
            // valuePanelCycleTime
            // 
            this.valuePanelCycleTime.Command = null;
            this.valuePanelCycleTime.HelpInfo.Bookmark = "CamTableEntryDialog";
            this.valuePanelCycleTime.LabelText = "valuePanelCycleTime";
            this.valuePanelCycleTime.LabelWidth = 144;
            this.valuePanelCycleTime.LinkedVar = null;
            this.valuePanelCycleTime.Location = new System.Drawing.Point(16, 68);
            this.valuePanelCycleTime.MaxValue = 0;
            this.valuePanelCycleTime.MinValue = 0;
            this.valuePanelCycleTime.Name = "valuePanelCycleTime";
            this.valuePanelCycleTime.Size = new System.Drawing.Size(400, 20);
            this.valuePanelCycleTime.TabIndex = 28;
            this.valuePanelCycleTime.UnitWidth = 175;
            this.valuePanelCycleTime.ValueText = "";
            // 
            // valuePanelaMin
            // 
            this.valuePanelaMin.Command = null;
            this.valuePanelaMin.HelpInfo.Bookmark = "CamTableEntryDialog";
            this.valuePanelaMin.LabelText = "valuePanelaMin";
            this.valuePanelaMin.LabelWidth = 144;
            this.valuePanelaMin.LinkedVar = null;
            this.valuePanelaMin.Location = new System.Drawing.Point(16, 284);
            this.valuePanelaMin.MaxValue = 0;
            this.valuePanelaMin.MinValue = 0;
            this.valuePanelaMin.Name = "valuePanelaMin";
            this.valuePanelaMin.Size = new System.Drawing.Size(400, 20);
            this.valuePanelaMin.TabIndex = 37;
            this.valuePanelaMin.UnitWidth = 175;
            this.valuePanelaMin.ValueText = "";
            // 
            // valuePanelvMin
            // 
            this.valuePanelvMin.Command = null;
            this.valuePanelvMin.HelpInfo.Bookmark = "CamTableEntryDialog";
            this.valuePanelvMin.LabelText = "valuePanelvMin";
            this.valuePanelvMin.LabelWidth = 144;
            this.valuePanelvMin.LinkedVar = null;
            this.valuePanelvMin.Location = new System.Drawing.Point(16, 236);
            this.valuePanelvMin.MaxValue = 0;
            this.valuePanelvMin.MinValue = 0;
            this.valuePanelvMin.Name = "valuePanelvMin";
            this.valuePanelvMin.Size = new System.Drawing.Size(400, 20);
            this.valuePanelvMin.TabIndex = 35;
            this.valuePanelvMin.UnitWidth = 175;
            this.valuePanelvMin.ValueText = "";
            // 
            // valuePanelPeriod
            // 
            this.valuePanelPeriod.Command = null;
            this.valuePanelPeriod.HelpInfo.Bookmark = "CamTableEntryDialog";
            this.valuePanelPeriod.LabelText = "valuePanelPeriod";
            this.valuePanelPeriod.LabelWidth = 144;
            this.valuePanelPeriod.LinkedVar = null;
            this.valuePanelPeriod.Location = new System.Drawing.Point(16, 92);
            this.valuePanelPeriod.MaxValue = 0;
            this.valuePanelPeriod.MinValue = 0;
            this.valuePanelPeriod.Name = "valuePanelPeriod";
            this.valuePanelPeriod.Size = new System.Drawing.Size(400, 20);
            this.valuePanelPeriod.TabIndex = 29;
            this.valuePanelPeriod.UnitWidth = 175;
            this.valuePanelPeriod.ValueText = "";
            // 
            // numberLabel
            // 
            this.numberLabel.Location = new System.Drawing.Point(16, 16);
            this.numberLabel.Name = "numberLabel";
            this.numberLabel.Size = new System.Drawing.Size(144, 24);
            this.numberLabel.TabIndex = 23;
            this.numberLabel.Text = "Number";
            this.numberLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.numberLabel.TextVarLink = null;
            // 
            // numberTextBox
            // 
            this.numberTextBox.AcceptsReturn = true;
            this.numberTextBox.Location = new System.Drawing.Point(183, 16);
            this.numberTextBox.Name = "numberTextBox";
            this.numberTextBox.Size = new System.Drawing.Size(32, 20);
            this.numberTextBox.TabIndex = 25;
            this.numberTextBox.Text = "";
            this.numberTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numberTextBox.ValueVarLink = null;
            this.numberTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numberTextBox_KeyPress);
            // 
            // nextButton
            // 
            this.nextButton.Command = null;
            this.nextButton.Location = new System.Drawing.Point(217, 16);
            this.nextButton.MouseDownCommand = null;
            this.nextButton.MouseUpCommand = null;
            this.nextButton.Name = "nextButton";
            this.nextButton.Size = new System.Drawing.Size(20, 20);
            this.nextButton.TabIndex = 26;
            this.nextButton.Text = "Next";
            this.nextButton.Click += new System.EventHandler(this.nextButton_Click);
            // 
            // previousButton
            // 
            this.previousButton.Command = null;
            this.previousButton.Location = new System.Drawing.Point(160, 16);
            this.previousButton.MouseDownCommand = null;
            this.previousButton.MouseUpCommand = null;
            this.previousButton.Name = "previousButton";
            this.previousButton.Size = new System.Drawing.Size(20, 20);
            this.previousButton.TabIndex = 24;
            this.previousButton.Text = "Previous";
            this.previousButton.Click += new System.EventHandler(this.previousButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Command = null;
            this.cancelButton.Location = new System.Drawing.Point(246, 363);
            this.cancelButton.MouseDownCommand = null;
            this.cancelButton.MouseUpCommand = null;
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(81, 23);
            this.cancelButton.TabIndex = 46;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // applyButton
            // 
            this.applyButton.Command = null;
            this.applyButton.Location = new System.Drawing.Point(334, 363);
            this.applyButton.MouseDownCommand = null;
            this.applyButton.MouseUpCommand = null;
            this.applyButton.Name = "applyButton";
            this.applyButton.Size = new System.Drawing.Size(81, 23);
            this.applyButton.TabIndex = 47;
            this.applyButton.Text = "Apply";
            this.applyButton.Click += new System.EventHandler(this.applyButton_Click);
            // 
            // okayButton
            // 
            this.okayButton.Command = null;
            this.okayButton.Location = new System.Drawing.Point(158, 363);
            this.okayButton.MouseDownCommand = null;
            this.okayButton.MouseUpCommand = null;
            this.okayButton.Name = "okayButton";
            this.okayButton.Size = new System.Drawing.Size(81, 23);
            this.okayButton.TabIndex = 45;
            this.okayButton.Text = "Okay";
            this.okayButton.Click += new System.EventHandler(this.okayButton_Click);
            // 
            // valuePanelName
            // 
            this.valuePanelName.Command = null;
            this.valuePanelName.HelpInfo.Bookmark = "CamTableEntryDialog";
            this.valuePanelName.LabelText = "valuePanelName";
            this.valuePanelName.LabelWidth = 144;
            this.valuePanelName.LinkedVar = null;
            this.valuePanelName.Location = new System.Drawing.Point(16, 44);
            this.valuePanelName.MaxValue = 0;
            this.valuePanelName.MinValue = 0;
            this.valuePanelName.Name = "valuePanelName";
            this.valuePanelName.ShowUnit = false;
            this.valuePanelName.Size = new System.Drawing.Size(400, 20);
            this.valuePanelName.TabIndex = 27;
            this.valuePanelName.UnitWidth = 40;
            this.valuePanelName.ValueText = "";
            this.valuePanelName.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.valuePanelName.ValueTranslate = false;
            // 
            // valuePanelPoints
            // 
            this.valuePanelPoints.Command = null;
            this.valuePanelPoints.HelpInfo.Bookmark = "CamTableEntryDialog";
            this.valuePanelPoints.LabelText = "valuePanelPoints";
            this.valuePanelPoints.LabelWidth = 144;
            this.valuePanelPoints.LinkedVar = null;
            this.valuePanelPoints.Location = new System.Drawing.Point(16, 116);
            this.valuePanelPoints.MaxValue = 0;
            this.valuePanelPoints.MinValue = 0;
            this.valuePanelPoints.Name = "valuePanelPoints";
            this.valuePanelPoints.Size = new System.Drawing.Size(400, 20);
            this.valuePanelPoints.TabIndex = 30;
            this.valuePanelPoints.UnitWidth = 175;
            this.valuePanelPoints.ValueText = "";
            // 
            // valuePanelOffset
            // 
            this.valuePanelOffset.Command = null;
            this.valuePanelOffset.HelpInfo.Bookmark = "CamTableEntryDialog";
            this.valuePanelOffset.LabelText = "valuePanelOffset";
            this.valuePanelOffset.LabelWidth = 144;
            this.valuePanelOffset.LinkedVar = null;
            this.valuePanelOffset.Location = new System.Drawing.Point(16, 164);
            this.valuePanelOffset.MaxValue = 0;
            this.valuePanelOffset.MinValue = 0;
            this.valuePanelOffset.Name = "valuePanelOffset";
            this.valuePanelOffset.Size = new System.Drawing.Size(400, 20);
            this.valuePanelOffset.TabIndex = 32;
            this.valuePanelOffset.UnitWidth = 175;
            this.valuePanelOffset.ValueText = "";
            // 
            // valuePanelsMax
            // 
            this.valuePanelsMax.Command = null;
            this.valuePanelsMax.HelpInfo.Bookmark = "CamTableEntryDialog";
            this.valuePanelsMax.LabelText = "valuePanelsMax";
            this.valuePanelsMax.LabelWidth = 144;
            this.valuePanelsMax.LinkedVar = null;
            this.valuePanelsMax.Location = new System.Drawing.Point(16, 212);
            this.valuePanelsMax.MaxValue = 0;
            this.valuePanelsMax.MinValue = 0;
            this.valuePanelsMax.Name = "valuePanelsMax";
            this.valuePanelsMax.Size = new System.Drawing.Size(400, 20);
            this.valuePanelsMax.TabIndex = 34;
            this.valuePanelsMax.UnitWidth = 175;
            this.valuePanelsMax.ValueText = "";
            // 
            // valuePanelvMax
            // 
            this.valuePanelvMax.Command = null;
            this.valuePanelvMax.HelpInfo.Bookmark = "CamTableEntryDialog";
            this.valuePanelvMax.LabelText = "valuePanelvMax";
            this.valuePanelvMax.LabelWidth = 144;
            this.valuePanelvMax.LinkedVar = null;
            this.valuePanelvMax.Location = new System.Drawing.Point(16, 260);
            this.valuePanelvMax.MaxValue = 0;
            this.valuePanelvMax.MinValue = 0;
            this.valuePanelvMax.Name = "valuePanelvMax";
            this.valuePanelvMax.Size = new System.Drawing.Size(400, 21);
            this.valuePanelvMax.TabIndex = 36;
            this.valuePanelvMax.UnitWidth = 175;
            this.valuePanelvMax.ValueText = "";
            // 
            // valuePanelaMax
            // 
            this.valuePanelaMax.Command = null;
            this.valuePanelaMax.HelpInfo.Bookmark = "CamTableEntryDialog";
            this.valuePanelaMax.LabelText = "valuePanelaMax";
            this.valuePanelaMax.LabelWidth = 144;
            this.valuePanelaMax.LinkedVar = null;
            this.valuePanelaMax.Location = new System.Drawing.Point(16, 308);
            this.valuePanelaMax.MaxValue = 0;
            this.valuePanelaMax.MinValue = 0;
            this.valuePanelaMax.Name = "valuePanelaMax";
            this.valuePanelaMax.Size = new System.Drawing.Size(400, 20);
            this.valuePanelaMax.TabIndex = 38;
            this.valuePanelaMax.UnitWidth = 175;
            this.valuePanelaMax.ValueText = "";
            // 
            // buttonDefault
            // 
            this.buttonDefault.Command = null;
            this.buttonDefault.Location = new System.Drawing.Point(7, 363);
            this.buttonDefault.MouseDownCommand = null;
            this.buttonDefault.MouseUpCommand = null;
            this.buttonDefault.Name = "buttonDefault";
            this.buttonDefault.Size = new System.Drawing.Size(81, 23);
            this.buttonDefault.TabIndex = 44;
            this.buttonDefault.Text = "Defaults";
            this.buttonDefault.Click += new System.EventHandler(this.ButtonDefault_Click);
            // 
            // valuePanelMasterNominalValue
            // 
            this.valuePanelMasterNominalValue.Command = null;
            this.valuePanelMasterNominalValue.HelpInfo.Bookmark = "CamTableEntryDialog";
            this.valuePanelMasterNominalValue.LabelText = "valuePanelMasterNominalValue";
            this.valuePanelMasterNominalValue.LabelWidth = 144;
            this.valuePanelMasterNominalValue.LinkedVar = null;
            this.valuePanelMasterNominalValue.Location = new System.Drawing.Point(16, 140);
            this.valuePanelMasterNominalValue.MaxValue = 0;
            this.valuePanelMasterNominalValue.MinValue = 0;
            this.valuePanelMasterNominalValue.Name = "valuePanelMasterNominalValue";
            this.valuePanelMasterNominalValue.Size = new System.Drawing.Size(400, 20);
            this.valuePanelMasterNominalValue.TabIndex = 31;
            this.valuePanelMasterNominalValue.UnitWidth = 175;
            this.valuePanelMasterNominalValue.ValueText = "";
            // 
            // CamTableEntryDialog
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(422, 395);
            this.ControlBox = false;
            this.Controls.Add(this.valuePanelMasterNominalValue);
            this.Controls.Add(this.buttonDefault);
            this.Controls.Add(this.valuePanelaMax);
            this.Controls.Add(this.valuePanelvMax);
            this.Controls.Add(this.valuePanelsMax);
            this.Controls.Add(this.valuePanelOffset);
            this.Controls.Add(this.valuePanelPoints);
            this.Controls.Add(this.valuePanelName);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.applyButton);
            this.Controls.Add(this.okayButton);
            this.Controls.Add(this.numberTextBox);
            this.Controls.Add(this.nextButton);
            this.Controls.Add(this.previousButton);
            this.Controls.Add(this.numberLabel);
            this.Controls.Add(this.valuePanelvMin);
            this.Controls.Add(this.valuePanelaMin);
            this.Controls.Add(this.valuePanelCycleTime);
            this.Controls.Add(this.valuePanelComment);
            this.Controls.Add(this.valuePanelsMin);
            this.Controls.Add(this.valuePanelPeriod);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpInfo.Bookmark = "CamTableEntryDialog";
            this.HelpInfo.HelpFile = "CamTableEntryDialog";
            this.Name = "CamTableEntryDialog";
            this.ShowInTaskbar = false;
            this.Text = "CamTableEntryDialog";
            this.ResumeLayout(false);
        }

        #region Custom

        #region Implementation

        /// <summary>
        /// Goes through the ActualCamTableIndex setter, which ignores a step past the last row, so
        /// no bound check is needed here.
        /// </summary>
        private void NextPositionItem()
        {
            ActualCamTableIndex = (ActualCamTableIndex + 1);
        }

        /// <summary>
        /// Likewise, a step below row 1 is ignored by the setter.
        /// </summary>
        private void PreviousPositionItem()
        {
            ActualCamTableIndex = (ActualCamTableIndex - 1);
        }

        private bool IsDataValid()
        {
            return CheckIfDataIsValid();
        }

        /// <summary>
        /// Writes the scratch item into the row SelectedCourse names, which is one-based, so course
        /// 3 writes CamList[2]. JumpToPosition keeps SelectedCourse equal to the loaded row.
        /// </summary>
        private void CommitItemChanges()
        {
            int actualPosition = Params.CamMotionPlanData.SelectedCourse.Value - 1;
            string actualPositionVariableName = Params.CamMotionPlanData.CamTable.CamList[actualPosition].GetVar().FullName;
            CopyVariable(Params.CamMotionPlanData.CamListEntryItem.Item.GetVar().FullName, actualPositionVariableName);
        }

        /// <summary>
        /// Loads the one-based row pos into the scratch item and records it in SelectedCourse.
        /// Positions outside 1..16 are ignored regardless of positionTableLength; the handlers also
        /// call this with the current index to discard edits by reloading.
        /// </summary>
        private void JumpToPosition(int pos)
        {
            if ((pos >= (1)) && ((pos <= (16))))
            {
                int actualPos = pos - 1;
                if (ServiceProvider != null)
                {
                    Params.CamMotionPlanData.SelectedCourse.Value = actualPos + 1;
                    string actualPosVariableName = Params.CamMotionPlanData.CamTable.CamList[actualPos].GetVar().FullName;
                    CopyVariable(actualPosVariableName, Params.CamMotionPlanData.CamListEntryItem.Item.GetVar().FullName);
                }
            }
        }

        /// <summary>
        /// Marks the scratch item empty and fills it with default set 1; the CamList row is not
        /// touched until Apply or OK. UpdateControls then refreshes the fonts from the mask the
        /// defaults leave.
        /// </summary>
        private void ApplyDefaults()
        {
            int defNr = 1;
            Params.CamMotionPlanData.CamListEntryItem.Item.DisplayEnable.Value = false;
            CmmpAsDataManager.SetDefaultsForCamListRow(Params, Params.CamMotionPlanData.CamListEntryItem.Item, defNr);
            UpdateDisplayEnable();
            UpdateControls();
        }

        /// <summary>
        /// Binds indexVar and the tooltips to the current provider, then sets which panels can be
        /// edited.
        /// </summary>
        protected override void InitSP()
        {
            base.InitSP();
            indexVar = Params.Drives.PositionTableDetailsDisplayIndex;
            UpdateButtons();
            UpdateDialogTitle();
            toolTipProvider.ServiceProvider = ServiceProvider;
            
            Variable posMode = Params.Runtime.Plugin.Configuration.PositionDetailsData.PositionDetailsEntry.Mode;
            bool analogMode = Params.CmmpAs.ApplicationData.Operation.OperationModeData.AnalogPositioning.Used.Value;
            PositionTableHelper.UpdateAnalogEnums(ServiceProvider, analogMode, posMode);

            // vMin and aMin can be edited only with asymmetric dynamics; otherwise the max
            // handlers derive them. The master nominal value can be edited only for a virtual
            // master.
            bool dynamicAs = Params.CamMotionPlanData.DynamicValuesAsymmetric.Value;
            bool masterVirtualMode = Params.CamMotionPlanData.MasterSettings.Type.Value == CMMPASVarsT.MasterTypeEnum.Virtual;
            valuePanelMasterNominalValue.Enabled = masterVirtualMode;
            valuePanelvMin.Enabled = dynamicAs;
            valuePanelaMin.Enabled = dynamicAs;
      }

        /// <summary>
        /// Hooks each numeric field of the scratch item to its handler. Name and comment have no
        /// handler, so editing them neither clears a mask bit nor sets modified.
        /// </summary>
        private void SetEvents()
        {

            Params.CamMotionPlanData.CamListEntryItem.Item.CycleTime.ValueChanged += new EventHandler(VpCycleTime_ValueChanged);
            Params.CamMotionPlanData.CamListEntryItem.Item.MaxPosition.ValueChanged += new EventHandler(VpPeriod_ValueChanged);
            Params.CamMotionPlanData.CamListEntryItem.Item.Points.ValueChanged += new EventHandler(VpPoints_ValueChanged);
            Params.CamMotionPlanData.CamListEntryItem.Item.MasterNominalValue.ValueChanged += new EventHandler(VpMasterNominalValue_ValueChanged);
            Params.CamMotionPlanData.CamListEntryItem.Item.Offset.ValueChanged += new EventHandler(VpOffset_ValueChanged);
            Params.CamMotionPlanData.CamListEntryItem.Item.SMin.ValueChanged += new EventHandler(VpsMin_ValueChanged);
            Params.CamMotionPlanData.CamListEntryItem.Item.SMax.ValueChanged += new EventHandler(VpsMax_ValueChanged);
            Params.CamMotionPlanData.CamListEntryItem.Item.VMin.ValueChanged += new EventHandler(VpvMin_ValueChanged);
            Params.CamMotionPlanData.CamListEntryItem.Item.VMax.ValueChanged += new EventHandler(VpvMax_ValueChanged);
            Params.CamMotionPlanData.CamListEntryItem.Item.AMin.ValueChanged += new EventHandler(VpaMin_ValueChanged);
            Params.CamMotionPlanData.CamListEntryItem.Item.AMax.ValueChanged += new EventHandler(VpaMax_ValueChanged);
        }

        /// <summary>
        /// Mirror of SetEvents. Removing a newly built delegate works because delegates for the
        /// same method and target compare equal.
        /// </summary>
        private void ResetEvents()
        {
            Params.CamMotionPlanData.CamListEntryItem.Item.CycleTime.ValueChanged -= new EventHandler(VpCycleTime_ValueChanged);
            Params.CamMotionPlanData.CamListEntryItem.Item.MaxPosition.ValueChanged -= new EventHandler(VpPeriod_ValueChanged);
            Params.CamMotionPlanData.CamListEntryItem.Item.Points.ValueChanged -= new EventHandler(VpPoints_ValueChanged);
            Params.CamMotionPlanData.CamListEntryItem.Item.MasterNominalValue.ValueChanged -= new EventHandler(VpMasterNominalValue_ValueChanged);
            Params.CamMotionPlanData.CamListEntryItem.Item.Offset.ValueChanged -= new EventHandler(VpOffset_ValueChanged);
            Params.CamMotionPlanData.CamListEntryItem.Item.SMin.ValueChanged -= new EventHandler(VpsMin_ValueChanged);
            Params.CamMotionPlanData.CamListEntryItem.Item.SMax.ValueChanged -= new EventHandler(VpsMax_ValueChanged);
            Params.CamMotionPlanData.CamListEntryItem.Item.VMin.ValueChanged -= new EventHandler(VpvMin_ValueChanged);
            Params.CamMotionPlanData.CamListEntryItem.Item.VMax.ValueChanged -= new EventHandler(VpvMax_ValueChanged);
            Params.CamMotionPlanData.CamListEntryItem.Item.AMin.ValueChanged -= new EventHandler(VpaMin_ValueChanged);
            Params.CamMotionPlanData.CamListEntryItem.Item.AMax.ValueChanged -= new EventHandler(VpaMax_ValueChanged);
        }

        /// <summary>
        /// Detaches the index and field handlers, so the shared variables stop calling into this
        /// dialog after cleanup.
        /// </summary>
        protected override void CleanupSP()
        {
            toolTipProvider.ServiceProvider = null;

            indexVar.ValueChanging -= new Variable.VariableChangingEventHandler(IndexVar_ValueChangingEventHandler);
            indexVar.ValueChanged -= new EventHandler(IndexVar_ValueChanged);
            ResetEvents();

            Params.CamMotionPlanData.CamListEntryItem.Item.AMax.ValueChanged -= new EventHandler(VpaMax_ValueChanged);
            base.CleanupSP();
        }

        /// <summary>
        /// Creates the dialog, shows it modally and disposes it when it closes; index is
        /// zero-based.
        /// </summary>
        public static void ShowDialog(IWin32Window parent, IEditorServiceProvider provider, int index)
        {
            using (CamTableEntryDialog cw = new CamTableEntryDialog(provider, index))
            {
                cw.ShowDialog(parent);
            }
        }

        /// <summary>
        /// No is the default button of this question.
        /// </summary>
        protected virtual DialogResult AskForSave()
        {
            return MessageBox.Show(this, ServiceProvider, Translations.PositionDetailsAskApplyChanges.ID, Translations.PositionDetailsAskApplyChangesTitle.ID, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2);
        }

        /// <summary>
        /// Asked before leaving a row whose data is invalid. Yes means the edits are dropped by
        /// reloading the row.
        /// </summary>
        protected virtual DialogResult AskForDiscardData()
        {
            return MessageBox.Show(this, ServiceProvider, Translations.PositionDetailsAskDiscardData.ID, Translations.PositionDetailsAskDiscardDataTitle.ID, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2);
        }

        protected virtual DialogResult ShowActionNotPossibleMessage()
        {
            return MessageBox.Show(this, ServiceProvider, Translations.PositionDetailsActionNotPossible.ID, Translations.PositionDetailsActionNotPossibleTitle.ID, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        /// <summary>
        /// Resolves both full names in the provider's global variables and copies the source into
        /// the target.
        /// </summary>
        protected virtual void CopyVariable(string sourceComplexVariableName, string targetComplexVariableName)
        {
            CopyVariable(ServiceProvider.GlobalVariables[sourceComplexVariableName], ServiceProvider.GlobalVariables[targetComplexVariableName]);
        }

        /// <summary>
        /// Copies the whole complex variable in one GetValueFrom call; exceptions from it reach the
        /// caller.
        /// </summary>
        protected virtual void CopyVariable(Variable source, Variable target)
        {
            try
            {
                target.GetValueFrom(source, false);
            }
            finally
            {
            }
        }

        /// <summary>
        /// The valid one-based range is 1..positionTableLength; with 16 entries, for example, 0 and
        /// 17 are rejected.
        /// </summary>
        protected virtual bool IsPositionIndexValid(int index)
        {
            return (index <= positionTableLength) && (index > 0);
        }

        /// <summary>
        /// The title is the translated caption followed directly by SelectedCourse, with nothing
        /// added between them; course 3 appends "3".
        /// </summary>
        protected virtual void UpdateDialogTitle()
        {
            if (ServiceProvider != null)
            {
                string title = ServiceProvider.TransTable.Translate(Translations.CamCourve.ID);
                int line = Params.CamMotionPlanData.SelectedCourse.Value; 
                this.Text = title + line.ToString(); 
            }
        }

        /// <summary>
        /// Lays out the bottom row. With the designer client size 422x395, y is 363, Defaults sits
        /// at x 8, and Okay, Cancel and Apply sit at 128, 226 and 324, leaving 8 px between the 90
        /// px buttons.
        /// </summary>
        public void PositionAndSizeButtons()
        {
            int y = this.ClientSize.Height - 32;

            buttonDefault.Size = new Size(90, 24);
            applyButton.Size = new Size(90, 24);
            cancelButton.Size = new Size(90, 24);
            okayButton.Size = new Size(90, 24);

            buttonDefault.Location = new Point(8, y);
            applyButton.Location = new Point(this.ClientSize.Width - 98, y);
            cancelButton.Location = new Point(this.ClientSize.Width - 196, y);
            okayButton.Location = new Point(this.ClientSize.Width - 294, y);

        }

        /// <summary>
        /// Uses &gt;=, so an index at or past the end counts as the last row.
        /// </summary>
        protected virtual bool IsLastPosition()
        {
            return ActualCamTableIndex >= positionTableLength;
        }

        protected virtual bool IsFirstPosition()
        {
            return ActualCamTableIndex <= 1;
        }

        /// <summary>
        /// An empty entry (DisplayEnable false) counts as valid whatever its fields hold. Any other
        /// entry is valid only when the scratch item variable reports Valid.
        /// </summary>
        private bool CheckIfDataIsValid()
        {
            bool valid = Params.CamMotionPlanData.CamListEntryItem.Item.GetVar().Valid;

            if (!IsEmptyCamListEntry() && !valid)
            {
                return false;
            }
            return true;
        }

        private bool IsEmptyCamListEntry()
        {
            return !Params.CamMotionPlanData.CamListEntryItem.Item.DisplayEnable.Value;
        }

        /// <summary>
        /// Sets the runtime PositionDetailsEntry display flag, writing it only when it is false.
        /// </summary>
        private void UpdateDisplayEnable()
        {
            if (!Params.Runtime.Plugin.Configuration.PositionDetailsData.PositionDetailsEntry.DisplayEnable.Value)
            {
                Params.Runtime.Plugin.Configuration.PositionDetailsData.PositionDetailsEntry.DisplayEnable.Value = true;
            }
        }

        /// <summary>
        /// Clears the given bit and keeps the others; for example, mask 0b0110 with bit 0b0010
        /// becomes 0b0100.
        /// </summary>
        private void ClearDefaultMask(CMMPASVarsT.CamListMaskEnum mask)
        {
            int def = (int)Params.CamMotionPlanData.CamListEntryItem.Item.CamListMask.Value;
            Params.CamMotionPlanData.CamListEntryItem.Item.CamListMask.Value = (CMMPASVarsT.CamListMaskEnum)(def & ~(int)mask);

        }

        /// <summary>
        /// Refreshes the font of every numeric panel from CamListMask. The name and comment panels
        /// have no mask bit.
        /// </summary>
        private void UpdateControls()
        {
                UpdateControl(valuePanelCycleTime, CMMPASVarsT.CamListMaskEnum.CycleTime);
                UpdateControl(valuePanelPeriod, CMMPASVarsT.CamListMaskEnum.MaxPosition);
                UpdateControl(valuePanelPoints, CMMPASVarsT.CamListMaskEnum.Points);
                UpdateControl(valuePanelMasterNominalValue, CMMPASVarsT.CamListMaskEnum.MasterNominalValue);
                UpdateControl(valuePanelOffset, CMMPASVarsT.CamListMaskEnum.Offset);
                UpdateControl(valuePanelsMin, CMMPASVarsT.CamListMaskEnum.SMin);
                UpdateControl(valuePanelsMax, CMMPASVarsT.CamListMaskEnum.SMax);
                UpdateControl(valuePanelvMin, CMMPASVarsT.CamListMaskEnum.VMin);
                UpdateControl(valuePanelvMax, CMMPASVarsT.CamListMaskEnum.VMax);
                UpdateControl(valuePanelaMin, CMMPASVarsT.CamListMaskEnum.AMin);
                UpdateControl(valuePanelaMax, CMMPASVarsT.CamListMaskEnum.AMax);
        }

        /// <summary>
        /// A set bit gives an italic value; a cleared bit, as ClearAndUpdate leaves after an edit,
        /// gives a regular one. The value text is trimmed and given exactly one trailing space, so
        /// repeated calls do not make it grow.
        /// </summary>
        private void UpdateControl(ValuePanel valuePanel, CMMPASVarsT.CamListMaskEnum bit)
        {
            int mask = (int)Params.CamMotionPlanData.CamListEntryItem.Item.CamListMask.Value;
            if ((mask & (int)bit) > 0)
            {
                valuePanel.ValueFont = new Font(valuePanel.Font.FontFamily, valuePanel.Font.Size, FontStyle.Italic);
                valuePanel.ValueText = valuePanel.ValueText.TrimEnd(' ') + " ";
            }
            else
            {
                valuePanel.ValueFont = new Font(valuePanel.Font.FontFamily, valuePanel.Font.Size, FontStyle.Regular);
            }
        }

        /// <summary>
        /// With 16 rows, Previous is disabled at row 1 and Next is disabled at row 16.
        /// </summary>
        private void UpdateButtons()
        {
            previousButton.Enabled = !IsFirstPosition();
            nextButton.Enabled = !IsLastPosition();
        }

        #endregion

        #region Events

        /// <summary>
        /// Invalid data blocks the move unless the user agrees to discard it. Discarding reloads
        /// the current row from CamList before stepping.
        /// </summary>
        private void nextButton_Click(object sender, EventArgs e)
        {
            if (!IsDataValid())
            {
                if (AskForDiscardData() == DialogResult.Yes)
                {
                    JumpToPosition(ActualCamTableIndex);
                    NextPositionItem();
                }
            }
            else
            {
                NextPositionItem();
            }

        }

        /// <summary>
        /// Same rules as nextButton_Click, stepping back one row.
        /// </summary>
        private void previousButton_Click(object sender, EventArgs e)
        {
            if (!IsDataValid())
            {
                if (AskForDiscardData() == DialogResult.Yes)
                {
                    JumpToPosition(ActualCamTableIndex);
                    PreviousPositionItem();
                }
            }
            else
            {
                PreviousPositionItem();
            }
        }

        /// <summary>
        /// Marks the entry as non-empty before committing, so the written row is no longer treated
        /// as empty. Invalid data writes nothing and shows a message instead.
        /// </summary>
        private void applyButton_Click(object sender, EventArgs e)
        {
            if (IsDataValid())
            {
                Params.CamMotionPlanData.CamListEntryItem.Item.DisplayEnable.Value = true;
                CommitItemChanges();
            }
            else
            {
                ShowActionNotPossibleMessage();
            }
        }

        /// <summary>
        /// Same commit as Apply, then closes; invalid data keeps the dialog open.
        /// </summary>
        private void okayButton_Click(object sender, EventArgs e)
        {
            if (IsDataValid())
            {
                Params.CamMotionPlanData.CamListEntryItem.Item.DisplayEnable.Value = true;
                CommitItemChanges();
                Close();
            }
            else
            {
                ShowActionNotPossibleMessage();
            }
        }

        /// <summary>
        /// Enter moves focus from the number box to the dialog.
        /// </summary>
        private void numberTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
                Focus();
        }

        /// <summary>
        /// The order matters: range check first, then the invalid-data discard question, then the
        /// save question, and cancelling at any step keeps the old index. modified is cleared
        /// before asking, so No lets the move go ahead without committing, and Yes with invalid
        /// data cancels the move.
        /// </summary>
        private void IndexVar_ValueChangingEventHandler(object sender, VariableChangingEventArgs e)
        {
            if (!IsPositionIndexValid(e.NewValue.IntValue))
            {
                e.Cancel = true;
                return;
            }

            if (!IsDataValid())
            {
                if (AskForDiscardData() == DialogResult.Yes)
                {
                    JumpToPosition(ActualCamTableIndex);
                }
                else
                {
                    e.Cancel = true;
                    return;
                }
            }

            if (modified)
            {
                modified = false;
                if (AskForSave() == DialogResult.Yes)
                {
                    if (IsDataValid())
                    {
                        Params.CamMotionPlanData.CamListEntryItem.Item.DisplayEnable.Value = true;
                        CommitItemChanges();
                    }
                    else
                    {
                        e.Cancel = true;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Index changes made outside the dialog go through the setter to load the row. While the
        /// setter itself writes the index, positionChanging stops this re-entry.
        /// </summary>
        private void IndexVar_ValueChanged(object sender, EventArgs e)
        {
            if (!positionChanging)
            {
                ActualCamTableIndex = indexVar.Value.IntValue;
            }
        }

        private void VpCycleTime_ValueChanged(object sender, EventArgs e)
        {
            ClearAndUpdate(valuePanelCycleTime, CMMPASVarsT.CamListMaskEnum.CycleTime);
        }

        private void VpPeriod_ValueChanged(object sender, EventArgs e)
        {
            ClearAndUpdate(valuePanelPeriod, CMMPASVarsT.CamListMaskEnum.MaxPosition);
        }

        private void VpPoints_ValueChanged(object sender, EventArgs e)
        {
            ClearAndUpdate(valuePanelPoints, CMMPASVarsT.CamListMaskEnum.Points);
        }

        private void VpOffset_ValueChanged(object sender, EventArgs e)
        {
            ClearAndUpdate(valuePanelOffset, CMMPASVarsT.CamListMaskEnum.Offset);
        }

        private void VpsMin_ValueChanged(object sender, EventArgs e)
        {
            ClearAndUpdate(valuePanelsMin, CMMPASVarsT.CamListMaskEnum.SMin);
        }

        private void VpsMax_ValueChanged(object sender, EventArgs e)
        {
            ClearAndUpdate(valuePanelsMax, CMMPASVarsT.CamListMaskEnum.SMax);

        }

        private void VpvMin_ValueChanged(object sender, EventArgs e)
        {
            ClearAndUpdate(valuePanelvMin, CMMPASVarsT.CamListMaskEnum.VMin);
        }

        private void VpvMax_ValueChanged(object sender, EventArgs e)
        {
            // With symmetric dynamics, vMin follows vMax; vMax 500 writes vMin -500.
            if (!Params.CamMotionPlanData.DynamicValuesAsymmetric.Value)
            {
                double vmax = Params.CamMotionPlanData.CamListEntryItem.Item.VMax.Value;
                Params.CamMotionPlanData.CamListEntryItem.Item.VMin.Value = -vmax;
            }
            ClearAndUpdate(valuePanelvMax, CMMPASVarsT.CamListMaskEnum.VMax);
        }

        private void VpaMin_ValueChanged(object sender, EventArgs e)
        {
            ClearAndUpdate(valuePanelaMin, CMMPASVarsT.CamListMaskEnum.AMin);
        }

        private void VpaMax_ValueChanged(object sender, EventArgs e)
        {
            // With symmetric dynamics, aMin follows aMax; aMax 2000 writes aMin -2000.
            if (!Params.CamMotionPlanData.DynamicValuesAsymmetric.Value)
            {
                double amax = Params.CamMotionPlanData.CamListEntryItem.Item.AMax.Value;
                Params.CamMotionPlanData.CamListEntryItem.Item.AMin.Value = -amax;
            }
            ClearAndUpdate(valuePanelaMax, CMMPASVarsT.CamListMaskEnum.AMax);
        }

        private void VpMasterNominalValue_ValueChanged(object sender, EventArgs e)
        {
            ClearAndUpdate(valuePanelMasterNominalValue, CMMPASVarsT.CamListMaskEnum.MasterNominalValue);
        }

        /// <summary>
        /// Skipped while a row is being loaded, so only user edits clear the mask bit, switch the
        /// font to regular and set modified.
        /// </summary>
        private void ClearAndUpdate(ValuePanel valuePanel, CMMPASVarsT.CamListMaskEnum defaultMask)
        {
            if (!positionChanging)
            {
                ClearDefaultMask(defaultMask);
                UpdateControl(valuePanel, defaultMask);
                modified = true;
            }
        }

        private void ButtonDefault_Click(object sender, EventArgs e)
        {
            ApplyDefaults();
        }

        /// <summary>
        /// If the entry item reports invalid, the scratch item is restored from its CamList row
        /// before closing. The row itself is never written here.
        /// </summary>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            if (!Params.CamMotionPlanData.CamListEntryItem.GetVar().Valid)
            {
                Params.CamMotionPlanData.CamListEntryItem.Item.GetVar().GetValueFrom(Params.CamMotionPlanData.CamTable.CamList[ActualCamTableIndex - 1].GetVar());
            }
            Close();
        }

        #endregion

        #region Properties
        /// <summary>
        /// The setter throws ArgumentException unless the name resolves to an ArrayVar. It then
        /// caches that array's Count as positionTableLength and refreshes the buttons.
        /// </summary>
        protected string CamListVariableName
        {
            get
            {
                return camListVariableName;
            }
            set
            {
                if (!(ServiceProvider.GlobalVariables[value] is ArrayVar))
                {
                    throw new ArgumentException("The Variable " + value + " must be a array var type");
                }
                camListVariableName = value;

                positionTableLength = ((ArrayVar)ServiceProvider.GlobalVariables[CamListVariableName]).Count;

                UpdateButtons();
            }
        }

        /// <summary>
        /// The getter reads indexVar directly. The setter ignores out-of-range values; otherwise it
        /// writes the index, loads the row, refreshes the buttons and title, sends CamSelectRow and
        /// clears modified.
        /// </summary>
        public int ActualCamTableIndex
        {
            get { return indexVar.Value.IntValue; }
            set
            {
                if (IsPositionIndexValid(value))
                {
                    // Must be raised before indexVar is written, so IndexVar_ValueChanged does not
                    // call back into this setter. It stays raised through JumpToPosition, so the
                    // field writes of the reload do not count as edits.
                    positionChanging = true;
                    indexVar.Value = value;
                    JumpToPosition(value);
                    positionChanging = false;
                    UpdateButtons();
                    UpdateDialogTitle();
                    ServiceProvider.SendCommand(Commands.CamSelectRow);
                    modified = false;
                }
            }
        }

        #endregion

        #endregion Custom
    }
}
