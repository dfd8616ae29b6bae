/*
 * Shows the controller's message groups in a grid where one reaction per group is picked from five
 * radio button columns, and shows an include-warnings flag only for M3 controllers. InitSP
 * subscribes to controller-type changes and to the message list's init events. While the list
 * rebuilds, the grid is unbound, then rebound, and per-cell models are reapplied. DModel and
 * VModel compare each radio column's GroupIndex with the row's Minimum value to hide, and block
 * edits on, reactions below that minimum. CommunicationAdapter builds the units that are uploaded
 * and downloaded for this page.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels
{
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using Zallevia.EditorSDK.Forms.Grid;
using Zallevia.EditorSDK.Forms.Grid.ColumnStyles;
using SourceGrid2;
using SourceGrid2.Cells;
using SourceGrid2.DataModels;
using SourceGrid2.VisualModels;
using Zallevia.EditorSDK.Forms.Grid.Models;
using Zallevia.EditorSDK.Generic;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.SynchronisationUnits;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;


public class ErrorManagementPanel : CmmpAsMainPage
{
    #region Controls
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxErrorMgmtSettings;
        private Zallevia.EditorSDK.Forms.FlagEdit flagEditIncludeWarnings;
        private Zallevia.EditorSDK.Forms.Grid.LabelColumnStyle labelColumnStyleReaction;
        private Zallevia.EditorSDK.Forms.Grid.LabelColumnStyle labelColumnStyleNumber;
        private Zallevia.EditorSDK.Forms.Grid.LabelColumnStyle labelColumnStyleError;
        private Zallevia.EditorSDK.Forms.Grid.ColumnStyles.RadioButtonColumnStyle radioButtonColumnStyleDisablePowerStageImmediately;
        private Zallevia.EditorSDK.Forms.Grid.ColumnStyles.RadioButtonColumnStyle radioButtonColumnStyleStopAtMaximumCurrent;
        private Zallevia.EditorSDK.Forms.Grid.ColumnStyles.RadioButtonColumnStyle radioButtonColumnStyleDisableServoController;
        private Zallevia.EditorSDK.Forms.Grid.ColumnStyles.RadioButtonColumnStyle radioButtonColumnStyleWarning;
        private Zallevia.EditorSDK.Forms.Grid.ColumnStyles.RadioButtonColumnStyle radioButtonColumnStyleIgnore;
        private Zallevia.TORNETOR.PlugInBase.Drives.Forms.DrivesTable messagesList;
        private System.ComponentModel.IContainer components;
        private Zallevia.EditorSDK.Forms.Button buttonDefault;
    #endregion
    
    /// <summary>
    /// Runs after InitializeComponent so row selection and unhighlighted headers replace the
    /// designer's column selection and highlighting. The help file is keyed by the runtime type
    /// name.
    /// </summary>
    public ErrorManagementPanel()
	{
        InitializeComponent();

        this.HelpInfo.HelpFile = this.GetType().Name;
        this.messagesList.SelectionMode = SourceGrid2.GridSelectionMode.Row;
        this.messagesList.HighlightSelColHeader = false;
        this.messagesList.HighlightSelRowHeader = false;
    }

    protected override void Dispose( bool disposing )
    {
        if( disposing )
        {
            if(components != null)
            {
                components.Dispose();
            }
        }
        base.Dispose( disposing );
    }

    /// <summary>
    /// Handlers are attached before the first UpdateMessageListModels and UpdateControls, so later
    /// changes keep the grid and layout current.
    /// </summary>
    protected override void InitSP()
    {
        base.InitSP();

        this.Params.CmmpAs.Configuration.Controller.Description.ValueChanged += new EventHandler(this.ControllerType_ValueChanged);
        this.Params.CmmpAs.Controller.Messages.List.GetVar().InitStarted += new EventHandler(this.ErrorGroupMessageList_InitStarted);
        this.Params.CmmpAs.Controller.Messages.List.GetVar().InitFinished += new EventHandler(this.ErrorGroupMessageList_InitFinished);

        this.UpdateMessageListModels();
        this.UpdateControls();
    }

    /// <summary>
    /// Removes the same three handlers InitSP added; -= with a new delegate works because delegates
    /// compare equal by target and method.
    /// </summary>
    protected override void CleanupSP()
    {
        this.Params.CmmpAs.Configuration.Controller.Description.ValueChanged -= new EventHandler(this.ControllerType_ValueChanged);
        this.Params.CmmpAs.Controller.Messages.List.GetVar().InitStarted -= new EventHandler(this.ErrorGroupMessageList_InitStarted);
        this.Params.CmmpAs.Controller.Messages.List.GetVar().InitFinished -= new EventHandler(this.ErrorGroupMessageList_InitFinished);
        
        base.CleanupSP();
    }

    /// <summary>
    /// GroupIndex values are the thresholds DModel and VModel test against each message's Minimum.
    /// The columns run from the highest (128) to the lowest (1), left to right.
    /// </summary>
    protected override void SetupDataBinding()
    {
        this.flagEditIncludeWarnings.CheckedVar = this.Params.CmmpAs.Controller.Safety.IncludeWarningsInLogfile.FullName;
        this.radioButtonColumnStyleDisablePowerStageImmediately.GroupIndex = 128;
        this.radioButtonColumnStyleStopAtMaximumCurrent.GroupIndex = 64;
        this.radioButtonColumnStyleDisableServoController.GroupIndex = 16;
        this.radioButtonColumnStyleWarning.GroupIndex = 4;
        this.radioButtonColumnStyleIgnore.GroupIndex = 1;
        this.messagesList.DataSource = this.Params.CmmpAs.Controller.Messages.List.GetVar().FullName;
    }

    protected override void SetupTranslations()
    {
        this.groupBoxErrorMgmtSettings.TranslationKey = this.Translations.ControllerMessageDiagnosisSettings.ID;
        this.flagEditIncludeWarnings.TranslationKey = this.Translations.ControllerMessageIncludeWarnings.ID;

        this.labelColumnStyleNumber.Caption = this.Translations.ControllerMessagesNumber.ID;
        this.labelColumnStyleError.Caption = this.Translations.ControllerMessagesErrorGroup.ID;
        this.labelColumnStyleReaction.Caption = this.Translations.ControllerMessagesReaction.ID;
        this.radioButtonColumnStyleDisablePowerStageImmediately.Caption = this.Translations.ControllerMessagesDisablePowerStageImmediately.ID;
        this.radioButtonColumnStyleStopAtMaximumCurrent.Caption = this.Translations.ControllerMessagesStopAtMaximumCurrent.ID;
        this.radioButtonColumnStyleDisableServoController.Caption = this.Translations.ControllerMessagesDisableServoController.ID;
        this.radioButtonColumnStyleWarning.Caption = this.Translations.ControllerMessagesWarning.ID;
        this.radioButtonColumnStyleIgnore.Caption = this.Translations.ControllerMessagesIgnore.ID;

        this.buttonDefault.TranslationKey = this.Translations.ControllerMessagesDefaultValues.ID;
    }

    protected override void SetupHelp()
    {
        this.messagesList.HelpInfo.Bookmark = "MessagesList";
        this.flagEditIncludeWarnings.HelpInfo.Bookmark = this.flagEditIncludeWarnings.TranslationKey;
        this.buttonDefault.HelpInfo.Bookmark = this.buttonDefault.TranslationKey;
    }


    /// <summary>
    /// Builds a fresh list on every read, with one SynchronisationUnitMessage per message index
    /// from 0 to Count - 1. The flag unit is added only for M3 controllers, so with zero messages
    /// on another controller the array is empty. ToArray(typeof(SynchronisationUnit)) throws if any
    /// element is not assignable to that type.
    /// </summary>
    public override CommunicationAdapter CommunicationAdapter
    {
        get
        {
            ArrayList messageUnitList = new ArrayList();
            int messageCount = this.Params.CmmpAs.Controller.Messages.List.GetVar().Count;
            for (int i = 0; i < messageCount; i++)
            {
                messageUnitList.Add(new SynchronisationUnitMessage(Params, Translations, i));
            }

            if (CmmpAsLogic.IsM3Controller(Params.CmmpAs.Configuration.Controller.Description.Value))
            {
                messageUnitList.Add(new SynchronisationUnit(this.flagEditIncludeWarnings));
            }

            // Set tree view node
            string nodeLabel = Translations.TreeViewMessages.ID;
            string[] UploadCmdList = new string[] { "UploadPageErrorManagement" };
            string[] DownloadCmdList = new string[] { "DownloadPageErrorManagement" };

            // Create adapter
            return new CommunicationAdapter(
                nodeLabel,
                UploadCmdList,
                DownloadCmdList,
                (SynchronisationUnit[])messageUnitList.ToArray(typeof(SynchronisationUnit)));
        }
    }

    /// <summary>
    /// The controller type decides whether the settings group is shown, so a change re-runs the
    /// layout.
    /// </summary>
    private void ControllerType_ValueChanged(object sender, EventArgs e)
    {
        UpdateControls();
    }

    /// <summary>
    /// Detaches the grid from the message list while the list is being reinitialized; InitFinished
    /// rebinds it.
    /// </summary>
    private void ErrorGroupMessageList_InitStarted(object sender, EventArgs e)
    {
        this.messagesList.DataSource = null;
    }

    /// <summary>
    /// Models are applied after rebinding because UpdateMessageListModels walks the grid's current
    /// RowsCount.
    /// </summary>
    private void ErrorGroupMessageList_InitFinished(object sender, EventArgs e)
    {
        this.messagesList.DataSource = this.Params.CmmpAs.Controller.Messages.List.GetVar().FullName;
        UpdateMessageListModels();
    }

    #region EventHandler

    /// <summary>
    /// Only sends the reset command; the grid and flag change through their bindings, not here.
    /// </summary>
    private void buttonDefault_Click(object sender, EventArgs e)
    {
        ServiceProvider.SendCommand(Commands.ResetPageErrorManagement, null);
    }

    #endregion EventHandler

    /// <summary>
    /// ValueChanged may arrive off the UI thread. Invoke re-enters this method on the control's
    /// thread, where InvokeRequired is false, so the else branch runs there.
    /// </summary>
    private void UpdateControls()
    {
        if (this.groupBoxErrorMgmtSettings.InvokeRequired)
        {
            this.groupBoxErrorMgmtSettings.Invoke(new MethodInvoker(UpdateControls));
        }
        else
        {
            // With the 44-pixel settings group at y 8, the list and button sit at y 58; without it
            // they move up to y 8.
            bool isM3Controller = Managers.CmmpAsLogic.IsM3Controller(Params.CmmpAs.Configuration.Controller.Description.Value);
            if (isM3Controller)
            {
                this.groupBoxErrorMgmtSettings.Visible = true;
                this.messagesList.Location = new System.Drawing.Point(8, 58);
                this.buttonDefault.Location = new System.Drawing.Point(622, 58);
            }
            else
            {
                this.groupBoxErrorMgmtSettings.Visible = false;
                this.messagesList.Location = new System.Drawing.Point(8, 8);
                this.buttonDefault.Location = new System.Drawing.Point(622, 8);
            }
        }
    }
    
    /// <summary>
    /// One VModel and one DModel instance are shared by every cell; they hold no per-cell state and
    /// read the row from the position passed in. The loop starts at row 1, skipping the header, so
    /// with RowsCount of 1 or less nothing is set. Cells 3 to 7 are five columns, matching the five
    /// radio column styles.
    /// </summary>
    private void UpdateMessageListModels()
    {
        VModel visualModel = new VModel();
        DModel dataModel = new DModel(typeof(object));

        for (int nrow = 1; nrow < this.messagesList.RowsCount; nrow++)
        {
            this.messagesList[nrow, 3].DataModel = dataModel;
            this.messagesList[nrow, 3].VisualModel = visualModel;

            this.messagesList[nrow, 4].DataModel = dataModel;
            this.messagesList[nrow, 4].VisualModel = visualModel;

            this.messagesList[nrow, 5].DataModel = dataModel;
            this.messagesList[nrow, 5].VisualModel = visualModel;

            this.messagesList[nrow, 6].DataModel = dataModel;
            this.messagesList[nrow, 6].VisualModel = visualModel;

            this.messagesList[nrow, 7].DataModel = dataModel;
            this.messagesList[nrow, 7].VisualModel = visualModel;
        }
    }

    /// <summary>
    /// Designer layout. The selection mode, highlight flags, and the list and button positions set
    /// here are overridden later by the constructor and UpdateControls.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.labelColumnStyleReaction = new Zallevia.EditorSDK.Forms.Grid.LabelColumnStyle();
        this.labelColumnStyleNumber = new Zallevia.EditorSDK.Forms.Grid.LabelColumnStyle();
        this.labelColumnStyleError = new Zallevia.EditorSDK.Forms.Grid.LabelColumnStyle();
        this.radioButtonColumnStyleDisablePowerStageImmediately = new Zallevia.EditorSDK.Forms.Grid.ColumnStyles.RadioButtonColumnStyle();
        this.radioButtonColumnStyleStopAtMaximumCurrent = new Zallevia.EditorSDK.Forms.Grid.ColumnStyles.RadioButtonColumnStyle();
        this.radioButtonColumnStyleDisableServoController = new Zallevia.EditorSDK.Forms.Grid.ColumnStyles.RadioButtonColumnStyle();
        this.radioButtonColumnStyleWarning = new Zallevia.EditorSDK.Forms.Grid.ColumnStyles.RadioButtonColumnStyle();
        this.radioButtonColumnStyleIgnore = new Zallevia.EditorSDK.Forms.Grid.ColumnStyles.RadioButtonColumnStyle();
        this.messagesList = new Zallevia.TORNETOR.PlugInBase.Drives.Forms.DrivesTable();
        this.groupBoxErrorMgmtSettings = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
        this.flagEditIncludeWarnings = new Zallevia.EditorSDK.Forms.FlagEdit();
        this.buttonDefault = new Zallevia.EditorSDK.Forms.Button();
        ((System.ComponentModel.ISupportInitialize)(this.messagesList)).BeginInit();
        this.groupBoxErrorMgmtSettings.SuspendLayout();
        this.SuspendLayout();
        // 
        // labelColumnStyleReaction
        // 
        this.labelColumnStyleReaction.DataStyle.ToolTipText = null;
        this.labelColumnStyleReaction.HeaderStyle.ToolTipText = null;
        this.labelColumnStyleReaction.MappingName = "Reaction";
        this.labelColumnStyleReaction.Translate = true;
        // 
        // labelColumnStyleNumber
        // 
        this.labelColumnStyleNumber.DataStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleRight;
        this.labelColumnStyleNumber.DataStyle.ToolTipText = null;
        this.labelColumnStyleNumber.Editable = false;
        this.labelColumnStyleNumber.HeaderStyle.ToolTipText = null;
        this.labelColumnStyleNumber.MappingName = "Id";
        this.labelColumnStyleNumber.Width = 30;
        // 
        // labelColumnStyleError
        // 
        this.labelColumnStyleError.DataStyle.ToolTipText = null;
        this.labelColumnStyleError.Editable = false;
        this.labelColumnStyleError.HeaderStyle.ToolTipText = null;
        this.labelColumnStyleError.MappingName = "ErrorGroup";
        this.labelColumnStyleError.Translate = true;
        this.labelColumnStyleError.Width = 250;
        // 
        // radioButtonColumnStyleDisablePowerStageImmediately
        // 
        this.radioButtonColumnStyleDisablePowerStageImmediately.Caption = "Reaction";
        this.radioButtonColumnStyleDisablePowerStageImmediately.DataStyle.ToolTipText = null;
        this.radioButtonColumnStyleDisablePowerStageImmediately.HeaderStyle.ToolTipText = null;
        this.radioButtonColumnStyleDisablePowerStageImmediately.MappingName = "Reaction";
        this.radioButtonColumnStyleDisablePowerStageImmediately.Width = 60;
        // 
        // radioButtonColumnStyleStopAtMaximumCurrent
        // 
        this.radioButtonColumnStyleStopAtMaximumCurrent.Caption = "Reaction";
        this.radioButtonColumnStyleStopAtMaximumCurrent.DataStyle.ToolTipText = null;
        this.radioButtonColumnStyleStopAtMaximumCurrent.HeaderStyle.ToolTipText = null;
        this.radioButtonColumnStyleStopAtMaximumCurrent.MappingName = "Reaction";
        this.radioButtonColumnStyleStopAtMaximumCurrent.Width = 60;
        // 
        // radioButtonColumnStyleDisableServoController
        // 
        this.radioButtonColumnStyleDisableServoController.Caption = "Reaction";
        this.radioButtonColumnStyleDisableServoController.DataStyle.ToolTipText = null;
        this.radioButtonColumnStyleDisableServoController.HeaderStyle.ToolTipText = null;
        this.radioButtonColumnStyleDisableServoController.MappingName = "Reaction";
        this.radioButtonColumnStyleDisableServoController.Width = 60;
        // 
        // radioButtonColumnStyleWarning
        // 
        this.radioButtonColumnStyleWarning.Caption = "Reaction";
        this.radioButtonColumnStyleWarning.DataStyle.ToolTipText = null;
        this.radioButtonColumnStyleWarning.HeaderStyle.ToolTipText = null;
        this.radioButtonColumnStyleWarning.MappingName = "Reaction";
        this.radioButtonColumnStyleWarning.Width = 60;
        // 
        // radioButtonColumnStyleIgnore
        // 
        this.radioButtonColumnStyleIgnore.Caption = "Reaction";
        this.radioButtonColumnStyleIgnore.DataStyle.ToolTipText = null;
        this.radioButtonColumnStyleIgnore.HeaderStyle.ToolTipText = null;
        this.radioButtonColumnStyleIgnore.MappingName = "Reaction";
        this.radioButtonColumnStyleIgnore.Width = 60;
        // 
        // messagesList
        // 
        this.messagesList.Autosort = false;
        this.messagesList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.messagesList.ColumnScaleMode = Zallevia.EditorSDK.Forms.Grid.ColScaleModes.ScaleWholeData;
        this.messagesList.ColumnStyles.AddRange(new Zallevia.EditorSDK.Forms.Grid.ColumnStyle[] {
            this.labelColumnStyleNumber,
            this.labelColumnStyleError,
            this.radioButtonColumnStyleDisablePowerStageImmediately,
            this.radioButtonColumnStyleStopAtMaximumCurrent,
            this.radioButtonColumnStyleDisableServoController,
            this.radioButtonColumnStyleWarning,
            this.radioButtonColumnStyleIgnore});
        this.messagesList.ContextMenuStyle = SourceGrid2.ContextMenuStyle.None;
        this.messagesList.DistanceBorderBottom = 5;
        this.messagesList.DistanceBorderRight = 5;
        this.messagesList.EnableClearRow = true;
        this.messagesList.EnableDefaults = false;
        this.messagesList.GridToolTipActive = true;
        this.messagesList.HighlightSelColHeader = true;
        this.messagesList.HighlightSelRowHeader = true;
        this.messagesList.Location = new System.Drawing.Point(8, 58);
        this.messagesList.Name = "messagesList";
        this.messagesList.PositionTableNumbersOffset = 1;
        this.messagesList.RowHeaderColumn.DataStyle.ToolTipText = null;
        this.messagesList.RowHeaderColumn.HeaderStyle.ToolTipText = null;
        this.messagesList.RowHeaderColumn.Width = 0;
        this.messagesList.SelectedRowIndexVarName = null;
        this.messagesList.SelectionMode = SourceGrid2.GridSelectionMode.Col;
        this.messagesList.ShowRowHeader = false;
        this.messagesList.Size = new System.Drawing.Size(608, 360);
        this.messagesList.SizeMode = Zallevia.TORNETOR.PlugInBase.Drives.Forms.DrivesTable.SizeModeType.Fill;
        this.messagesList.SmallImageList = null;
        this.messagesList.SpecialKeys = SourceGrid2.GridSpecialKeys.Default | SourceGrid2.GridSpecialKeys.Arrows;
        this.messagesList.TabIndex = 0;
        // 
        // groupBoxErrorMgmtSettings
        // 
        this.groupBoxErrorMgmtSettings.ComponentsEnabled = true;
        this.groupBoxErrorMgmtSettings.Controls.Add(this.flagEditIncludeWarnings);
        this.groupBoxErrorMgmtSettings.Location = new System.Drawing.Point(8, 8);
        this.groupBoxErrorMgmtSettings.Name = "groupBoxErrorMgmtSettings";
        this.groupBoxErrorMgmtSettings.Size = new System.Drawing.Size(608, 44);
        this.groupBoxErrorMgmtSettings.TabIndex = 1;
        this.groupBoxErrorMgmtSettings.TabStop = false;
        this.groupBoxErrorMgmtSettings.Text = "groupBoxErrorMgmtSettings";
        this.groupBoxErrorMgmtSettings.TranslationKey = null;
        // 
        // flagEditIncludeWarnings
        // 
        this.flagEditIncludeWarnings.CheckedVarLink = null;
        this.flagEditIncludeWarnings.Location = new System.Drawing.Point(6, 19);
        this.flagEditIncludeWarnings.Name = "flagEditIncludeWarnings";
        this.flagEditIncludeWarnings.Size = new System.Drawing.Size(334, 17);
        this.flagEditIncludeWarnings.TabIndex = 0;
        this.flagEditIncludeWarnings.Text = "flagEditIncludeWarnings";
        this.flagEditIncludeWarnings.UseVisualStyleBackColor = true;
        // 
        // buttonDefault
        // 
        this.buttonDefault.Command = null;
        this.buttonDefault.Location = new System.Drawing.Point(622, 58);
        this.buttonDefault.MouseDownCommand = null;
        this.buttonDefault.MouseUpCommand = null;
        this.buttonDefault.Name = "buttonDefault";
        this.buttonDefault.Size = new System.Drawing.Size(125, 23);
        this.buttonDefault.TabIndex = 2;
        this.buttonDefault.Text = "Standardwerte";
        this.buttonDefault.UseVisualStyleBackColor = true;
        this.buttonDefault.Click += new System.EventHandler(this.buttonDefault_Click);
        // 
        // ErrorManagementPanel
        // 
        this.AutoScrollMinSize = new System.Drawing.Size(544, 0);
        this.Controls.Add(this.buttonDefault);
        this.Controls.Add(this.groupBoxErrorMgmtSettings);
        this.Controls.Add(this.messagesList);
        this.HelpInfo.Bookmark = "";
        this.HelpInfo.HelpFile = null;
        this.Name = "ErrorManagementPanel";
        this.Size = new System.Drawing.Size(1248, 875);
        ((System.ComponentModel.ISupportInitialize)(this.messagesList)).EndInit();
        this.groupBoxErrorMgmtSettings.ResumeLayout(false);
        this.ResumeLayout(false);
    }
}

/// <summary>
/// Data model that allows editing only the reactions permitted for a message group.
/// </summary>
public class DModel : DModelRadioButton
{
    /// <summary>
    /// The panel passes typeof(object).
    /// </summary>
    public DModel(Type type) : base(type)
    {
    }

    /// <summary>
    /// Grid row 0 is the header, so row n maps to message n - 1. A radio cell is editable only if
    /// its column's GroupIndex is at least that message's Minimum. For example, with Minimum 64,
    /// the 128 and 64 columns are editable and the 16, 4 and 1 columns are not. Columns without a
    /// RadioButtonColumnStyle are always editable here.
    /// </summary>
    public override bool IsEditable(ICellVirtual cell, Position position)
    {
        SDataGrid grid = cell.Grid as SDataGrid;
        int minimumReaction = (int)ParamsAccessor.GetParams(grid.ServiceProvider).CmmpAs.Controller.Messages.List[position.Row - 1].Minimum.Value;
        RadioButtonColumnStyle columnStyle = grid.GetColStyle(position.Column) as RadioButtonColumnStyle;
        if (columnStyle != null)
        {
            return columnStyle.GroupIndex >= minimumReaction;
        }

        return true;
    }
}

/// <summary>
/// Visual model that shows only the reactions permitted for a message group.
/// </summary>
public class VModel : VModelRadioButton
{
    /// <summary>
    /// Uses the same test as DModel.IsEditable, so a reaction that cannot be edited is also not
    /// drawn. Keep the two comparisons identical; otherwise a hidden cell could become editable or
    /// a visible one locked. With Minimum 16, the Warning (4) and Ignore (1) cells are hidden.
    /// </summary>
    public override bool IsVisible(ICellVirtual cell, Position position)
    {
        SDataGrid grid = cell.Grid as SDataGrid;
        int minimumReaction = (int)ParamsAccessor.GetParams(grid.ServiceProvider).CmmpAs.Controller.Messages.List[position.Row - 1].Minimum.Value;
        RadioButtonColumnStyle columnStyle = grid.GetColStyle(position.Column) as RadioButtonColumnStyle;
        if (columnStyle != null)
        {
            return columnStyle.GroupIndex >= minimumReaction;
        }

        return true;
    }
}
}
