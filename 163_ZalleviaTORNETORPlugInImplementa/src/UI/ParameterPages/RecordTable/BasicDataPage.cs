/*
 * Shows the controller's record list in an editable grid, where each target, velocity,
 * acceleration and jerk value sits next to a read-only unit column, and decides whether the grid's
 * positioning button is enabled. InitSP and CleanupSP attach and detach the handlers that last as
 * long as the page is set up. OnSelection and OnDeselection attach and detach the handlers that
 * matter only while the page is shown, and set the runtime Selected flag. When the list
 * reinitialises, the grid is unbound and then rebound, and its cell models are applied again.
 * IsValid checks every record, and CommunicationAdapter builds the upload and download
 * description.
 */
using Zallevia.Common.Translation;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms.Grid;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Managers;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.DataGrid;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util;
using SourceGrid2;
using SourceGrid2.BehaviorModels;
using SourceGrid2.DataModels;
using SourceGrid2.VisualModels;
using ColumnStyle = Zallevia.EditorSDK.Forms.Grid.ColumnStyle;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.ParameterPages.RecordTable
{
    public class BasicDataPage : CmmoBaseMainPage
    {
        /// <summary>
        /// Stays null until InitSP runs, which is why the record-number, online and grid-model code
        /// checks it before use.
        /// </summary>
        RecordTableHelper recordTableHelper;
        private CmmoBasePositionTable recordTable;
        private EnhancedEnumColumnStyle comboBoxColumnStyleType;
        private ErrorProviderColumnStyle textBoxColumnStyleTargetX;
        private ErrorProviderColumnStyle textBoxColumnStyleTargetY;
        private ErrorProviderColumnStyle textBoxColumnStyleVelocity;
        private ErrorProviderColumnStyle textBoxColumnStyleAcceleration;
        private ErrorProviderColumnStyle textBoxColumnStyleJerk;
        private ErrorProviderColumnStyle textBoxColumnStyleComment;
        private TextBoxColumnStyle textBoxColumnStyleVelocityUnit;
        private TextBoxColumnStyle textBoxColumnStyleAccelerationUnit;
        private TextBoxColumnStyle textBoxColumnStyleTargetUnit;
        private TextBoxColumnStyle textBoxColumnStyleTargetYUnit;
        private TextBoxColumnStyle textBoxColumnStyleJerkUnit;
        private NewConfigurationInfoPanel newConfigurationInfoPanel1;

        /// <summary>
        /// The unit types are set after InitializeComponent because that call creates the column
        /// styles. A velocity value column and its unit column share the "Velocity" unit type.
        /// </summary>
        public BasicDataPage()
        {
            InitializeComponent();

            textBoxColumnStyleVelocity.DataStyle.UnitType = "Velocity";
            textBoxColumnStyleVelocityUnit.DataStyle.UnitType = "Velocity";
            textBoxColumnStyleAcceleration.DataStyle.UnitType = "Acceleration";
            textBoxColumnStyleJerk.DataStyle.UnitType = "Jerk";
            recordTable.AutoScroll = false;
        }

        protected override void SetupDataBinding()
        {
            // Binds by the list variable's full name rather than by the object. The grid models
            // are rebuilt afterwards because binding produces fresh cells that need the custom
            // visual and data models.
            recordTable.DataSource = Params.CmmoBase.Data.Controller.RecordTable.List.GetVar().FullName;
            SetupGridModels();
        }

        protected override void SetupTranslations()
        {
            // no static translation for composite columns
            comboBoxColumnStyleType.Caption = Translations.ParameterPageRecordTableType.ID;
            // These translation IDs replace the designer captions of the value columns. The unit
            // columns keep their designer captions.
            textBoxColumnStyleTargetX.Caption = Translations.ParameterPageRecordTableTargetX.ID;
            textBoxColumnStyleTargetY.Caption = Translations.ParameterPageRecordTableTargetY.ID;
            textBoxColumnStyleVelocity.Caption = Translations.ParameterPageRecordTableVelocity.ID;
            textBoxColumnStyleAcceleration.Caption = Translations.ParameterPageRecordTableAcceleration.ID;
            textBoxColumnStyleJerk.Caption = Translations.ParameterPageRecordTableJerk.ID;
            textBoxColumnStyleComment.Caption = Translations.ParameterPageRecordTableComment.ID;
        }

        protected override void SetupHelp()
        {
            HelpInfo.HelpFile = "BasicData";
            recordTable.HelpInfo.Bookmark = "RecordTable";
        }

        protected override void InitSP()
        {
            base.InitSP();

            // The helper wraps the grid and needs the service provider, so it can only be built
            // here and not in the constructor.
            recordTableHelper = new RecordTableHelper(ServiceProvider, recordTable);

            // after this point, the class must call the base CleanupSP() method upon cleanup

            Params.CmmoBase.Data.Controller.RecordTable.List.GetVar().InitFinished += BasicDataPage_InitFinished;
            // Init start and finish are watched for the page's whole lifetime, so the grid is
            // unbound and rebound even while another page is selected.
            Params.CmmoBase.Data.Controller.RecordTable.List.GetVar().InitStarted += BasicDataPage_InitStarted;

            Params.CmmoBase.Device.Data.RecordNumber.ValueChanged += RecordNumber_ValueChanged;
            Params.Drives.Device.Status.Online.ValueChanged += Online_ValueChanged;

            // Each call spans one caption over two adjacent columns. The start indexes 2, 4, 6, 8
            // and 10 match the five value/unit pairs if the row header is column 0 and Type is
            // column 1.
            recordTableHelper.InsertMultiColumnHeader(2, 2, Translations.ParameterPageRecordTableTargetX.ID, false);
            recordTableHelper.InsertMultiColumnHeader(4, 2, Translations.ParameterPageRecordTableTargetY.ID, false);
            recordTableHelper.InsertMultiColumnHeader(6, 2, Translations.ParameterPageRecordTableVelocity.ID, false);
            recordTableHelper.InsertMultiColumnHeader(8, 2, Translations.ParameterPageRecordTableAcceleration.ID, false);
            recordTableHelper.InsertMultiColumnHeader(10, 2, Translations.ParameterPageRecordTableJerk.ID, false);

            ResizeGrid();
        }

        void BasicDataPage_InitStarted(object sender, EventArgs e)
        {
            // Clearing the binding while the list rebuilds keeps the grid from showing a list that
            // is half made. InitFinished binds it again.
            recordTable.DataSource = null;
            ResizeGrid();
        }

        void BasicDataPage_InitFinished(object sender, EventArgs e)
        {
            SetupDataBinding();
            ResizeGrid();
        }

        /// <summary>
        /// Every subscription made in InitSP is removed here. A handler left attached would keep
        /// this page referenced by the shared variables.
        /// </summary>
        protected override void CleanupSP()
        {
            recordTableHelper.Dispose();

            Params.CmmoBase.Data.Controller.RecordTable.List.GetVar().InitFinished -= BasicDataPage_InitFinished;
            Params.CmmoBase.Data.Controller.RecordTable.List.GetVar().InitStarted -= BasicDataPage_InitStarted;

            Params.CmmoBase.Device.Data.RecordNumber.ValueChanged -= RecordNumber_ValueChanged;
            Params.Drives.Device.Status.Online.ValueChanged -= Online_ValueChanged;
            base.CleanupSP();
        }

        public override void OnSelection()
        {
            base.OnSelection();

            // Marks the record table as the active view for the rest of the runtime. OnDeselection
            // sets it back to false.
            Params.CmmoBase.Runtime.RecordTable.Selected.Value = true;
            // The handlers below are attached only while the page is selected, and each one is
            // detached in OnDeselection. After attaching them, the button state and grid are
            // brought up to date at once, because no change event may fire for the current values.
            recordTableHelper.Synchronize();

            Params.CmmoBase.Plugin.Status.Motion.Moving.ValueChanged += Moving_ValueChanged;
            Params.CmmoBase.Plugin.Status.Motion.Mode.ValueChanged += Mode_ValueChanged;
            Params.CmmoBase.Runtime.RecordTable.Selection.Row.ValueChanged += Row_ValueChanged;
            Params.CmmoBase.Device.Status.HomingValid.ValueChanged += HomingValid_ValueChanged;
            Params.Drives.Device.Status.TORNETORControlAndEnableOperation.ValueChanged += TORNETORControlAndEnableOperation_ValueChanged;
            Params.CmmoBase.Data.Controller.RecordTable.List.GetVar().ValidChanged += RecordTable_ValidChanged;
            Params.CmmoBase.Data.Controller.RecordTable.List.GetVar().ValueChanged += RecordTable_ValueChanged;

            UpdateButtonEnable();
            SetupGridModels();
            ResizeGrid();
        }

        public override void OnDeselection()
        {
            Params.CmmoBase.Plugin.Status.Motion.Moving.ValueChanged -= Moving_ValueChanged;
            Params.CmmoBase.Plugin.Status.Motion.Mode.ValueChanged -= Mode_ValueChanged;
            Params.CmmoBase.Runtime.RecordTable.Selection.Row.ValueChanged -= Row_ValueChanged;
            Params.CmmoBase.Device.Status.HomingValid.ValueChanged -= HomingValid_ValueChanged;
            Params.Drives.Device.Status.TORNETORControlAndEnableOperation.ValueChanged -= TORNETORControlAndEnableOperation_ValueChanged;
            Params.CmmoBase.Data.Controller.RecordTable.List.GetVar().ValidChanged -= RecordTable_ValidChanged;
            Params.CmmoBase.Data.Controller.RecordTable.List.GetVar().ValueChanged -= RecordTable_ValueChanged;

            Params.CmmoBase.Runtime.RecordTable.Selected.Value = false;
            base.OnDeselection();
        }

        /// <summary>
        /// A new adapter is built on every read. It holds one position-table synchronisation unit
        /// for each index from 0 to 30, plus the upload and download command names.
        /// </summary>
        public override CommunicationAdapter CommunicationAdapter
        {
            get
            {
                List<SynchronisationUnit> synchronisationUnits = new List<SynchronisationUnit>();
                // for all positioning lines
                for (int i = 0; i < 31; i++)
                {
                    synchronisationUnits.Add(new SynchronisationUnitPositionTableEntry(i, Params, Translations));
                }

                return new CommunicationAdapter(Translations.ParameterPageRecordTable.ID, new string[] { "UploadRecordTable" }, new string[] { "DownloadRecordTable" }, synchronisationUnits.ToArray());
            }
        }

        /// <summary>
        /// Returns false at the first record with any invalid field and true for an empty list.
        /// UpdateButtonEnable also uses it when only the record table has changed.
        /// </summary>
        public override bool IsValid()
        {
            // check all variables of all data records visible or invisible
            foreach (CMMOBaseVarsT.IRecordT record in Params.CmmoBase.Data.Controller.RecordTable.List)
            {
                if (
                    record.Type.Valid &&
                    record.TargetX.Valid &&
                    record.TargetY.Valid &&
                    record.Velocity.Valid &&
                    record.Acceleration.Valid &&
                    record.Jerk.Valid &&
                    record.Comment.Valid)
                {
                    continue;
                }

                // the first invalid variable is enough
                return false;
            }

            return true;
        }

        /// <summary>
        /// Recolours the current-record highlight whenever the device's record number or online
        /// state changes.
        /// </summary>
        void RecordNumber_ValueChanged(object sender, EventArgs e)
        {
            if (recordTableHelper != null)
            {
                recordTableHelper.ColorCurrentRecord();
            }
        }

        void Online_ValueChanged(object sender, EventArgs e)
        {
            if (recordTableHelper != null)
            {
                recordTableHelper.ColorCurrentRecord();
            }
        }

        /// <summary>
        /// Sends a named command through the service provider rather than acting on the drive
        /// directly.
        /// </summary>
        void recordTable_PositioningClick(object sender, EventArgs e)
        {
            ServiceProvider.SendCommand("StartPositioning", CommandEventArgs.Empty);
        }

        void recordTable_UpdatePositioningButton(object sender, EventArgs e)
        {
            // also raised while the page is disposed and its grid unloads, after the provider is gone
            if (ServiceProvider != null) UpdateButtonEnable();
        }

        /// <summary>
        /// Every state handler below funnels into UpdateButtonEnable, so the button is always
        /// recomputed from all inputs and never toggled from one input alone.
        /// </summary>
        void TORNETORControlAndEnableOperation_ValueChanged(object sender, EventArgs e)
        {
            UpdateButtonEnable();
        }

        void HomingValid_ValueChanged(object sender, EventArgs e)
        {
            UpdateButtonEnable();
        }

        void Row_ValueChanged(object sender, EventArgs e)
        {
            UpdateButtonEnable();
        }

        void Mode_ValueChanged(object sender, EventArgs e)
        {
            UpdateButtonEnable();
        }

        void Moving_ValueChanged(object sender, EventArgs e)
        {
            UpdateButtonEnable();
        }

        void RecordTable_ValidChanged(object sender, EventArgs e)
        {
            UpdateButtonEnable();
        }

        void RecordTable_ValueChanged(object sender, EventArgs e)
        {
            UpdateButtonEnable();
        }

        /// <summary>
        /// Fits the grid into the page with a 5 px margin and never goes below 100 px either way,
        /// then trims the height to what its rows need. Example: a 1561x999 client area with the
        /// grid at (40, 66) gives 1516x928. If the rows total 600 px and there is no horizontal
        /// scrollbar, the height becomes 602.
        /// </summary>
        private void ResizeGrid()
        {
            if (recordTable != null)
            {
                // resize grid width to fill client area with unit columns
                int width = ClientSize.Width - recordTable.Location.X - 5;
                int minWidth = 100;
                if (width < minWidth)
                {
                    width = minWidth;
                }

                // lower resizing limit of grid
                int height = ClientSize.Height - recordTable.Location.Y - 5;
                int minHeight = 100;
                if (height < minHeight)
                {
                    height = minHeight;
                }

                // check if hscrollbar visible
                bool horizontalScrollbarVisible = recordTable.HScrollBar != null && recordTable.HScrollBar.Visible;
                // resize grid height to minimum to display all rows
                int minGridHeight = 2; // table with 2 borders (1 pixel)
                foreach (RowInfo row in recordTable.Rows)
                {
                    minGridHeight += row.Height;
                }
                // A visible horizontal scrollbar takes room from the rows, so its height is added
                // to keep the last row from being hidden.
                if (horizontalScrollbarVisible)
                {
                    minGridHeight += recordTable.HScrollBar.Height;
                }

                // limit grid height to minimum height to display all rows
                if (height > minGridHeight)
                {
                    height = minGridHeight;
                }

                // to avoid automatic columns widening increase comment column width by default
                textBoxColumnStyleComment.Width = 100;

                // set new width and height of the grid
                recordTable.Size = new Size(width, height);
                // Auto-scaling runs after the resize so that the columns fill the new width.
                recordTable.ColumnsAutoScale();
            }
        }

        /// <summary>
        /// Uses the row-1 cells' visual models as templates. One wrapped model instance is shared
        /// by every row of a column, and one double data model by every velocity cell. The loop
        /// starts at row 1, as the templates do.
        /// </summary>
        private void SetupGridModels()
        {
            VisualModelUnitEnabled visualModelVelocity = new VisualModelUnitEnabled(textBoxColumnStyleVelocity.GetCell(1).VisualModel, IsVelocityEditable);
            VisualModelUnitEnabled visualModelUnitVelocity = new VisualModelUnitEnabled(textBoxColumnStyleVelocityUnit.GetCell(1).VisualModel, ServiceProvider.UnitTable["Velocity"], IsVelocityEditable, VisualModelUnitEnabled.DisplayOption.Unit);
            VisualModelUnitEnabled visualModelUnitAcceleration = new VisualModelUnitEnabled(textBoxColumnStyleAccelerationUnit.GetCell(1).VisualModel, ServiceProvider.UnitTable["Acceleration"], VisualModelUnitEnabled.DisplayOption.Unit);
            VisualModelUnitEnabled visualModelUnitJerk = new VisualModelUnitEnabled(textBoxColumnStyleJerkUnit.GetCell(1).VisualModel, ServiceProvider.UnitTable["Jerk"], VisualModelUnitEnabled.DisplayOption.Unit);

            DataModelEnabled dataModelVelocity = new DataModelEnabled(typeof(double), IsVelocityEditable);

            for (int tableRow = 1; tableRow < recordTable.RowsCount; ++tableRow)
            {
                textBoxColumnStyleVelocity.GetCell(tableRow).VisualModel = visualModelVelocity;
                textBoxColumnStyleVelocityUnit.GetCell(tableRow).VisualModel = visualModelUnitVelocity;
                textBoxColumnStyleAccelerationUnit.GetCell(tableRow).VisualModel = visualModelUnitAcceleration;
                textBoxColumnStyleJerkUnit.GetCell(tableRow).VisualModel = visualModelUnitJerk;

                // Making the unit cells unselectable means clicking or tabbing does not land on
                // the read-only unit columns.
                textBoxColumnStyleVelocityUnit.GetCell(tableRow).Behaviors.Add(Unselectable.Default);
                textBoxColumnStyleAccelerationUnit.GetCell(tableRow).Behaviors.Add(Unselectable.Default);
                textBoxColumnStyleJerkUnit.GetCell(tableRow).Behaviors.Add(Unselectable.Default);

                textBoxColumnStyleVelocity.GetCell(tableRow).DataModel = dataModelVelocity;
            }

            // The helper exists only after InitSP. SetupDataBinding can run earlier, and then only
            // the page's own models are applied.
            if (recordTableHelper != null)
            {
                recordTableHelper.SetupGridModels();
                recordTableHelper.ColorCurrentRecord();
            }
        }

        /// <summary>
        /// Called per table row by the velocity models to decide whether a cell can be edited. It
        /// returns true for every row.
        /// </summary>
        private static bool IsVelocityEditable(int tableRow)
        {
            return true;
        }

        /// <summary>
        /// While motion is active, the button is enabled only in positioning mode. Otherwise, with
        /// no selected row (row below 0), it is disabled. With a row selected, it needs every
        /// condition listed below.
        /// </summary>
        private void UpdateButtonEnable()
        {
            if (Params.CmmoBase.Plugin.Status.Motion.Moving.Value)
            {
                if (Params.CmmoBase.Plugin.Status.Motion.Mode.Value == CMMOBaseVarsT.MotionModeEnum.Positioning)
                {
                    recordTable.PositioningButtonEnable = true;
                }
                else
                {
                    recordTable.PositioningButtonEnable = false;
                }
            }
            else
            {
                int currentRow = Params.CmmoBase.Runtime.RecordTable.Selection.Row.Value;
                if (currentRow >= 0)
                {
                    bool homingValid = Params.CmmoBase.Device.Status.HomingValid.Value;
                    bool huStartPositioning = Params.Drives.Device.Status.TORNETORControlAndEnableOperation.Value;
                    // Reads the selected record from the list by the runtime row index.
                    bool isValid = Params.CmmoBase.Data.Controller.RecordTable.List[currentRow].GetVar().Valid;
                    bool isRecordTypeVisible = Params.CmmoBase.Data.Controller.RecordTable.List[currentRow].Visible.Value;
                    bool isOnline = Params.CmmoBase.Device.ConnectionInformation.ConnectionStatus.Value == CMMOBaseVarsT.ConnectionStatusEnum.Active;

                    bool isDataIsStillValid = true;
                    // When the observer reports a change, the configuration is synchronized and
                    // only the record table changed, the result depends on whether every record is
                    // valid and not just the selected one.
                    if (((CmmoBaseDataManager)ServiceProvider).DataChangeObserver.IsDataChanged)
                    {
                        if(Params.CmmoBase.Plugin.Configuration.Synchronized.Value)
                        { 
                        if (((CmmoBaseDataManager)ServiceProvider).DataChangeObserver.IsOnlyRecordTableChanged)
                        {
                            isDataIsStillValid = IsValid();
                        }
                    }
                    }

                    // Enables the positioning if:
                    //  - Homing Valid
                    //  - Start Positioning
                    //  - Current Record: Valid
                    //  - Current Record: Visible
                    //  - On Line
                    //  - Config and offline Values equal or only record table changed          
                    recordTable.PositioningButtonEnable = homingValid && huStartPositioning && isValid
                        && isRecordTypeVisible && isOnline && isDataIsStillValid;
                }
                else
                {
                    recordTable.PositioningButtonEnable = false;
                }
            }
        }

        /// <summary>
        /// Creates the grid, the twelve column styles and the info panel. The order in AddRange
        /// fixes each column's index. Each unit column maps the same property as the value column
        /// before it and is set Editable false. SelectedRowIndexVarName links the grid selection to
        /// the runtime row variable that UpdateButtonEnable reads. The designer size of the grid is
        /// replaced whenever ResizeGrid runs.
        /// </summary>
        private void InitializeComponent()
        {
            recordTable = new CmmoBasePositionTable();
            comboBoxColumnStyleType = new EnhancedEnumColumnStyle();
            textBoxColumnStyleTargetX = new ErrorProviderColumnStyle();
            textBoxColumnStyleTargetUnit = new TextBoxColumnStyle();
            textBoxColumnStyleTargetY = new ErrorProviderColumnStyle();
            textBoxColumnStyleTargetYUnit = new TextBoxColumnStyle();
            textBoxColumnStyleVelocity = new ErrorProviderColumnStyle();
            textBoxColumnStyleVelocityUnit = new TextBoxColumnStyle();
            textBoxColumnStyleAcceleration = new ErrorProviderColumnStyle();
            textBoxColumnStyleAccelerationUnit = new TextBoxColumnStyle();
            textBoxColumnStyleJerk = new ErrorProviderColumnStyle();
            textBoxColumnStyleJerkUnit = new TextBoxColumnStyle();
            textBoxColumnStyleComment = new ErrorProviderColumnStyle();
            newConfigurationInfoPanel1 = new NewConfigurationInfoPanel();
            recordTable.BeginInit();
            SuspendLayout();
            // 
            // recordTable
            // 
            recordTable.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            recordTable.Autosort = false;
            recordTable.BorderStyle = BorderStyle.FixedSingle;
            recordTable.ColumnScaleMode = ColScaleModes.ContentsAndGridAutoScale;
            recordTable.ColumnStyles.AddRange(new ColumnStyle[] {
            comboBoxColumnStyleType,
            textBoxColumnStyleTargetX,
            textBoxColumnStyleTargetUnit,
            textBoxColumnStyleTargetY,
            textBoxColumnStyleTargetYUnit,
            textBoxColumnStyleVelocity,
            textBoxColumnStyleVelocityUnit,
            textBoxColumnStyleAcceleration,
            textBoxColumnStyleAccelerationUnit,
            textBoxColumnStyleJerk,
            textBoxColumnStyleJerkUnit,
            textBoxColumnStyleComment});
            recordTable.ContextMenuStyle = ContextMenuStyle.CopyPasteSelection;
            recordTable.DistanceBorderBottom = 5;
            recordTable.DistanceBorderRight = 5;
            recordTable.EnableClearRow = true;
            recordTable.EnableDefaults = false;
            recordTable.FixedColumns = 0;
            recordTable.GridToolTipActive = true;
            recordTable.HighlightSelColHeader = true;
            recordTable.HighlightSelRowHeader = true;
            recordTable.Location = new Point(40, 66);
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
            recordTable.Size = new Size(4737, 44426);
            recordTable.SizeMode = Zallevia.TORNETOR.PlugInBase.Drives.Forms.DrivesTable.SizeModeType.PreferableAuto;
            recordTable.SmallImageList = null;
            recordTable.SpecialKeys = GridSpecialKeys.Default | GridSpecialKeys.Tab;
            recordTable.TabIndex = 0;
            recordTable.UpdatePositioningButton += new EventHandler(recordTable_UpdatePositioningButton);
            recordTable.PositioningClick += new EventHandler(recordTable_PositioningClick);

            comboBoxColumnStyleType.Caption = "Typ";
            comboBoxColumnStyleType.Comparer = null;
            comboBoxColumnStyleType.DataStyle.DisplayFormat.ReadOnly = false;
            comboBoxColumnStyleType.DataStyle.EditFormat.ReadOnly = false;
            comboBoxColumnStyleType.DataStyle.TextAlignment = global::SourceLibrary.Drawing.ContentAlignment.MiddleCenter;
            comboBoxColumnStyleType.DataStyle.ToolTipText = null;
            comboBoxColumnStyleType.DisplayEnableMapping = "Visible";
            comboBoxColumnStyleType.HeaderStyle.ToolTipText = null;
            comboBoxColumnStyleType.MappingName = "Type";
            comboBoxColumnStyleType.Translate = true;

            textBoxColumnStyleTargetX.Caption = "Ziel_X";
            textBoxColumnStyleTargetX.Comparer = null;
            textBoxColumnStyleTargetX.DataStyle.DisplayFormat.ReadOnly = false;
            textBoxColumnStyleTargetX.DataStyle.EditFormat.ReadOnly = false;
            textBoxColumnStyleTargetX.DataStyle.TextAlignment = global::SourceLibrary.Drawing.ContentAlignment.MiddleRight;
            textBoxColumnStyleTargetX.DataStyle.ToolTipText = null;
            textBoxColumnStyleTargetX.DisplayEnableMapping = "Visible";
            textBoxColumnStyleTargetX.HeaderStyle.ToolTipText = null;
            textBoxColumnStyleTargetX.MappingName = "TargetX";
            textBoxColumnStyleTargetX.Width = 70;

            textBoxColumnStyleTargetUnit.Caption = "Einheit";
            textBoxColumnStyleTargetUnit.Comparer = null;
            textBoxColumnStyleTargetUnit.DataStyle.DisplayFormat.ReadOnly = false;
            textBoxColumnStyleTargetUnit.DataStyle.EditFormat.ReadOnly = false;
            textBoxColumnStyleTargetUnit.DataStyle.ToolTipText = null;
            textBoxColumnStyleTargetUnit.DisplayEnableMapping = "Visible";
            textBoxColumnStyleTargetUnit.Editable = false;
            textBoxColumnStyleTargetUnit.HeaderStyle.ToolTipText = null;
            textBoxColumnStyleTargetUnit.MappingName = "TargetX";
            textBoxColumnStyleTargetUnit.Width = 35;

            textBoxColumnStyleTargetY.Caption = "TargetY";
            textBoxColumnStyleTargetY.Comparer = null;
            textBoxColumnStyleTargetY.DataStyle.DisplayFormat.ReadOnly = false;
            textBoxColumnStyleTargetY.DataStyle.EditFormat.ReadOnly = false;
            textBoxColumnStyleTargetY.DataStyle.TextAlignment = global::SourceLibrary.Drawing.ContentAlignment.MiddleRight;
            textBoxColumnStyleTargetY.DataStyle.ToolTipText = null;
            textBoxColumnStyleTargetY.DisplayEnableMapping = "Visible";
            textBoxColumnStyleTargetY.HeaderStyle.ToolTipText = null;
            textBoxColumnStyleTargetY.MappingName = "TargetY";
            textBoxColumnStyleTargetY.Width = 70;

            textBoxColumnStyleTargetYUnit.Caption = "Einheit";
            textBoxColumnStyleTargetYUnit.Comparer = null;
            textBoxColumnStyleTargetYUnit.DataStyle.DisplayFormat.ReadOnly = false;
            textBoxColumnStyleTargetYUnit.DataStyle.EditFormat.ReadOnly = false;
            textBoxColumnStyleTargetYUnit.DataStyle.ToolTipText = null;
            textBoxColumnStyleTargetYUnit.DisplayEnableMapping = "Visible";
            textBoxColumnStyleTargetYUnit.Editable = false;
            textBoxColumnStyleTargetYUnit.HeaderStyle.ToolTipText = null;
            textBoxColumnStyleTargetYUnit.MappingName = "TargetY";
            textBoxColumnStyleTargetYUnit.Width = 35;

            textBoxColumnStyleVelocity.Caption = "Geschw\\.\\n\\[mm/s]";
            textBoxColumnStyleVelocity.Comparer = null;
            textBoxColumnStyleVelocity.DataStyle.DisplayFormat.ReadOnly = false;
            textBoxColumnStyleVelocity.DataStyle.EditFormat.ReadOnly = false;
            textBoxColumnStyleVelocity.DataStyle.TextAlignment = global::SourceLibrary.Drawing.ContentAlignment.MiddleRight;
            textBoxColumnStyleVelocity.DataStyle.ToolTipText = null;
            textBoxColumnStyleVelocity.DisplayEnableMapping = "Visible";
            textBoxColumnStyleVelocity.HeaderStyle.ToolTipText = null;
            textBoxColumnStyleVelocity.MappingName = "Velocity";
            textBoxColumnStyleVelocity.Width = 60;

            textBoxColumnStyleVelocityUnit.Caption = "Einheit";
            textBoxColumnStyleVelocityUnit.Comparer = null;
            textBoxColumnStyleVelocityUnit.DataStyle.DisplayFormat.ReadOnly = false;
            textBoxColumnStyleVelocityUnit.DataStyle.EditFormat.ReadOnly = false;
            textBoxColumnStyleVelocityUnit.DataStyle.TextAlignment = global::SourceLibrary.Drawing.ContentAlignment.MiddleRight;
            textBoxColumnStyleVelocityUnit.DataStyle.ToolTipText = null;
            textBoxColumnStyleVelocityUnit.DisplayEnableMapping = "Visible";
            textBoxColumnStyleVelocityUnit.Editable = false;
            textBoxColumnStyleVelocityUnit.HeaderStyle.ToolTipText = null;
            textBoxColumnStyleVelocityUnit.MappingName = "Velocity";
            textBoxColumnStyleVelocityUnit.Width = 35;

            textBoxColumnStyleAcceleration.Caption = "Beschl\\.\\n\\[m/s²]";
            textBoxColumnStyleAcceleration.Comparer = null;
            textBoxColumnStyleAcceleration.DataStyle.DisplayFormat.ReadOnly = false;
            textBoxColumnStyleAcceleration.DataStyle.EditFormat.ReadOnly = false;
            textBoxColumnStyleAcceleration.DataStyle.TextAlignment = global::SourceLibrary.Drawing.ContentAlignment.MiddleRight;
            textBoxColumnStyleAcceleration.DataStyle.ToolTipText = null;
            textBoxColumnStyleAcceleration.DisplayEnableMapping = "Visible";
            textBoxColumnStyleAcceleration.HeaderStyle.ToolTipText = null;
            textBoxColumnStyleAcceleration.MappingName = "Acceleration";
            textBoxColumnStyleAcceleration.Width = 60;

            textBoxColumnStyleAccelerationUnit.Caption = "Einheit";
            textBoxColumnStyleAccelerationUnit.Comparer = null;
            textBoxColumnStyleAccelerationUnit.DataStyle.DisplayFormat.ReadOnly = false;
            textBoxColumnStyleAccelerationUnit.DataStyle.EditFormat.ReadOnly = false;
            textBoxColumnStyleAccelerationUnit.DataStyle.ToolTipText = null;
            textBoxColumnStyleAccelerationUnit.DisplayEnableMapping = "Visible";
            textBoxColumnStyleAccelerationUnit.Editable = false;
            textBoxColumnStyleAccelerationUnit.HeaderStyle.ToolTipText = null;
            textBoxColumnStyleAccelerationUnit.MappingName = "Acceleration";
            textBoxColumnStyleAccelerationUnit.Width = 35;

            textBoxColumnStyleJerk.Caption = "Ruck\\n\\[m/s³]";
            textBoxColumnStyleJerk.Comparer = null;
            textBoxColumnStyleJerk.DataStyle.DisplayFormat.ReadOnly = false;
            textBoxColumnStyleJerk.DataStyle.EditFormat.ReadOnly = false;
            textBoxColumnStyleJerk.DataStyle.TextAlignment = global::SourceLibrary.Drawing.ContentAlignment.MiddleRight;
            textBoxColumnStyleJerk.DataStyle.ToolTipText = null;
            textBoxColumnStyleJerk.DisplayEnableMapping = "Visible";
            textBoxColumnStyleJerk.HeaderStyle.ToolTipText = null;
            textBoxColumnStyleJerk.MappingName = "Jerk";
            textBoxColumnStyleJerk.Width = 60;

            textBoxColumnStyleJerkUnit.Caption = "Einheit";
            textBoxColumnStyleJerkUnit.Comparer = null;
            textBoxColumnStyleJerkUnit.DataStyle.DisplayFormat.ReadOnly = false;
            textBoxColumnStyleJerkUnit.DataStyle.EditFormat.ReadOnly = false;
            textBoxColumnStyleJerkUnit.DataStyle.ToolTipText = null;
            textBoxColumnStyleJerkUnit.DisplayEnableMapping = "Visible";
            textBoxColumnStyleJerkUnit.Editable = false;
            textBoxColumnStyleJerkUnit.HeaderStyle.ToolTipText = null;
            textBoxColumnStyleJerkUnit.MappingName = "Jerk";
            textBoxColumnStyleJerkUnit.Width = 35;

            textBoxColumnStyleComment.Caption = "Kommentar";
            textBoxColumnStyleComment.Comparer = null;
            textBoxColumnStyleComment.DataStyle.DisplayFormat.ReadOnly = false;
            textBoxColumnStyleComment.DataStyle.EditFormat.ReadOnly = false;
            textBoxColumnStyleComment.DataStyle.ToolTipText = null;
            textBoxColumnStyleComment.DisplayEnableMapping = "Visible";
            textBoxColumnStyleComment.HeaderStyle.ToolTipText = null;
            textBoxColumnStyleComment.MappingName = "Comment";
            textBoxColumnStyleComment.Width = 120;

            // 
            // newConfigurationInfoPanel1
            // 
            newConfigurationInfoPanel1.BackColor = SystemColors.Control;
            newConfigurationInfoPanel1.Command = null;
            newConfigurationInfoPanel1.Dock = DockStyle.Top;
            newConfigurationInfoPanel1.LinkedVar = null;
            newConfigurationInfoPanel1.Location = new Point(0, 0);
            newConfigurationInfoPanel1.Margin = new Padding(10);
            newConfigurationInfoPanel1.Name = "newConfigurationInfoPanel1";
            newConfigurationInfoPanel1.Size = new Size(1561, 52);
            newConfigurationInfoPanel1.TabIndex = 1;

            // 
            // BasicDataPage
            // 
            Controls.Add(newConfigurationInfoPanel1);
            Controls.Add(recordTable);
            HelpInfo.Bookmark = "";
            HelpInfo.HelpFile = null;
            Name = "BasicDataPage";
            Size = new Size(1561, 999);
            recordTable.EndInit();
            ResumeLayout(false);
        }
    }
}
