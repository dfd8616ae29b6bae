/*
 * Shows the record table's set-sequence columns in an editable grid and drives the grid's
 * positioning button from live drive status. InitSP creates the table helper, subscribes to
 * long-lived events and builds the merged headers. CleanupSP releases them. OnSelection and
 * OnDeselection attach and detach the status handlers that exist only while the page is shown.
 * Each of those handlers ends in UpdateButtonEnable. Grid rows are offset by one header row, so
 * the editability predicates and custom visual models read record List[gridRow - 1]. The data
 * source is cleared when the record list starts initialising and rebound when it finishes.
 */
using System;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.ErrorManagement;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Managers;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.DataGrid;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Filters;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using SourceGrid2;
using SourceGrid2.VisualModels;
using Zallevia.EditorSDK.Forms.Grid;
using System.Windows.Forms;
using System.Drawing;
using SourceGrid2.DataModels;
using SourceGrid2.Cells.Virtual;
using SourceGrid2.Cells.Real;
using SourceGrid2.Cells;
using SourceGrid2.BehaviorModels;
using Zallevia.EditorSDK.Forms.Trace;
using SourceLibrary.Drawing;
using ColumnStyle = Zallevia.EditorSDK.Forms.Grid.ColumnStyle;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.ParameterPages.RecordTable
{
    public class SetSequencePage : CmmoBaseMainPage
    {
        #region Member
        /// <summary>
        /// Created in InitSP and disposed in CleanupSP, so it is null before InitSP; handlers and
        /// SetupGridModels guard with null checks for that reason.
        /// </summary>
        private RecordTableHelper _recordTableConfig;

        private CmmoBasePositionTable recordTable;
        private EnhancedEnumColumnStyle comboBoxColumnStyleType;
        private ErrorProviderColumnStyle textBoxColumnStyleTarget;
        private ErrorProviderColumnStyle textBoxColumnStyleComment;
        private ComboBoxColumnStyle comboBoxColumnStyleCondition;
        private ErrorProviderColumnStyle textBoxColumnStyleStartDelay;
        private CheckBoxColumnStyle checkBoxColumnStyleMCVisible;
        private ErrorProviderColumnStyle textBoxColumnStyleFinalVelocity;
        private ErrorProviderColumnStyle textBoxColumnStyleFollowingSet;
        /// <summary>
        /// Each unit column maps the same variable as the value column before it and is not
        /// editable; SetupGridModels gives it a visual model that draws the unit instead of the
        /// value.
        /// </summary>
        private TextBoxColumnStyle textBoxColumnStyleTargetUnit;
        private TextBoxColumnStyle textBoxColumnStyleStartDelayUnit;
        private TextBoxColumnStyle textBoxColumnStyleFinalVelocityUnit;
        private System.ComponentModel.IContainer components = null;
        #endregion Member

        #region VisualModelMsgCenter
        /// <summary>
        /// Check-box visual model that greys out and hides the check box on rows where the given
        /// predicate says MC visible cannot be edited.
        /// </summary>
        public class VisualMCvisible : VModelCheckBox
        {
            /// <summary>
            /// Receives the grid row, where row 0 is the header, so implementations look up record
            /// tableRow - 1.
            /// </summary>
            public delegate bool IsEditableHandler(int tableRow);

            private readonly IsEditableHandler? _isEditable;

            public VisualMCvisible(IsEditableHandler isEditableHandler)
            {
                _isEditable = isEditableHandler;
            }

            protected override void DrawCell_Background(ICellVirtual cell, Position cellPosition, PaintEventArgs e,
                Rectangle clientRectangle)
            {
                // A displayed but non-editable row gets a light grey fill; hidden rows and
                // editable rows fall back to the default background.
                if(((DataCell)cell).DisplayEnable && !_isEditable(cellPosition.Row))
                {
                    using(var brush = new SolidBrush(Color.LightGray))
                    {
                        e.Graphics.FillRectangle(brush, clientRectangle);
                    }
                }
                else
                {
                    base.DrawCell_Background(cell, cellPosition, e, clientRectangle);
                }
            }

            protected override void DrawCell_ImageAndText(ICellVirtual cell, Position cellPosition,
                PaintEventArgs e,
                Rectangle clientRectangle)
            {
                // Skipping the base draw leaves no check box glyph on non-editable rows, so only
                // the grey background remains.
                if(!_isEditable(cellPosition.Row))
                {
                    return;
                }
                base.DrawCell_ImageAndText(cell, cellPosition, e, clientRectangle);
            }
        }
        #endregion VisualModelMsgCenter

        #region VisualModelFollowingSet
        /// <summary>
        /// Following-set cell model that marks, with a yellow two-pixel border and a tooltip, a
        /// following set that points to a record whose type is Disabled.
        /// </summary>
        public class VisualModelFollowingSet : VisualModelUnitEnabled
        {
            private readonly RectangleBorder _warningBorder;

            public VisualModelFollowingSet(IEditorServiceProvider pluginServiceProvider,
                IVisualModel? visualModel,
                IsEditableHandler? isFollowingSetEditable)
                : base(visualModel, isFollowingSetEditable)
            {
                _warningBorder = new RectangleBorder(new Border(Color.Yellow, 2));
                Translations = ((CmmoBaseDataManager)pluginServiceProvider).Translations;
                ServiceProvider = pluginServiceProvider;
                TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleRight;
            }

            protected IEditorServiceProvider ServiceProvider { get; }

            protected ICMMOBaseVarsT Params => (ICMMOBaseVarsT)ServiceProvider.GlobalVariables;

            /// <summary>
            /// Provides access to the TranslationTable of the actual plug-in object.
            /// </summary>
            protected CMMOBaseTranslationTable Translations { get; }

            protected override void DrawCell_ImageAndText(ICellVirtual cell, Position cellPosition,
                PaintEventArgs e, Rectangle clientRectangle)
            {
                var dataCell = cell as DataCell;

                // The tooltip is cleared on every paint after the base draw, so a warning
                // disappears once its condition no longer holds.
                base.DrawCell_ImageAndText(cell, cellPosition, e, clientRectangle);
                dataCell.ToolTipText = null;
                // The following-set value is a 1-based record number; it is later used as
                // List[value - 1].
                var freuencySelectionRow = Params.CmmoBase.Data.Controller.RecordTable.List[cellPosition.Row - 1]
                    .SetSequence.FollowingSet.Value;
                // Values outside the runtime minimum and maximum return before being used as an
                // index, so they get no warning border. Example: with limits 1..64, a value of 0
                // returns here.
                if(freuencySelectionRow < Params.CmmoBase.Runtime.Limits.FollowingSet.Minimum.Value
                   || freuencySelectionRow > Params.CmmoBase.Runtime.Limits.FollowingSet.Maximum.Value)
                {
                    return;
                }
                // enabled if condition is not Disabled
                bool conditionEnabled = Params.CmmoBase.Data.Controller.RecordTable.List[cellPosition.Row - 1].SetSequence.Condition.Value
                    != CMMOBaseVarsT.SetSequenceConditionsEnum.Disabled;
                // type is Disabled
                bool followingSetRecordHasTypeDisabled = 
                    Params.CmmoBase.Data.Controller.RecordTable.List[freuencySelectionRow - 1].Type.Value
                    == CMMOBaseVarsT.RecordTypesEnum.Disabled;

                // Example: row 3 has condition not Disabled and following set 5, and record index
                // 4 has type Disabled; if the cell is displayed and valid, the border and tooltip
                // are drawn.
                if(dataCell.DisplayEnable
                   && dataCell.Valid
                   && conditionEnabled
                   && followingSetRecordHasTypeDisabled)
                {
                    // Note: it is not checked whether the referenced record is invisible.
                    GridPaint.DrawBorder(e.Graphics, clientRectangle, _warningBorder);
                    dataCell.ToolTipText = Translations.ErrorProviderFollowingSetInvalid.TranslatedMsg;
                }
            }
        }
        #endregion VisualModelFollowingSet

        #region constructor/destructur
        /// <summary>
        /// Builds the designer layout and then sets properties that the designer does not carry.
        /// </summary>
        public SetSequencePage()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();

            // reset units
            textBoxColumnStyleStartDelay.DataStyle.UnitType = "Time";
            // These unit type names are the same keys that SetupGridModels passes to UnitTable.
            textBoxColumnStyleFinalVelocity.DataStyle.UnitType = "Velocity";

            // AutoScroll is switched off on the grid; ResizeGrid sets its size to fit the page
            // instead.
            recordTable.AutoScroll = false;
        }

        protected override void Dispose(bool disposing)
        {
            if(disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion constructor/destructur

        #region Component Designer generated code
        /// <summary>
        /// The order of ColumnStyles fixes the column indices. The row header is column 0, Type is
        /// 1, Target is 2, and so on. InitSP relies on these indices for its merged headers.
        /// </summary>
        private void InitializeComponent()
        {
            recordTable = new CmmoBasePositionTable();
            comboBoxColumnStyleType = new EnhancedEnumColumnStyle();
            textBoxColumnStyleTarget = new ErrorProviderColumnStyle();
            textBoxColumnStyleTargetUnit = new TextBoxColumnStyle();
            comboBoxColumnStyleCondition = new ComboBoxColumnStyle();
            textBoxColumnStyleStartDelay = new ErrorProviderColumnStyle();
            textBoxColumnStyleStartDelayUnit = new TextBoxColumnStyle();
            checkBoxColumnStyleMCVisible = new CheckBoxColumnStyle();
            textBoxColumnStyleFinalVelocity = new ErrorProviderColumnStyle();
            textBoxColumnStyleFinalVelocityUnit = new TextBoxColumnStyle();
            textBoxColumnStyleFollowingSet = new ErrorProviderColumnStyle();
            textBoxColumnStyleComment = new ErrorProviderColumnStyle();
            ((System.ComponentModel.ISupportInitialize)recordTable).BeginInit();
            SuspendLayout();
            // 
            // recordTable
            // 
            recordTable.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            recordTable.Autosort = false;
            recordTable.BorderStyle = BorderStyle.FixedSingle;
            recordTable.ColumnScaleMode = ColScaleModes.FillWidth;
            recordTable.ColumnStyles.AddRange(new ColumnStyle[]
            {
                comboBoxColumnStyleType,
                textBoxColumnStyleTarget,
                textBoxColumnStyleTargetUnit,
                comboBoxColumnStyleCondition,
                textBoxColumnStyleStartDelay,
                textBoxColumnStyleStartDelayUnit,
                checkBoxColumnStyleMCVisible,
                textBoxColumnStyleFinalVelocity,
                textBoxColumnStyleFinalVelocityUnit,
                textBoxColumnStyleFollowingSet,
                textBoxColumnStyleComment
            });
            recordTable.ContextMenuStyle = ContextMenuStyle.CopyPasteSelection;
            recordTable.DistanceBorderBottom = 5;
            recordTable.DistanceBorderRight = 5;
            recordTable.EnableClearRow = true;
            recordTable.EnableDefaults = false;
            recordTable.GridToolTipActive = true;
            recordTable.HighlightSelColHeader = true;
            recordTable.HighlightSelRowHeader = true;
            recordTable.Location = new Point(40, 63);
            recordTable.Name = "recordTable";
            recordTable.PositioningButtonActive = false;
            recordTable.PositioningButtonCommandActive = null;
            recordTable.PositioningButtonCommandInactive = null;
            recordTable.PositioningButtonEnable = false;
            recordTable.PositioningButtonEnabledVar = null;
            recordTable.PositionTableNumbersOffset = 1;
            recordTable.RowHeaderColumn.Comparer = null;
            recordTable.RowHeaderColumn.DataStyle.ToolTipText = null;
            recordTable.RowHeaderColumn.HeaderHeight = 40;
            recordTable.RowHeaderColumn.HeaderStyle.ToolTipText = null;
            recordTable.RowHeaderColumn.Width = 30;
            recordTable.SelectedRowIndexVarName = "CmmoBase.Runtime.RecordTable.Selection.Row";
            recordTable.ShowPositioningButton = true;
            recordTable.Size = new Size(1200, 13926);
            recordTable.SizeMode = DrivesTable.SizeModeType.FitToBorder;
            recordTable.SmallImageList = null;
            recordTable.SpecialKeys = GridSpecialKeys.Default;
            recordTable.TabIndex = 0;
            recordTable.UpdatePositioningButton += RecordTable_UpdatePositioningButton;
            recordTable.PositioningClick += RecordTable_PositioningClick;
            // 
            // comboBoxColumnStyleType
            // 
            comboBoxColumnStyleType.Caption = "Typ";
            comboBoxColumnStyleType.Comparer = null;
            comboBoxColumnStyleType.DataStyle.DisplayFormat.ReadOnly = false;
            comboBoxColumnStyleType.DataStyle.EditFormat.ReadOnly = false;
            comboBoxColumnStyleType.DataStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleCenter;
            comboBoxColumnStyleType.DataStyle.ToolTipText = null;
            comboBoxColumnStyleType.DisplayEnableMapping = "Visible";
            comboBoxColumnStyleType.HeaderStyle.ToolTipText = null;
            comboBoxColumnStyleType.MappingName = "Type";
            comboBoxColumnStyleType.Translate = true;
            comboBoxColumnStyleType.Width = 40;
            // 
            // textBoxColumnStyleTarget
            // 
            textBoxColumnStyleTarget.Caption = "Ziel";
            textBoxColumnStyleTarget.Comparer = null;
            textBoxColumnStyleTarget.DataStyle.DisplayFormat.ReadOnly = false;
            textBoxColumnStyleTarget.DataStyle.EditFormat.ReadOnly = false;
            textBoxColumnStyleTarget.DataStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleRight;
            textBoxColumnStyleTarget.DataStyle.ToolTipText = null;
            textBoxColumnStyleTarget.DisplayEnableMapping = "Visible";
            textBoxColumnStyleTarget.HeaderStyle.ToolTipText = null;
            textBoxColumnStyleTarget.MappingName = "TargetX";
            textBoxColumnStyleTarget.Width = 100;
            // 
            // textBoxColumnStyleTargetUnit
            // 
            textBoxColumnStyleTargetUnit.Caption = "Einheit";
            textBoxColumnStyleTargetUnit.Comparer = null;
            textBoxColumnStyleTargetUnit.DataStyle.DisplayFormat.ReadOnly = false;
            textBoxColumnStyleTargetUnit.DataStyle.EditFormat.ReadOnly = false;
            textBoxColumnStyleTargetUnit.DataStyle.ToolTipText = null;
            textBoxColumnStyleTargetUnit.DisplayEnableMapping = "Visible";
            textBoxColumnStyleTargetUnit.Editable = false;
            textBoxColumnStyleTargetUnit.HeaderStyle.ToolTipText = null;
            textBoxColumnStyleTargetUnit.MappingName = "TargetX";
            textBoxColumnStyleTargetUnit.Width = 40;
            // 
            // comboBoxColumnStyleCondition
            // 
            comboBoxColumnStyleCondition.Caption = "Bedingung";
            comboBoxColumnStyleCondition.Comparer = null;
            comboBoxColumnStyleCondition.DataStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleCenter;
            comboBoxColumnStyleCondition.DataStyle.ToolTipText = null;
            comboBoxColumnStyleCondition.DisplayEnableMapping = "Visible";
            comboBoxColumnStyleCondition.HeaderStyle.ToolTipText = null;
            comboBoxColumnStyleCondition.MappingName = "SetSequence.Condition";
            comboBoxColumnStyleCondition.Translate = true;
            comboBoxColumnStyleCondition.Width = 75;
            // 
            // textBoxColumnStyleStartDelay
            // 
            textBoxColumnStyleStartDelay.Caption = "Start-\\nverzög\\.";
            textBoxColumnStyleStartDelay.Comparer = null;
            textBoxColumnStyleStartDelay.DataStyle.DisplayFormat.ReadOnly = false;
            textBoxColumnStyleStartDelay.DataStyle.EditFormat.ReadOnly = false;
            textBoxColumnStyleStartDelay.DataStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleRight;
            textBoxColumnStyleStartDelay.DataStyle.ToolTipText = null;
            textBoxColumnStyleStartDelay.DisplayEnableMapping = "Visible";
            textBoxColumnStyleStartDelay.HeaderStyle.ToolTipText = null;
            textBoxColumnStyleStartDelay.MappingName = "SetSequence.StartDelay";
            textBoxColumnStyleStartDelay.Width = 75;
            // 
            // textBoxColumnStyleStartDelayUnit
            // 
            textBoxColumnStyleStartDelayUnit.Caption = "Einheit";
            textBoxColumnStyleStartDelayUnit.Comparer = null;
            textBoxColumnStyleStartDelayUnit.DataStyle.DisplayFormat.ReadOnly = false;
            textBoxColumnStyleStartDelayUnit.DataStyle.EditFormat.ReadOnly = false;
            textBoxColumnStyleStartDelayUnit.DataStyle.ToolTipText = null;
            textBoxColumnStyleStartDelayUnit.DisplayEnableMapping = "Visible";
            textBoxColumnStyleStartDelayUnit.Editable = false;
            textBoxColumnStyleStartDelayUnit.HeaderStyle.ToolTipText = null;
            textBoxColumnStyleStartDelayUnit.MappingName = "SetSequence.StartDelay";
            // 
            // checkBoxColumnStyleMCVisible
            // 
            checkBoxColumnStyleMCVisible.Caption = "MC\\nsichtbar";
            checkBoxColumnStyleMCVisible.Comparer = null;
            checkBoxColumnStyleMCVisible.DataStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleCenter;
            checkBoxColumnStyleMCVisible.DataStyle.ToolTipText = null;
            checkBoxColumnStyleMCVisible.DisplayEnableMapping = "Visible";
            checkBoxColumnStyleMCVisible.HeaderStyle.ToolTipText = null;
            checkBoxColumnStyleMCVisible.MappingName = "SetSequence.MCVisible";
            checkBoxColumnStyleMCVisible.Width = 60;
            // 
            // textBoxColumnStyleFinalVelocity
            // 
            textBoxColumnStyleFinalVelocity.Caption = "Endgeschw\\.\\n\\[mm/s]";
            textBoxColumnStyleFinalVelocity.Comparer = null;
            textBoxColumnStyleFinalVelocity.DataStyle.DisplayFormat.ReadOnly = false;
            textBoxColumnStyleFinalVelocity.DataStyle.EditFormat.ReadOnly = false;
            textBoxColumnStyleFinalVelocity.DataStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleRight;
            textBoxColumnStyleFinalVelocity.DataStyle.ToolTipText = null;
            textBoxColumnStyleFinalVelocity.DisplayEnableMapping = "Visible";
            textBoxColumnStyleFinalVelocity.HeaderStyle.ToolTipText = null;
            textBoxColumnStyleFinalVelocity.MappingName = "SetSequence.EndVelocity";
            textBoxColumnStyleFinalVelocity.Width = 75;
            // 
            // textBoxColumnStyleFinalVelocityUnit
            // 
            textBoxColumnStyleFinalVelocityUnit.Caption = "Einheit";
            textBoxColumnStyleFinalVelocityUnit.Comparer = null;
            textBoxColumnStyleFinalVelocityUnit.DataStyle.DisplayFormat.ReadOnly = false;
            textBoxColumnStyleFinalVelocityUnit.DataStyle.EditFormat.ReadOnly = false;
            textBoxColumnStyleFinalVelocityUnit.DataStyle.ToolTipText = null;
            textBoxColumnStyleFinalVelocityUnit.DisplayEnableMapping = "Visible";
            textBoxColumnStyleFinalVelocityUnit.Editable = false;
            textBoxColumnStyleFinalVelocityUnit.HeaderStyle.ToolTipText = null;
            textBoxColumnStyleFinalVelocityUnit.MappingName = "SetSequence.EndVelocity";
            // 
            // textBoxColumnStyleFollowingSet
            // 
            textBoxColumnStyleFollowingSet.Caption = "Folge-\\nsatz";
            textBoxColumnStyleFollowingSet.Comparer = null;
            textBoxColumnStyleFollowingSet.DataStyle.DisplayFormat.ReadOnly = false;
            textBoxColumnStyleFollowingSet.DataStyle.EditFormat.ReadOnly = false;
            textBoxColumnStyleFollowingSet.DataStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleCenter;
            textBoxColumnStyleFollowingSet.DataStyle.ToolTipText = null;
            textBoxColumnStyleFollowingSet.DisplayEnableMapping = "Visible";
            textBoxColumnStyleFollowingSet.HeaderStyle.ToolTipText = null;
            textBoxColumnStyleFollowingSet.MappingName = "SetSequence.FollowingSet";
            textBoxColumnStyleFollowingSet.Width = 60;
            // 
            // textBoxColumnStyleComment
            // 
            textBoxColumnStyleComment.Caption = "Kommentar";
            textBoxColumnStyleComment.Comparer = null;
            textBoxColumnStyleComment.DataStyle.DisplayFormat.ReadOnly = false;
            textBoxColumnStyleComment.DataStyle.EditFormat.ReadOnly = false;
            textBoxColumnStyleComment.DataStyle.ToolTipText = null;
            textBoxColumnStyleComment.DisplayEnableMapping = "Visible";
            textBoxColumnStyleComment.HeaderStyle.ToolTipText = null;
            textBoxColumnStyleComment.MappingName = "Comment";
            textBoxColumnStyleComment.Width = 100;
            // 
            // SetSequencePage
            // 
            AutoScroll = false;
            Controls.Add(recordTable);
            HelpInfo.Bookmark = "";
            HelpInfo.HelpFile = null;
            Location = new Point(30, 0);
            Name = "SetSequencePage";
            Size = new Size(1500, 599);
            Controls.SetChildIndex(recordTable, 0);
            ((System.ComponentModel.ISupportInitialize)recordTable).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion Component Designer generated code

        #region public members

        /// <summary>
        /// Overrides method in MainPage
        /// </summary>
        public override void OnSelection()
        {
            // The order matters. The base runs first, then the helper synchronises, then the
            // handlers attach. Button state, grid models and size are refreshed only once those
            // are in place.
            base.OnSelection();

            _recordTableConfig.Synchronize();

            // eventUi connections
            Params.CmmoBase.Plugin.Status.Motion.Moving.ValueChanged += Moving_ValueChanged;
            Params.CmmoBase.Plugin.Status.Motion.Mode.ValueChanged += Mode_ValueChanged;
            Params.CmmoBase.Runtime.RecordTable.Selection.Row.ValueChanged += Row_ValueChanged;
            Params.CmmoBase.Device.Status.HomingValid.ValueChanged += HomingValid_ValueChanged;
            Params.Drives.Device.Status.TORNETORControlAndEnableOperation.ValueChanged += TORNETORControlAndEnableOperation_ValueChanged;
            Params.CmmoBase.Data.Controller.RecordTable.List.GetVar().ValidChanged += RecordTable_ValidChanged;
            Params.CmmoBase.Data.Controller.RecordTable.List.GetVar().ValueChanged += RecordTable_ValueChanged;
            Translations.LanguageChanged += TransTable_LanguageChanged;
            UpdateButtonEnable();
            SetupGridModels();
            ResizeGrid();
        }

        /// <summary>
        /// Overrides method in MainPage
        /// </summary>
        public override void OnDeselection()
        {
            // eventUi disconnections
            Params.CmmoBase.Plugin.Status.Motion.Moving.ValueChanged -= Moving_ValueChanged;
            // Each removal mirrors an addition in OnSelection; adding a handler there without
            // removing it here leaves it attached after the page is hidden.
            Params.CmmoBase.Plugin.Status.Motion.Mode.ValueChanged -= Mode_ValueChanged;
            Params.CmmoBase.Runtime.RecordTable.Selection.Row.ValueChanged -= Row_ValueChanged;
            Params.CmmoBase.Device.Status.HomingValid.ValueChanged -= HomingValid_ValueChanged;
            Params.Drives.Device.Status.TORNETORControlAndEnableOperation.ValueChanged -= TORNETORControlAndEnableOperation_ValueChanged;
            Params.CmmoBase.Data.Controller.RecordTable.List.GetVar().ValidChanged -= RecordTable_ValidChanged;
            Params.CmmoBase.Data.Controller.RecordTable.List.GetVar().ValueChanged -= RecordTable_ValueChanged;
            Translations.LanguageChanged -= TransTable_LanguageChanged;

            base.OnDeselection();
        }

        /// <summary>
        /// Overrides method in MainPage
        /// </summary>
        public override bool IsValid()
        {
            // Only the five set-sequence fields are checked. The first invalid field in any record
            // makes the page invalid, and an empty list counts as valid.
            foreach(var record in Params.CmmoBase.Data.Controller.RecordTable.List)
            {
                if(!record.SetSequence.Condition.Valid
                   || !record.SetSequence.EndVelocity.Valid
                   || !record.SetSequence.FollowingSet.Valid
                   || !record.SetSequence.MCVisible.Valid
                   || !record.SetSequence.StartDelay.Valid)
                {
                    return false;
                }
            }

            return true;
        }
        #endregion public members

        #region protected members

        protected override void SetupDataBinding()
        {
            // The grid binds by the list variable's full name rather than by the list object.
            recordTable.DataSource = Params.CmmoBase.Data.Controller.RecordTable.List.GetVar().FullName;
            SetupGridModels();
        }

        protected override void SetupTranslations()
        {
            // Captions are given translation IDs, not translated text.
            recordTable.RowHeaderColumn.Caption = Translations.ParameterPageRecordTableHeaderNumber.ID;
            comboBoxColumnStyleType.Caption = Translations.ParameterPageRecordTableType.ID;
            textBoxColumnStyleTarget.Caption = Translations.ParameterPageRecordTableTarget.ID;
            textBoxColumnStyleComment.Caption = Translations.ParameterPageRecordTableComment.ID;

            comboBoxColumnStyleCondition.Caption = Translations.ParameterPageRecordTableSetSequenceCondition.ID;
            textBoxColumnStyleStartDelay.Caption = Translations.ParameterPageRecordTableSetSequenceStartDelay.ID;
            checkBoxColumnStyleMCVisible.Caption = Translations.ParameterPageRecordTableSetSequenceMCVisible.ID;
            textBoxColumnStyleFinalVelocity.Caption =
                Translations.ParameterPageRecordTableSetSequenceFinalVelocity.ID;
            textBoxColumnStyleFollowingSet.Caption = Translations.ParameterPageRecordTableSetSequenceFollowingSet.ID;
        }

        /// <summary>
        /// Helpfile configuration
        /// </summary>
        protected override void SetupHelp()
        {
            HelpInfo.HelpFile = "SetSequence";
            recordTable.HelpInfo.Bookmark = "RecordTable";
        }

        /// <summary>
        /// Runs once the service provider is available. It creates the table helper, subscribes to
        /// events that stay attached until CleanupSP, and merges header cells over value and unit
        /// column pairs.
        /// </summary>
        protected override void InitSP()
        {
            base.InitSP();

            _recordTableConfig = new RecordTableHelper(ServiceProvider, recordTable);

            Params.CmmoBase.Data.ApplicationData.ControlProfile.ValueChanged += ControlInterface_Changed;
            Params.CmmoBase.Data.Controller.RecordTable.List.GetVar().InitFinished += SetSequencePage_InitFinished;
            Params.CmmoBase.Data.Controller.RecordTable.List.GetVar().InitStarted += SetSequencePage_InitStarted;
            Params.CmmoBase.Device.Data.RecordNumber.ValueChanged += RecordNumber_ValueChanged;
            Params.Drives.Device.Status.Online.ValueChanged += Online_ValueChanged;
            Params.CmmoBase.Runtime.TestMode.TestModeStarted.ValueChanged += TestModeStarted_ValueChanged;
            
            // The first argument is the value column's index, counting the row header as 0, and 2
            // is the span. Here Target (2) is joined with its unit (3), StartDelay (5) with its
            // unit (6), and FinalVelocity (8) with its unit (9).
            _recordTableConfig.InsertMultiColumnHeader(2, 2,
                Translations.ParameterPageRecordTableTarget.ID, false);
            _recordTableConfig.InsertMultiColumnHeader(5, 2, 
                Translations.ParameterPageRecordTableSetSequenceStartDelay.ID, false);
            _recordTableConfig.InsertMultiColumnHeader(8, 2,
                Translations.ParameterPageRecordTableSetSequenceFinalVelocity.ID, false);

            ResizeGrid();
        }

        /// <summary>
        /// Undoes InitSP: it disposes the helper and removes the same six handlers InitSP added.
        /// </summary>
        protected override void CleanupSP()
        {
            _recordTableConfig.Dispose();
            Params.CmmoBase.Data.ApplicationData.ControlProfile.ValueChanged -= ControlInterface_Changed;
            Params.CmmoBase.Data.Controller.RecordTable.List.GetVar().InitFinished -= SetSequencePage_InitFinished;
            Params.CmmoBase.Data.Controller.RecordTable.List.GetVar().InitStarted -= SetSequencePage_InitStarted;
            Params.CmmoBase.Device.Data.RecordNumber.ValueChanged -= RecordNumber_ValueChanged;
            Params.Drives.Device.Status.Online.ValueChanged -= Online_ValueChanged;
            Params.CmmoBase.Runtime.TestMode.TestModeStarted.ValueChanged -= TestModeStarted_ValueChanged;

            base.CleanupSP();
        }
        #endregion protected members

        #region private members

        /// <summary>
        /// The data source is dropped while the record list reinitialises, and the grid is shrunk
        /// to its remaining rows.
        /// </summary>
        private void SetSequencePage_InitStarted(object? sender, EventArgs e)
        {
            recordTable.DataSource = null;
            ResizeGrid();
        }

        /// <summary>
        /// Rebinding also rebuilds the per-row models, because the rows are recreated by the
        /// binding.
        /// </summary>
        private void SetSequencePage_InitFinished(object? sender, EventArgs e)
        {
            SetupDataBinding();
            ResizeGrid();
        }

        /// <summary>
        /// Fits the grid to the page, 5 px from the right and bottom edges and at least 100 px each
        /// way, but never taller than its rows. Example: a 1500 x 599 client with the grid at (40,
        /// 63) gives 1455 x 531. With ten 20 px rows and no scroll bar, the height is capped to
        /// 202.
        /// </summary>
        private void ResizeGrid()
        {
            if(recordTable != null)
            {
                var gridWidthTmp = ClientSize.Width - recordTable.Location.X - 5;
                var gridHeightTmp = ClientSize.Height - recordTable.Location.Y - 5;
                if(gridWidthTmp < 100)
                {
                    gridWidthTmp = 100;
                }
                if(gridHeightTmp < 100)
                {
                    gridHeightTmp = 100;
                }

                var showHorizontalScrollBar = false;
                if(((CustomScrollControl)recordTable).HScrollBar != null)
                {
                    showHorizontalScrollBar = ((CustomScrollControl)recordTable).HScrollBar.Visible;
                }

                var heightOfRows = 2; // mysterious offset at horizontal height
                // maximum of height required
                foreach(var row in recordTable.Rows)
                {
                    heightOfRows += row.Height;
                }
                if(showHorizontalScrollBar)
                {
                    heightOfRows += ((CustomScrollControl)recordTable).HScrollBar.Height;
                }
                // The cap stops the grid from showing empty space below the last row.
                if(gridHeightTmp > heightOfRows)
                {
                    gridHeightTmp = heightOfRows;
                }

                recordTable.Size = new Size(gridWidthTmp, gridHeightTmp);
                recordTable.ColumnsAutoScale();
            }
        }

        /// <summary>
        /// Changing the control profile or the language rebuilds the grid models so the cells
        /// repaint with current data and text.
        /// </summary>
        private void ControlInterface_Changed(object? sender, EventArgs e)
        {
            SetupGridModels();
        }

        private void TransTable_LanguageChanged(object? sender, EventArgs e)
        {
            SetupGridModels();
        }
        
        /// <summary>
        /// Both handlers recolour the current record; the helper may not exist yet, hence the
        /// null-conditional call.
        /// </summary>
        private void RecordNumber_ValueChanged(object? sender, EventArgs e)
        {
            _recordTableConfig?.ColorCurrentRecord();
        }

        private void Online_ValueChanged(object? sender, EventArgs e)
        {
            _recordTableConfig?.ColorCurrentRecord();
        }

        private void TestModeStarted_ValueChanged(object? sender, EventArgs e)
        {
            UpdateButtonEnable();
        }

        /// <summary>
        /// Builds one shared instance of each model and assigns it to every data row. Row 1's
        /// current visual model is wrapped as the template. Value and unit columns share the same
        /// editability predicate, so both grey out together.
        /// </summary>
        private void SetupGridModels()
        {
            var VModelTableFinalVelocity =
                new VisualModelUnitEnabled(textBoxColumnStyleFinalVelocity.GetCell(1).VisualModel,
                    ServiceProvider.UnitTable["Velocity"],
                    IsFinalVelocityEditable, VisualModelUnitEnabled.DisplayOption.Value);
            var VModelTableFinalVelocityUnit =
                new VisualModelUnitEnabled(textBoxColumnStyleFinalVelocityUnit.GetCell(1).VisualModel,
                    ServiceProvider.UnitTable["Velocity"],
                    IsFinalVelocityEditable, VisualModelUnitEnabled.DisplayOption.Unit);
            var VModelTableStartDelay = new VisualModelUnitEnabled(textBoxColumnStyleStartDelay.GetCell(1).VisualModel,
                ServiceProvider.UnitTable["Time"],
                IsStartDelayEditable, VisualModelUnitEnabled.DisplayOption.Value);
            var VModelTableStartDelayUnit =
                new VisualModelUnitEnabled(textBoxColumnStyleStartDelayUnit.GetCell(1).VisualModel,
                    ServiceProvider.UnitTable["Time"],
                    IsStartDelayEditable,
                    VisualModelUnitEnabled.DisplayOption.Unit);
            var VModelTableFollowingSet =
                new VisualModelFollowingSet(ServiceProvider,
                    textBoxColumnStyleFollowingSet.GetCell(1).VisualModel,
                    IsFollowingSetEditable);
            // The MC visible column gets a fresh check-box model rather than wrapping the existing
            // one.
            var VModelTableMCvisible = new VisualMCvisible(IsMcVisibleEditable);

            var DModelTableFinalVelocity = new DataModelEnabled(typeof(double), IsFinalVelocityEditable);
            // Integer combo-box data model whose items are limited by
            // RecordSequenceComboBoxFilter.
            var DModelTableFollowingSet =
                new FilteredDModelComboBox(typeof(int), new RecordSequenceComboBoxFilter());

            // The loop starts at 1 because row 0 is the column header.
            for(var iRow = 1; iRow < recordTable.RowsCount; iRow++)
            {
                textBoxColumnStyleFinalVelocity.GetCell(iRow).VisualModel = VModelTableFinalVelocity;
                textBoxColumnStyleFinalVelocityUnit.GetCell(iRow).VisualModel = VModelTableFinalVelocityUnit;
                textBoxColumnStyleStartDelay.GetCell(iRow).VisualModel = VModelTableStartDelay;
                textBoxColumnStyleStartDelayUnit.GetCell(iRow).VisualModel = VModelTableStartDelayUnit;
                textBoxColumnStyleFollowingSet.GetCell(iRow).VisualModel = VModelTableFollowingSet;
                checkBoxColumnStyleMCVisible.GetCell(iRow).VisualModel = VModelTableMCvisible;

                textBoxColumnStyleFinalVelocityUnit.GetCell(iRow).Behaviors.Add(Unselectable.Default);
                textBoxColumnStyleStartDelayUnit.GetCell(iRow).Behaviors.Add(Unselectable.Default);

                textBoxColumnStyleFinalVelocity.GetCell(iRow).DataModel = DModelTableFinalVelocity;
                // The condition column's cells take the filtered integer combo-box model built
                // above.
                comboBoxColumnStyleCondition.GetCell(iRow).DataModel = DModelTableFollowingSet;
            }

            // On calls that come before InitSP, the helper-specific setup is skipped.
            if(_recordTableConfig != null)
            {
                _recordTableConfig.SetupGridModels();
                _recordTableConfig.ColorCurrentRecord();
            }
        }

        /// <summary>
        /// Sends the StartPositioning command through the service provider; the selected row is not
        /// passed along here.
        /// </summary>
        private void RecordTable_PositioningClick(object? sender, EventArgs e)
        {
            ServiceProvider.SendCommand("StartPositioning", CommandEventArgs.Empty);
        }

        private void RecordTable_UpdatePositioningButton(object? sender, EventArgs e)
        {
            // also raised while the page is disposed and its grid unloads, after the provider is gone
            if (ServiceProvider != null) UpdateButtonEnable();
        }

        private void TORNETORControlAndEnableOperation_ValueChanged(object? sender, EventArgs e)
        {
            UpdateButtonEnable();
        }

        private void HomingValid_ValueChanged(object? sender, EventArgs e)
        {
            UpdateButtonEnable();
        }

        private void Row_ValueChanged(object? sender, EventArgs e)
        {
            UpdateButtonEnable();
        }

        private void Mode_ValueChanged(object? sender, EventArgs e)
        {
            UpdateButtonEnable();
        }

        private void Moving_ValueChanged(object? sender, EventArgs e)
        {
            UpdateButtonEnable();
        }

        private void RecordTable_ValidChanged(object? sender, EventArgs e)
        {
            UpdateButtonEnable();
        }

        /// <summary>
        /// Only changes whose variable is a set-sequence condition are handled here; any other
        /// change in the list just refreshes the button.
        /// </summary>
        private void RecordTable_ValueChanged(object? sender, EventArgs e)
        {
            UpdateButtonEnable();
            // Without a sequence condition, end velocity has to be 0 and can not be parametrized
            if(e is VariableChangedEventArgs variableArgs
               && typeof(CMMOBaseVarsT.SetSequenceConditionsT).IsAssignableFrom(
                   variableArgs.Variable.GetType()))
            {
                if(variableArgs.NewValue.IntValue == (int)CMMOBaseVarsT.SetSequenceConditionsEnum.Disabled)
                {
                    // The condition's parent is the set-sequence group and its grandparent is the
                    // record, so the cast reaches the record whose end velocity is reset.
                    var rowVar = (CMMOBaseVarsT.IRecordT)variableArgs.Variable.Parent.Parent;
                    rowVar.SetSequence.EndVelocity.Value = 0;
                }
            }
        }

        /// <summary>
        /// End velocity is editable only when a condition is set and the record type is none of the
        /// four velocity or force types. Example: a ForceSL record with an active condition is
        /// still locked.
        /// </summary>
        private bool IsFinalVelocityEditable(int tableRow)
        {
            var setSequenceCondition = Params.CmmoBase.Data.Controller.RecordTable.List[tableRow - 1]
                .SetSequence.Condition.Value;
            var recordType = Params.CmmoBase.Data.Controller.RecordTable.List[tableRow - 1].Type.Value;

            // VelocityTarget velocity has no interpolation
            return (setSequenceCondition != CMMOBaseVarsT.SetSequenceConditionsEnum.Disabled)
                   && (recordType != CMMOBaseVarsT.RecordTypesEnum.VelocitySL)
                   && (recordType != CMMOBaseVarsT.RecordTypesEnum.VelocitySLO)
                   && (recordType != CMMOBaseVarsT.RecordTypesEnum.ForceSL)
                   && (recordType != CMMOBaseVarsT.RecordTypesEnum.ForceSLO);
        }

        /// <summary>
        /// Start delay is editable on every row; the predicate only gives its visual model the same
        /// signature as the others.
        /// </summary>
        private bool IsStartDelayEditable(int tableRow)
        {
            return true;
        }

        /// <summary>
        /// Following set and MC visible are both editable exactly when the row's condition is not
        /// Disabled.
        /// </summary>
        private bool IsFollowingSetEditable(int tableRow)
        {
            var setSequenceCondition = Params.CmmoBase.Data.Controller.RecordTable.List[tableRow - 1]
                .SetSequence.Condition.Value;
            return setSequenceCondition != CMMOBaseVarsT.SetSequenceConditionsEnum.Disabled;
        }

        private bool IsMcVisibleEditable(int tableRow)
        {
            var setSequenceCondition = Params.CmmoBase.Data.Controller.RecordTable.List[tableRow - 1]
                .SetSequence.Condition.Value;
            return (setSequenceCondition == CMMOBaseVarsT.SetSequenceConditionsEnum.Disabled) ? false : true;
        }

        //-------------------------------------------------------------------

        private void UpdateButtonEnable()
        {
            // test mode started
            var testModeStarted = Params.CmmoBase.Runtime.TestMode.TestModeStarted.Value;

            // While moving, the button stays enabled only in positioning mode outside test mode;
            // any other motion mode disables it.
            if((Params.CmmoBase.Plugin.Status.Motion.Moving.Value))
            {
                // is active ?
                if(Params.CmmoBase.Plugin.Status.Motion.Mode.Value == CMMOBaseVarsT.MotionModeEnum.Positioning)
                {
                    recordTable.PositioningButtonEnable = !testModeStarted;
                }
                else
                {
                    recordTable.PositioningButtonEnable = false;
                }
            }
            else
            {
                // is row selected
                var rowIndex = Params.CmmoBase.Runtime.RecordTable.Selection.Row.Value;
                // The selection row indexes the record list directly, without the -1 applied to
                // grid rows; a negative value means nothing is selected.
                if(rowIndex >= 0)
                {
                    // is homing valid ?
                    var homingValid = Params.CmmoBase.Device.Status.HomingValid.Value;
                    // is device enabled ?
                    var deviceIsEnabled = Params.Drives.Device.Status.TORNETORControlAndEnableOperation.Value;
                    // is record valid ?
                    var recordValid = Params.CmmoBase.Data.Controller.RecordTable.List[rowIndex].GetVar().Valid;

                    var recordVisible = Params.CmmoBase.Data.Controller.RecordTable.List[rowIndex].Visible.Value;

                    // All five conditions must hold. Example: homing valid, device enabled and the
                    // record valid and visible, but test mode started, leaves the button disabled.
                    recordTable.PositioningButtonEnable = homingValid && deviceIsEnabled && recordValid && recordVisible
                                                          && !testModeStarted;
                }
                else
                {
                    // no record selected
                    recordTable.PositioningButtonEnable = false;
                }
            }
        }
        #endregion private members
    }
}
