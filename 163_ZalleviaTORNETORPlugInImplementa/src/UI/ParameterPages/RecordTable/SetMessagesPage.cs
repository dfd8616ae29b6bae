/*
 * Shows the record table's set-message limits in one grid and keeps that grid in step with the
 * device parameters. Each record row has four comparator groups: position, velocity, time and
 * force. Each group's columns are added to or removed from the grid when the matching
 * UsedFunctions flag changes. InitSP and CleanupSP hold the subscriptions that last for the page's
 * lifetime, such as column visibility, list re-initialisation and current-record colouring.
 * OnSelection and OnDeselection hold the subscriptions that last only while the page is shown, and
 * these drive the positioning button through UpdateButtonEnable. Whenever the set of columns or
 * the binding changes, SetupGridModels has to run again so the value and unit cells are rendered
 * through the unit table.
 */
using Zallevia.Common.Translation;
using Zallevia.EditorSDK.Forms;
using SDataGrid = Zallevia.EditorSDK.Forms.Grid.SDataGrid;
namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.ParameterPages.RecordTable
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.DataGrid;
    using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls;
	
	
                /// <summary>
                ///  This class displays the Subpage "Zielprofile -> Satztabelle -> Überwachungen".
                /// </summary>
            public class SetMessagesPage : CmmoBase.UI.ParameterPages.CmmoBaseMainPage
            {

                /// <summary>
                /// Helper class for the record table config
                /// </summary>
                private Util.RecordTableHelper _recordTableConfig;

                /// <summary>
                /// True until the first InitSP inserts the grouped column headers. InitSP builds a
                /// new helper on every call, but the headers are inserted only while this flag is
                /// still true.
                /// </summary>
                bool _firstInit;
                /// <summary>
                /// These four flags mirror which comparator column groups are currently in
                /// recordTable.ColumnStyles. The Update*Comparator methods compare the device value
                /// against them and only touch the columns when they differ, so a flag must never
                /// get out of step with the grid.
                /// </summary>
                bool _positionComparatorVisible;
                bool _velocityComparatorVisible;
                bool _timeComparatorVisible;
                bool _forceComparatorVisible;

                /// <summary>
                /// Blocks the four comparator handlers during cleanup. InitSP sets it to false and
                /// CleanupSP sets it to true before anything is torn down.
                /// </summary>
                bool _columnUpdateSuspended;

                #region Construction & Disposal

                /// <summary>
                /// Builds the designer layout, which contains all four comparator groups, then sets
                /// up the unit types and the initial visibility state to match that layout.
                /// </summary>
                public SetMessagesPage()
                {
                    InitializeComponent();

                    // Only the value columns get a UnitType. The matching unit columns use the
                    // same MappingName and get their unit text through the VisualModelUnitEnabled
                    // models in SetupGridModels. Window-time columns and both time-comparator
                    // limits use "Time" rather than the group's own unit.
                    this.textBoxColumnStylePositionMinimum.DataStyle.UnitType = "Position";
                    this.textBoxColumnStylePositionMaximum.DataStyle.UnitType = "Position";
                    this.textBoxColumnStylePositionWindowTime.DataStyle.UnitType = "Time";

                    this.textBoxColumnStyleVelocityMinimum.DataStyle.UnitType = "Velocity";
                    this.textBoxColumnStyleVelocityMaximum.DataStyle.UnitType = "Velocity";
                    this.textBoxColumnStyleVelocityWindowTime.DataStyle.UnitType = "Time";

                    this.textBoxColumnStyleTimeMinimum.DataStyle.UnitType = "Time";
                    this.textBoxColumnStyleTimeMaximum.DataStyle.UnitType = "Time";

                    this.textBoxColumnStyleForceMinimum.DataStyle.UnitType = "Force";
                    this.textBoxColumnStyleForceMaximum.DataStyle.UnitType = "Force";
                    this.textBoxColumnStyleForceWindowTime.DataStyle.UnitType = "Time";

                    // The visibility flags start as true because InitializeComponent adds every
                    // comparator column. The first Update*Comparator calls in OnSelection then
                    // remove any group whose UsedFunctions value is false.
                    this._firstInit = true;
                    this._positionComparatorVisible = true;
                    this._velocityComparatorVisible = true;
                    this._timeComparatorVisible = true;
                    this._forceComparatorVisible = true;

                    // This parameterpage doesn't support scrolling -> display complete page
                    this.recordTable.AutoScroll = false;
                }
                #endregion
                #region SubPage Overrides

                /// <summary>
                /// Runs each time the page is shown. It syncs the helper, subscribes to the motion,
                /// selection, homing, enable, record-list and language events, and brings the
                /// comparator columns up to date. It then sets the button state, rebuilds the cell
                /// models, resizes the grid, and finally turns on the page's status updates.
                /// </summary>
                public override void OnSelection()
                {
                    base.OnSelection();

                    // Relies on InitSP having already created the helper, because it is used here
                    // without a null check.
                    this._recordTableConfig.Synchronize();

                    // Connect to the data variables that are used for the icons next to the setValue commands
                    this.Params.CmmoBase.Plugin.Status.Motion.Moving.ValueChanged += new EventHandler(this.Moving_ValueChanged);
                    this.Params.CmmoBase.Plugin.Status.Motion.Mode.ValueChanged += new EventHandler(this.Mode_ValueChanged);
                    this.Params.CmmoBase.Runtime.RecordTable.Selection.Row.ValueChanged += new EventHandler(this.Row_ValueChanged);
                    this.Params.CmmoBase.Device.Status.HomingValid.ValueChanged += new EventHandler(this.HomingValid_ValueChanged);
                    this.Params.Drives.Device.Status.TORNETORControlAndEnableOperation.ValueChanged += new EventHandler(this.TORNETORControlAndEnableOperation_ValueChanged);
                    this.Params.CmmoBase.Data.Controller.RecordTable.List.GetVar().ValidChanged += new EventHandler(this.RecordTable_ValidChanged);
                    this.Params.CmmoBase.Data.Controller.RecordTable.List.GetVar().ValueChanged += new EventHandler(this.RecordTable_ValueChanged);
                    this.Translations.LanguageChanged += new EventHandler(this.TransTable_LanguageChanged);

                    // Each call does nothing when its flag already matches the device value.
                    // Otherwise it rebuilds the columns and calls SetupGridModels itself.
                    this.UpdatePositionComparator();
                    this.UpdateVelocityComparator();
                    this.UpdateTimeComparator();
                    this.UpdateForceComparator();

                    //Call here to initialise the controls status
                    this.UpdateButtonEnable();

                    //Call SetupGridModels() before calling ResizeGrid() so the model has been setup by the time ResizeGrid() starts.
                    this.SetupGridModels();
                    this.ResizeGrid();

                    // Page visible => enable status updates
                    this.Params.CmmoBase.Runtime.RecordTable.SetMessagesSelected.Value = true;
                }

                /// <summary>
                /// Reverses OnSelection. It removes exactly the handlers added there and turns off
                /// the status updates before the base class deselects the page.
                /// </summary>
                public override void OnDeselection()
                {
                    // A freshly built EventHandler still removes the earlier subscription, because
                    // delegates with the same target and method compare equal. Each handler here
                    // must match one added in OnSelection, or a handler would stay attached after
                    // the page is hidden.
                    this.Params.CmmoBase.Plugin.Status.Motion.Moving.ValueChanged -= new EventHandler(this.Moving_ValueChanged);
                    this.Params.CmmoBase.Plugin.Status.Motion.Mode.ValueChanged -= new EventHandler(this.Mode_ValueChanged);
                    this.Params.CmmoBase.Runtime.RecordTable.Selection.Row.ValueChanged -= new EventHandler(this.Row_ValueChanged);
                    this.Params.CmmoBase.Device.Status.HomingValid.ValueChanged -= new EventHandler(this.HomingValid_ValueChanged);
                    this.Params.Drives.Device.Status.TORNETORControlAndEnableOperation.ValueChanged -= new EventHandler(this.TORNETORControlAndEnableOperation_ValueChanged);
                    this.Params.CmmoBase.Data.Controller.RecordTable.List.GetVar().ValidChanged -= new EventHandler(this.RecordTable_ValidChanged);
                    this.Params.CmmoBase.Data.Controller.RecordTable.List.GetVar().ValueChanged -= new EventHandler(this.RecordTable_ValueChanged);
                    this.Translations.LanguageChanged -= new EventHandler(this.TransTable_LanguageChanged);

                    // Page not visible -> disable status updates
                    this.Params.CmmoBase.Runtime.RecordTable.SetMessagesSelected.Value = false;

                    base.OnDeselection();
                }

                /// <summary>
                /// Checks the Valid flag of every set-message field in every record. A single
                /// invalid field makes the whole page invalid. An empty record list returns true.
                /// </summary>
                public override bool IsValid()
                {
                    // The loop has no early exit, so every record is visited even after valid has
                    // become false. The result is the same either way.
                    bool valid = true;

                    // Any record invalid -> return invalid
                    foreach (CMMOBaseVarsT.IRecordT record in this.Params.CmmoBase.Data.Controller.RecordTable.List)
                    {
                        // == Position ==
                        if (!(record.SetMessages.Position.Minimum.Valid
                              && record.SetMessages.Position.Maximum.Valid
                              && record.SetMessages.Position.WindowTime.Valid))
                        {
                            valid = false;
                        }

                        // == Velocity ==
                        if (!(record.SetMessages.Velocity.Minimum.Valid
                              && record.SetMessages.Velocity.Maximum.Valid
                              && record.SetMessages.Velocity.WindowTime.Valid))
                        {
                            valid = false;
                        }

                        // == Time ==
                        if (!(record.SetMessages.Time.Minimum.Valid
                              && record.SetMessages.Time.Maximum.Valid))
                        {
                            // The time comparator has no window time, so only its minimum and
                            // maximum are checked. This matches the four-column time group in the
                            // grid.
                            valid = false;
                        }

                        // == Force ==
                        if (!(record.SetMessages.Force.Minimum.Valid
                              && record.SetMessages.Force.Maximum.Valid
                              && record.SetMessages.Force.WindowTime.Valid))
                        {
                            valid = false;
                        }
                    }

                    return valid;
                }

                /// <summary>
                /// Binds the grid to the record list by the variable's full name rather than by an
                /// object reference.
                /// </summary>
                protected override void SetupDataBinding()
                {
                    this.recordTable.DataSource =
                        this.Params.CmmoBase.Data.Controller.RecordTable.List.GetVar().FullName;

                    // New binding means new cells, so the unit-aware visual models must be applied
                    // again.
                    this.SetupGridModels();
                }

                /// <summary>
                /// Gives each fixed and comparator value column its caption as a translation ID.
                /// Minimum, maximum and window-time captions share the same IDs across all groups.
                /// Unit columns and the grouped headers are not set here; the grouped headers come
                /// from InsertMultiColumnHeader.
                /// </summary>
                protected override void SetupTranslations()
                {
                    this.recordTable.RowHeaderColumn.Caption = Translations.ParameterPageRecordTableHeaderNumber.ID;

                    this.comboBoxColumnStyleType.Caption = Translations.ParameterPageRecordTableType.ID;
                    this.textBoxColumnStyleTarget.Caption = Translations.ParameterPageRecordTableTarget.ID;
                    this.textBoxColumnStyleComment.Caption = Translations.ParameterPageRecordTableComment.ID;

                    this.textBoxColumnStylePositionMinimum.Caption = Translations.ParameterPageRecordTableSetMessagesMinimum.ID;
                    this.textBoxColumnStylePositionMaximum.Caption = Translations.ParameterPageRecordTableSetMessagesMaximum.ID;
                    this.textBoxColumnStylePositionWindowTime.Caption = Translations.ParameterPageRecordTableSetMessagesWindowTime.ID;

                    this.textBoxColumnStyleVelocityMinimum.Caption = Translations.ParameterPageRecordTableSetMessagesMinimum.ID;
                    this.textBoxColumnStyleVelocityMaximum.Caption = Translations.ParameterPageRecordTableSetMessagesMaximum.ID;
                    this.textBoxColumnStyleVelocityWindowTime.Caption = Translations.ParameterPageRecordTableSetMessagesWindowTime.ID;

                    this.textBoxColumnStyleTimeMinimum.Caption = Translations.ParameterPageRecordTableSetMessagesMinimum.ID;
                    this.textBoxColumnStyleTimeMaximum.Caption = Translations.ParameterPageRecordTableSetMessagesMaximum.ID;

                    this.textBoxColumnStyleForceMinimum.Caption = Translations.ParameterPageRecordTableSetMessagesMinimum.ID;
                    this.textBoxColumnStyleForceMaximum.Caption = Translations.ParameterPageRecordTableSetMessagesMaximum.ID;
                    this.textBoxColumnStyleForceWindowTime.Caption = Translations.ParameterPageRecordTableSetMessagesWindowTime.ID;
                }

                /// <summary>
                /// Connects the page and the grid to their help file and bookmark.
                /// </summary>
                protected override void SetupHelp()
                {
                    this.HelpInfo.HelpFile = "SetMessages";

                    this.recordTable.HelpInfo.Bookmark = "RecordTable";
                }

                /// <summary>
                /// Initializes the sub page after it is completely created.
                /// </summary>
                protected override void InitSP()
                {
                    // Runs once the page is fully created, and pairs with CleanupSP. It creates
                    // the table helper, inserts the grouped headers the first time, and enables
                    // comparator column updates. It subscribes to the events that matter for the
                    // page's lifetime, then sizes the grid.
                    base.InitSP();

                    // A new helper is built on every call, while the headers below are inserted
                    // only on the first call.
                    this._recordTableConfig =
                        new Util.RecordTableHelper(
                            this.ServiceProvider,
                            this.recordTable);

                    // Multi column header need to be created only once
                    if (this._firstInit)
                    {
                        // The first argument is the grid column where a header starts, which is
                        // the ColumnStyles index plus one. For example, Target is at style index
                        // 1, so its header starts at column 2. Position starts at style index 3,
                        // giving column 4 with a span of 6. Velocity follows at 10 with 6, time at
                        // 16 with 4 and force at 20 with 6. These fixed positions assume all four
                        // groups are present, as they are right after InitializeComponent.
                        this._recordTableConfig.InsertMultiColumnHeader(2, 2, Translations.ParameterPageRecordTableTarget.ID, false);
                        this._recordTableConfig.InsertMultiColumnHeader(4, 6, Translations.ParameterPageRecordTableSetMessagesPositionComparator.ID, true, 2);
                        this._recordTableConfig.InsertMultiColumnHeader(10, 6, Translations.ParameterPageRecordTableSetMessagesVelocityComparator.ID, true, 2);
                        this._recordTableConfig.InsertMultiColumnHeader(16, 4, Translations.ParameterPageRecordTableSetMessagesTimeComparator.ID, true, 2);
                        this._recordTableConfig.InsertMultiColumnHeader(20, 6, Translations.ParameterPageRecordTableSetMessagesForceComparator.ID, true, 2);

                        this._firstInit = false;
                    }

                    // Lets the comparator handlers rebuild columns again. CleanupSP turned this
                    // off.
                    this._columnUpdateSuspended = false;

                    // Whenever a UsedFunctions flag changes, its column group is added or removed,
                    // even while the page is not selected.
                    this.Params.CmmoBase.Data.ApplicationData.UsedFunctions.PositionComparator.ValueChanged += new EventHandler(this.PositionComparator_ValueChanged);
                    this.Params.CmmoBase.Data.ApplicationData.UsedFunctions.VelocityComparator.ValueChanged += new EventHandler(this.VelocityComparator_ValueChanged);
                    this.Params.CmmoBase.Data.ApplicationData.UsedFunctions.TimeComparator.ValueChanged += new EventHandler(this.TimeComparator_ValueChanged);
                    this.Params.CmmoBase.Data.ApplicationData.UsedFunctions.ForceComparator.ValueChanged += new EventHandler(this.ForceComparator_ValueChanged);

                    // A control profile change only needs the cell models rebuilt. The columns
                    // stay the same.
                    this.Params.CmmoBase.Data.ApplicationData.ControlProfile.ValueChanged += new EventHandler(this.ControlInterface_Changed);

                    // While the record list re-initialises, the grid is unbound at InitStarted and
                    // bound again at InitFinished.
                    this.Params.CmmoBase.Data.Controller.RecordTable.List.GetVar().InitFinished += new EventHandler(this.SetMessagesPage_InitFinished);
                    this.Params.CmmoBase.Data.Controller.RecordTable.List.GetVar().InitStarted += new EventHandler(this.SetMessagesPage_InitStarted);

                    // A change of record number or online state triggers the current-record
                    // colouring again.
                    this.Params.CmmoBase.Device.Data.RecordNumber.ValueChanged += new EventHandler(this.RecordNumber_ValueChanged);
                    this.Params.Drives.Device.Status.Online.ValueChanged += new EventHandler(this.Online_ValueChanged);

                    this.Params.CmmoBase.Runtime.TestMode.TestModeStarted.ValueChanged += new EventHandler(this.TestModeStarted_ValueChanged);

                    // The grid is sized here as well as in OnSelection, so it has the right height
                    // before the page is first shown.
                    this.ResizeGrid();
                }

                /// <summary>
                /// Prepares the subpage for destruction.
                /// </summary>
                protected override void CleanupSP()
                {
                    // Set first, so a comparator change raised during the steps below does not try
                    // to rebuild columns through the helper that is about to be disposed.
                    this._columnUpdateSuspended = true;

                    // The field keeps the disposed instance. RecordNumber_ValueChanged and
                    // Online_ValueChanged are unsubscribed a few lines below.
                    this._recordTableConfig.Dispose();

                    this.Params.CmmoBase.Data.ApplicationData.UsedFunctions.PositionComparator.ValueChanged -= new EventHandler(this.PositionComparator_ValueChanged);
                    this.Params.CmmoBase.Data.ApplicationData.UsedFunctions.VelocityComparator.ValueChanged -= new EventHandler(this.VelocityComparator_ValueChanged);
                    this.Params.CmmoBase.Data.ApplicationData.UsedFunctions.TimeComparator.ValueChanged -= new EventHandler(this.TimeComparator_ValueChanged);
                    this.Params.CmmoBase.Data.ApplicationData.UsedFunctions.ForceComparator.ValueChanged -= new EventHandler(this.ForceComparator_ValueChanged);

                    this.Params.CmmoBase.Data.ApplicationData.ControlProfile.ValueChanged -= new EventHandler(this.ControlInterface_Changed);

                    this.Params.CmmoBase.Data.Controller.RecordTable.List.GetVar().InitFinished -= new EventHandler(this.SetMessagesPage_InitFinished);
                    this.Params.CmmoBase.Data.Controller.RecordTable.List.GetVar().InitStarted -= new EventHandler(this.SetMessagesPage_InitStarted);

                    this.Params.CmmoBase.Device.Data.RecordNumber.ValueChanged -= new EventHandler(this.RecordNumber_ValueChanged);
                    this.Params.Drives.Device.Status.Online.ValueChanged -= new EventHandler(this.Online_ValueChanged);

                    this.Params.CmmoBase.Runtime.TestMode.TestModeStarted.ValueChanged -= new EventHandler(this.TestModeStarted_ValueChanged);
                    base.CleanupSP();
                }

                /// <summary>
                /// Detaches the grid from the record list while the list is being re-initialised,
                /// and shrinks the grid to its remaining rows.
                /// </summary>
                private void SetMessagesPage_InitStarted(object sender, EventArgs e)
                {
                    this.recordTable.DataSource = null;

                    this.ResizeGrid();
                }

                /// <summary>
                /// Rebinds the grid and rebuilds the cell models through SetupDataBinding, then
                /// fits the grid height to the new row count.
                /// </summary>
                private void SetMessagesPage_InitFinished(object sender, EventArgs e)
                {
                    this.SetupDataBinding();

                    this.ResizeGrid();
                }

                /// <summary>
                /// All four comparator handlers follow the same pattern. They do nothing while
                /// _columnUpdateSuspended is set, and otherwise add or remove their own column
                /// group.
                /// </summary>
                private void PositionComparator_ValueChanged(object sender, EventArgs e)
                {
                    if (!this._columnUpdateSuspended)
                    {
                        this.UpdatePositionComparator();
                    }
                }

                private void VelocityComparator_ValueChanged(object sender, EventArgs e)
                {
                    if (!this._columnUpdateSuspended)
                    {
                        this.UpdateVelocityComparator();
                    }
                }

                private void TimeComparator_ValueChanged(object sender, EventArgs e)
                {
                    if (!this._columnUpdateSuspended)
                    {
                        this.UpdateTimeComparator();
                    }
                }

                private void ForceComparator_ValueChanged(object sender, EventArgs e)
                {
                    if (!this._columnUpdateSuspended)
                    {
                        this.UpdateForceComparator();
                    }
                }

                /// <summary>
                /// Marks the current record when the record number changes
                /// </summary>
                private void RecordNumber_ValueChanged(object sender, EventArgs e)
                {
                    // The helper is null until InitSP runs, so an early event is ignored rather
                    // than dereferenced.
                    if (null != this._recordTableConfig)
                    {
                        this._recordTableConfig.ColorCurrentRecord();
                    }
                }

                /// <summary>
                /// Marks the current record when the online state changes
                /// </summary>
                private void Online_ValueChanged(object sender, EventArgs e)
                {
                    if (null != this._recordTableConfig)
                    {
                        this._recordTableConfig.ColorCurrentRecord();
                    }
                }

                /// <summary>
                /// Starting or stopping test mode changes whether the positioning button may be
                /// enabled.
                /// </summary>
                private void TestModeStarted_ValueChanged(object sender, EventArgs e)
                {
                    this.UpdateButtonEnable();
                }

                /// <summary>
                /// Rebuilds the cell models so the unit text is redrawn after the language changes.
                /// </summary>
                private void TransTable_LanguageChanged(object sender, EventArgs e)
                {
                    this.SetupGridModels();
                }

                /// <summary>
                /// Adapt size of grid-control
                /// </summary>
                private void ResizeGrid()
                {
                    // The grid is created in InitializeComponent. This guard covers calls made
                    // before or after it exists.
                    if (null == this.recordTable)
                    {
                        return;
                    }

                    // Minimize size to current clientsize 
                    int width = this.ClientSize.Width - this.recordTable.Location.X - 5;
                    // Fills the page minus the grid's offset and a 5-pixel margin. With the
                    // designer size of 1500 x 744 and the location (40, 63), this gives a width of
                    // 1455 and a height of 676.
                    int height = this.ClientSize.Height - this.recordTable.Location.Y - 5;

                    // Minimize size 
                    if (width < 100)
                    {
                        width = 100;
                    }

                    // Clamped to at least 100 pixels. The height can still fall below 100 further
                    // down, because the row-based cap is applied afterwards.
                    if (height < 100)
                    {
                        height = 100;
                    }

                    // Maximize height to rows (needed height)
                    bool horScrollVisible =
                        null != this.recordTable.HScrollBar
                        && this.recordTable.HScrollBar.Visible;

                    // Starts at 2 pixels for the border, then adds every row height, including the
                    // header row. The horizontal scrollbar's height is added when the bar is
                    // visible.
                    int rowsHeight = 2; // grid border
                    foreach (SourceGrid2.RowInfo rowInfo in this.recordTable.Rows)
                    {
                        rowsHeight += rowInfo.Height;
                    }

                    if (horScrollVisible)
                    {
                        rowsHeight += this.recordTable.HScrollBar.Height;
                    }

                    // The grid is never taller than its content. For example, if the rows add up
                    // to 300 pixels with no scrollbar, rowsHeight is 302 and replaces the height
                    // of 676.
                    if (height > rowsHeight)
                    {
                        height = rowsHeight;
                    }

                    // After the size is set, the columns are rescaled to the new width.
                    this.recordTable.Size = new Size(width, height);

                    // Force columns to autoscale 
                    this.recordTable.ColumnsAutoScale();
                }

                /// <summary>
                /// Is called when a other control profile was chosen
                /// </summary>
                private void ControlInterface_Changed(object sender, EventArgs e)
                {
                    // Rebuilds the cell models for the selected control profile. The column layout
                    // is not touched.
                    this.SetupGridModels();
                }

                /// <summary>
                /// For each visible comparator group, this builds one VisualModelUnitEnabled per
                /// column. Value columns use DisplayOption.Value and unit columns use
                /// DisplayOption.Unit. The same model instance is shared by every data row of its
                /// column. Groups whose flag is false are skipped because their columns are not in
                /// the grid. It ends by letting the helper set up its own models and mark the
                /// current record.
                /// </summary>
                private void SetupGridModels()
                {
                    #region == Position Comparator ==
                    if (this._positionComparatorVisible)
                    {
                        // Each model is built from the visual model that row 1 currently has. A
                        // value column and its unit column use the same unit table entry, so the
                        // number and the unit text describe the same quantity.
                        VisualModelUnitEnabled modelPositionMinimumValue =
                            new VisualModelUnitEnabled(
                                this.textBoxColumnStylePositionMinimum.GetCell(1).VisualModel,
                                this.ServiceProvider.UnitTable["Position"],
                                VisualModelUnitEnabled.DisplayOption.Value);

                        VisualModelUnitEnabled modelPositionMinimumUnit =
                            new VisualModelUnitEnabled(
                                this.textBoxColumnStylePositionMinimumUnit.GetCell(1).VisualModel,
                                this.ServiceProvider.UnitTable["Position"],
                                VisualModelUnitEnabled.DisplayOption.Unit);

                        VisualModelUnitEnabled modelPositionMaximumValue =
                            new VisualModelUnitEnabled(
                                this.textBoxColumnStylePositionMaximum.GetCell(1).VisualModel,
                                this.ServiceProvider.UnitTable["Position"],
                                VisualModelUnitEnabled.DisplayOption.Value);

                        VisualModelUnitEnabled modelPositionMaximumUnit =
                            new VisualModelUnitEnabled(
                                this.textBoxColumnStylePositionMaximumUnit.GetCell(1).VisualModel,
                                this.ServiceProvider.UnitTable["Position"],
                                VisualModelUnitEnabled.DisplayOption.Unit);

                        VisualModelUnitEnabled modelPositionWindowTimeValue =
                            new VisualModelUnitEnabled(
                                this.textBoxColumnStylePositionWindowTime.GetCell(1).VisualModel,
                                this.ServiceProvider.UnitTable["Time"],
                                VisualModelUnitEnabled.DisplayOption.Value);

                        VisualModelUnitEnabled modelPositionWindowTimeUnit =
                            new VisualModelUnitEnabled(
                                this.textBoxColumnStylePositionWindowTimeUnit.GetCell(1).VisualModel,
                                this.ServiceProvider.UnitTable["Time"],
                                VisualModelUnitEnabled.DisplayOption.Unit);

                        // Row 0 is skipped and rows 1 to RowsCount - 1 are assigned, matching the
                        // row 1 used as the template above.
                        for (int i = 1; i < this.recordTable.RowsCount; i++)
                        {
                            this.textBoxColumnStylePositionMinimum.GetCell(i).VisualModel = modelPositionMinimumValue;
                            this.textBoxColumnStylePositionMinimumUnit.GetCell(i).VisualModel = modelPositionMinimumUnit;
                            this.textBoxColumnStylePositionMaximum.GetCell(i).VisualModel = modelPositionMaximumValue;
                            this.textBoxColumnStylePositionMaximumUnit.GetCell(i).VisualModel = modelPositionMaximumUnit;

                            this.textBoxColumnStylePositionWindowTime.GetCell(i).VisualModel = modelPositionWindowTimeValue;
                            this.textBoxColumnStylePositionWindowTimeUnit.GetCell(i).VisualModel = modelPositionWindowTimeUnit;

                            // Unit cells are also made unselectable on top of being non-editable,
                            // so they cannot take the selection. The same is done for every unit
                            // column in the groups below.
                            this.textBoxColumnStylePositionMinimumUnit.GetCell(i).Behaviors.Add(SourceGrid2.BehaviorModels.Unselectable.Default); //text is not selectable
                            this.textBoxColumnStylePositionMaximumUnit.GetCell(i).Behaviors.Add(SourceGrid2.BehaviorModels.Unselectable.Default); //text is not selectable
                            this.textBoxColumnStylePositionWindowTimeUnit.GetCell(i).Behaviors.Add(SourceGrid2.BehaviorModels.Unselectable.Default); //text is not selectable
                        }
                    }
                    #endregion

                    #region == Velocity Comparator ==

                    if (this._velocityComparatorVisible)
                    {
                        VisualModelUnitEnabled modelVelocityMinimumValue =
                            new VisualModelUnitEnabled(
                                this.textBoxColumnStyleVelocityMinimum.GetCell(1).VisualModel,
                                this.ServiceProvider.UnitTable["Velocity"],
                                VisualModelUnitEnabled.DisplayOption.Value);

                        VisualModelUnitEnabled modelVelocityMinimumUnit =
                            new VisualModelUnitEnabled(
                                this.textBoxColumnStyleVelocityMinimumUnit.GetCell(1).VisualModel,
                                this.ServiceProvider.UnitTable["Velocity"],
                                VisualModelUnitEnabled.DisplayOption.Unit);

                        VisualModelUnitEnabled modelVelocityMaximumValue =
                            new VisualModelUnitEnabled(
                                this.textBoxColumnStyleVelocityMaximum.GetCell(1).VisualModel,
                                this.ServiceProvider.UnitTable["Velocity"],
                                VisualModelUnitEnabled.DisplayOption.Value);

                        VisualModelUnitEnabled modelVelocityMaximumUnit =
                            new VisualModelUnitEnabled(
                                this.textBoxColumnStyleVelocityMaximumUnit.GetCell(1).VisualModel,
                                this.ServiceProvider.UnitTable["Velocity"],
                                VisualModelUnitEnabled.DisplayOption.Unit);

                        VisualModelUnitEnabled modelVelocityWindowTimeValue =
                            new VisualModelUnitEnabled(
                                this.textBoxColumnStyleVelocityWindowTime.GetCell(1).VisualModel,
                                this.ServiceProvider.UnitTable["Time"],
                                VisualModelUnitEnabled.DisplayOption.Value);

                        VisualModelUnitEnabled modelVelocityWindowTimeUnit =
                            new VisualModelUnitEnabled(
                                this.textBoxColumnStyleVelocityWindowTimeUnit.GetCell(1).VisualModel,
                                this.ServiceProvider.UnitTable["Time"],
                                VisualModelUnitEnabled.DisplayOption.Unit);

                        for (int i = 1; i < this.recordTable.RowsCount; i++)
                        {
                            this.textBoxColumnStyleVelocityMinimum.GetCell(i).VisualModel = modelVelocityMinimumValue;
                            this.textBoxColumnStyleVelocityMinimumUnit.GetCell(i).VisualModel = modelVelocityMinimumUnit;
                            this.textBoxColumnStyleVelocityMaximum.GetCell(i).VisualModel = modelVelocityMaximumValue;
                            this.textBoxColumnStyleVelocityMaximumUnit.GetCell(i).VisualModel = modelVelocityMaximumUnit;

                            this.textBoxColumnStyleVelocityWindowTime.GetCell(i).VisualModel = modelVelocityWindowTimeValue;
                            this.textBoxColumnStyleVelocityWindowTimeUnit.GetCell(i).VisualModel = modelVelocityWindowTimeUnit;

                            this.textBoxColumnStyleVelocityMinimumUnit.GetCell(i).Behaviors.Add(SourceGrid2.BehaviorModels.Unselectable.Default); //text is not selectable
                            this.textBoxColumnStyleVelocityMaximumUnit.GetCell(i).Behaviors.Add(SourceGrid2.BehaviorModels.Unselectable.Default); //text is not selectable
                            this.textBoxColumnStyleVelocityWindowTimeUnit.GetCell(i).Behaviors.Add(SourceGrid2.BehaviorModels.Unselectable.Default); //text is not selectable
                        }
                    }
                    #endregion

                    #region == Time Comparator ==

                    // This group has only minimum and maximum, both in the Time unit. That gives
                    // four models instead of six.
                    if (this._timeComparatorVisible)
                    {
                        VisualModelUnitEnabled modelTimeMinimumValue =
                            new VisualModelUnitEnabled(
                                this.textBoxColumnStyleTimeMinimum.GetCell(1).VisualModel,
                                this.ServiceProvider.UnitTable["Time"],
                                VisualModelUnitEnabled.DisplayOption.Value);

                        VisualModelUnitEnabled modelTimeMinimumUnit =
                            new VisualModelUnitEnabled(
                                this.textBoxColumnStyleTimeMinimumUnit.GetCell(1).VisualModel,
                                this.ServiceProvider.UnitTable["Time"],
                                VisualModelUnitEnabled.DisplayOption.Unit);

                        VisualModelUnitEnabled modelTimeMaximumValue =
                            new VisualModelUnitEnabled(
                                this.textBoxColumnStyleTimeMaximum.GetCell(1).VisualModel,
                                this.ServiceProvider.UnitTable["Time"],
                                VisualModelUnitEnabled.DisplayOption.Value);

                        VisualModelUnitEnabled modelTimeMaximumUnit =
                            new VisualModelUnitEnabled(
                                this.textBoxColumnStyleTimeMaximumUnit.GetCell(1).VisualModel,
                                this.ServiceProvider.UnitTable["Time"],
                                VisualModelUnitEnabled.DisplayOption.Unit);

                        for (int i = 1; i < this.recordTable.RowsCount; i++)
                        {
                            this.textBoxColumnStyleTimeMinimum.GetCell(i).VisualModel = modelTimeMinimumValue;
                            this.textBoxColumnStyleTimeMinimumUnit.GetCell(i).VisualModel = modelTimeMinimumUnit;
                            this.textBoxColumnStyleTimeMaximum.GetCell(i).VisualModel = modelTimeMaximumValue;
                            this.textBoxColumnStyleTimeMaximumUnit.GetCell(i).VisualModel = modelTimeMaximumUnit;


                            this.textBoxColumnStyleTimeMinimumUnit.GetCell(i).Behaviors.Add(SourceGrid2.BehaviorModels.Unselectable.Default); //text is not selectable
                            this.textBoxColumnStyleTimeMaximumUnit.GetCell(i).Behaviors.Add(SourceGrid2.BehaviorModels.Unselectable.Default); //text is not selectable
                        }
                    }
                    #endregion

                    #region == Force Comparator ==

                    if (this._forceComparatorVisible)
                    {
                        VisualModelUnitEnabled modelForceMinimumValue =
                            new VisualModelUnitEnabled(
                                this.textBoxColumnStyleForceMinimum.GetCell(1).VisualModel,
                                this.ServiceProvider.UnitTable["Force"],
                                VisualModelUnitEnabled.DisplayOption.Value);

                        VisualModelUnitEnabled modelForceMinimumUnit =
                            new VisualModelUnitEnabled(
                                this.textBoxColumnStyleForceMinimumUnit.GetCell(1).VisualModel,
                                this.ServiceProvider.UnitTable["Force"],
                                VisualModelUnitEnabled.DisplayOption.Unit);

                        VisualModelUnitEnabled modelForceMaximumValue =
                            new VisualModelUnitEnabled(
                                this.textBoxColumnStyleForceMaximum.GetCell(1).VisualModel,
                                this.ServiceProvider.UnitTable["Force"],
                                VisualModelUnitEnabled.DisplayOption.Value);

                        VisualModelUnitEnabled modelForceMaximumUnit =
                            new VisualModelUnitEnabled(
                                this.textBoxColumnStyleForceMaximumUnit.GetCell(1).VisualModel,
                                this.ServiceProvider.UnitTable["Force"],
                                VisualModelUnitEnabled.DisplayOption.Unit);

                        VisualModelUnitEnabled modelForceWindowTimeValue =
                            new VisualModelUnitEnabled(
                                this.textBoxColumnStyleForceWindowTime.GetCell(1).VisualModel,
                                this.ServiceProvider.UnitTable["Time"],
                                VisualModelUnitEnabled.DisplayOption.Value);

                        VisualModelUnitEnabled modelForceWindowTimeUnit =
                            new VisualModelUnitEnabled(
                                this.textBoxColumnStyleForceWindowTimeUnit.GetCell(1).VisualModel,
                                this.ServiceProvider.UnitTable["Time"],
                                VisualModelUnitEnabled.DisplayOption.Unit);

                        for (int i = 1; i < this.recordTable.RowsCount; i++)
                        {
                            this.textBoxColumnStyleForceMinimum.GetCell(i).VisualModel = modelForceMinimumValue;
                            this.textBoxColumnStyleForceMinimumUnit.GetCell(i).VisualModel = modelForceMinimumUnit;
                            this.textBoxColumnStyleForceMaximum.GetCell(i).VisualModel = modelForceMaximumValue;
                            this.textBoxColumnStyleForceMaximumUnit.GetCell(i).VisualModel = modelForceMaximumUnit;

                            this.textBoxColumnStyleForceWindowTime.GetCell(i).VisualModel = modelForceWindowTimeValue;
                            this.textBoxColumnStyleForceWindowTimeUnit.GetCell(i).VisualModel = modelForceWindowTimeUnit;

                            this.textBoxColumnStyleForceMinimumUnit.GetCell(i).Behaviors.Add(SourceGrid2.BehaviorModels.Unselectable.Default); //text is not selectable
                            this.textBoxColumnStyleForceMaximumUnit.GetCell(i).Behaviors.Add(SourceGrid2.BehaviorModels.Unselectable.Default); //text is not selectable
                            this.textBoxColumnStyleForceWindowTimeUnit.GetCell(i).Behaviors.Add(SourceGrid2.BehaviorModels.Unselectable.Default); //text is not selectable
                        }
                    }

                    #endregion

                    // The helper does not exist before InitSP has run, so the models can be set
                    // before it exists. Colouring the current record afterwards applies the
                    // current-record colouring on top of the new models.
                    if (null != this._recordTableConfig)
                    {
                        this._recordTableConfig.SetupGridModels();
                        this._recordTableConfig.ColorCurrentRecord();
                    }
                }

                /// <summary>
                ///  When position comparator changed.
                /// </summary>
                private void UpdatePositionComparator()
                {
                    // Adds or removes the six position columns when the device flag differs from
                    // the current grid state. The grid is unbound while the columns change, then
                    // bound again, and the cell models are rebuilt.
                    bool newPositionComparator =
                        this.Params.CmmoBase.Data.ApplicationData.UsedFunctions.PositionComparator.Value;

                    // When nothing changed, the method returns without touching the grid, so it
                    // can be called freely from OnSelection and from the change handler.
                    if (newPositionComparator == this._positionComparatorVisible)
                    {
                        return;
                    }

                    this._positionComparatorVisible = newPositionComparator;

                    // The data source is cleared so the grid is not bound while columns are
                    // inserted or removed. It is set again only after the column list is final.
                    this.recordTable.BeginInit();
                    this.recordTable.DataSource = null;

                    if (this._positionComparatorVisible)
                    {
                        // Position always starts at style index 3, after Type, Target and
                        // TargetUnit. The styles are inserted in reverse at the same index, so
                        // each one pushes the previous ones to the right. The final order is
                        // Minimum, MinimumUnit, Maximum, MaximumUnit, WindowTime, WindowTimeUnit,
                        // at indexes 3 to 8.
                        int startIndex = 3;
                        this.recordTable.ColumnStyles.Insert(startIndex, this.textBoxColumnStylePositionWindowTimeUnit);
                        this.recordTable.ColumnStyles.Insert(startIndex, this.textBoxColumnStylePositionWindowTime);
                        this.recordTable.ColumnStyles.Insert(startIndex, this.textBoxColumnStylePositionMaximumUnit);
                        this.recordTable.ColumnStyles.Insert(startIndex, this.textBoxColumnStylePositionMaximum);
                        this.recordTable.ColumnStyles.Insert(startIndex, this.textBoxColumnStylePositionMinimumUnit);
                        this.recordTable.ColumnStyles.Insert(startIndex, this.textBoxColumnStylePositionMinimum);
                        // The header starts one column past the style index, at column 4, and
                        // spans the six new columns.
                        this._recordTableConfig.InsertMultiColumnHeader(startIndex + 1, 6, Translations.ParameterPageRecordTableSetMessagesPositionComparator.ID, true, 2);
                    }
                    else
                    {
                        // Styles are removed by reference, so their order here does not matter. No
                        // header call is made on removal.
                        this.recordTable.ColumnStyles.Remove(this.textBoxColumnStylePositionMinimum);
                        this.recordTable.ColumnStyles.Remove(this.textBoxColumnStylePositionMinimumUnit);
                        this.recordTable.ColumnStyles.Remove(this.textBoxColumnStylePositionMaximum);
                        this.recordTable.ColumnStyles.Remove(this.textBoxColumnStylePositionMaximumUnit);
                        this.recordTable.ColumnStyles.Remove(this.textBoxColumnStylePositionWindowTime);
                        this.recordTable.ColumnStyles.Remove(this.textBoxColumnStylePositionWindowTimeUnit);
                    }

                    // Binding again by full name recreates the rows for the new column set.
                    this.recordTable.DataSource =
                        this.Params.CmmoBase.Data.Controller.RecordTable.List.GetVar().FullName;

                    this.recordTable.EndInit(false); // Do not suspend data source

                    // The rebound cells have default models, so the unit-aware models must be
                    // applied again.
                    this.SetupGridModels();
                }

                /// <summary>
                ///  When velocity comparator was changed.
                /// </summary>
                private void UpdateVelocityComparator()
                {
                    // Works like the position update, but its insert position depends on whether
                    // the position group is present.
                    bool newVelocityComparator =
                        this.Params.CmmoBase.Data.ApplicationData.UsedFunctions.VelocityComparator.Value;

                    // no change needed 
                    if (newVelocityComparator == this._velocityComparatorVisible)
                    {
                        return;
                    }

                    this._velocityComparatorVisible = newVelocityComparator;

                    this.recordTable.BeginInit();
                    this.recordTable.DataSource = null;

                    if (this._velocityComparatorVisible)
                    {
                        int startIndex = 3;
                        // This reads the device's PositionComparator value, not
                        // _positionComparatorVisible. With position present, velocity starts at 3
                        // + 6 = 9 and its header at column 10. Without position, it starts at 3
                        // and its header at 4.
                        if (this.Params.CmmoBase.Data.ApplicationData.UsedFunctions.PositionComparator.Value)
                        {
                            startIndex += 6;
                        }
                        // Inserted in reverse at the same index, which gives Minimum, MinimumUnit,
                        // Maximum, MaximumUnit, WindowTime, WindowTimeUnit.
                        this.recordTable.ColumnStyles.Insert(startIndex, this.textBoxColumnStyleVelocityWindowTimeUnit);
                        this.recordTable.ColumnStyles.Insert(startIndex, this.textBoxColumnStyleVelocityWindowTime);
                        this.recordTable.ColumnStyles.Insert(startIndex, this.textBoxColumnStyleVelocityMaximumUnit);
                        this.recordTable.ColumnStyles.Insert(startIndex, this.textBoxColumnStyleVelocityMaximum);
                        this.recordTable.ColumnStyles.Insert(startIndex, this.textBoxColumnStyleVelocityMinimumUnit);
                        this.recordTable.ColumnStyles.Insert(startIndex, this.textBoxColumnStyleVelocityMinimum);
                        this._recordTableConfig.InsertMultiColumnHeader(startIndex + 1, 6, Translations.ParameterPageRecordTableSetMessagesVelocityComparator.ID, true, 2);
                    }
                    else
                    {
                        this.recordTable.ColumnStyles.Remove(this.textBoxColumnStyleVelocityMinimum);
                        this.recordTable.ColumnStyles.Remove(this.textBoxColumnStyleVelocityMinimumUnit);
                        this.recordTable.ColumnStyles.Remove(this.textBoxColumnStyleVelocityMaximum);
                        this.recordTable.ColumnStyles.Remove(this.textBoxColumnStyleVelocityMaximumUnit);
                        this.recordTable.ColumnStyles.Remove(this.textBoxColumnStyleVelocityWindowTime);
                        this.recordTable.ColumnStyles.Remove(this.textBoxColumnStyleVelocityWindowTimeUnit);
                    }

                    this.recordTable.DataSource =
                        this.Params.CmmoBase.Data.Controller.RecordTable.List.GetVar().FullName;

                    this.recordTable.EndInit(false);   // Do not suspend data source

                    this.SetupGridModels();
                }

                /// <summary>
                ///  When time comparator was changed.
                /// </summary>
                private void UpdateTimeComparator()
                {
                    // Works like the other updates, for the four-column time group.
                    bool newTimeComparator =
                        this.Params.CmmoBase.Data.ApplicationData.UsedFunctions.TimeComparator.Value;

                    // no change needed 
                    if (newTimeComparator == this._timeComparatorVisible)
                    {
                        return;
                    }

                    this._timeComparatorVisible = newTimeComparator;

                    this.recordTable.BeginInit();
                    this.recordTable.DataSource = null;

                    if (this._timeComparatorVisible)
                    {
                        int startIndex = 3;
                        // The time group moves right by 6 for each of position and velocity that
                        // is present. With both present it starts at 15, which puts its header at
                        // 16.
                        if (this.Params.CmmoBase.Data.ApplicationData.UsedFunctions.PositionComparator.Value)
                        {
                            startIndex += 6;
                        }
                        if (this.Params.CmmoBase.Data.ApplicationData.UsedFunctions.VelocityComparator.Value)
                        {
                            startIndex += 6;
                        }
                        // Only four styles are inserted, ending in the order Minimum, MinimumUnit,
                        // Maximum, MaximumUnit.
                        this.recordTable.ColumnStyles.Insert(startIndex, this.textBoxColumnStyleTimeMaximumUnit);
                        this.recordTable.ColumnStyles.Insert(startIndex, this.textBoxColumnStyleTimeMaximum);
                        this.recordTable.ColumnStyles.Insert(startIndex, this.textBoxColumnStyleTimeMinimumUnit);
                        this.recordTable.ColumnStyles.Insert(startIndex, this.textBoxColumnStyleTimeMinimum);
                        // The span is 4 instead of 6 because the time group has no window-time
                        // pair.
                        this._recordTableConfig.InsertMultiColumnHeader(startIndex + 1, 4, Translations.ParameterPageRecordTableSetMessagesTimeComparator.ID, true, 2);
                    }
                    else
                    {
                        this.recordTable.ColumnStyles.Remove(this.textBoxColumnStyleTimeMinimum);
                        this.recordTable.ColumnStyles.Remove(this.textBoxColumnStyleTimeMinimumUnit);
                        this.recordTable.ColumnStyles.Remove(this.textBoxColumnStyleTimeMaximum);
                        this.recordTable.ColumnStyles.Remove(this.textBoxColumnStyleTimeMaximumUnit);
                    }

                    this.recordTable.DataSource =
                        this.Params.CmmoBase.Data.Controller.RecordTable.List.GetVar().FullName;

                    this.recordTable.EndInit(false);   // Do not suspend data source

                    this.SetupGridModels();
                }

                /// <summary>
                /// When force comparator was changed.
                /// </summary>
                private void UpdateForceComparator()
                {
                    // Works like the other updates. The force group comes after all the other
                    // comparators, so all three of their device flags move its start.
                    bool newForceComparator =
                        this.Params.CmmoBase.Data.ApplicationData.UsedFunctions.ForceComparator.Value;

                    // no change needed
                    if (newForceComparator == this._forceComparatorVisible)
                    {
                        return;
                    }

                    this._forceComparatorVisible = newForceComparator;

                    this.recordTable.BeginInit();
                    this.recordTable.DataSource = null;
                    if (this._forceComparatorVisible)
                    {
                        // The offsets are 6 for position, 6 for velocity and 4 for time. With all
                        // three present, force starts at 3 + 6 + 6 + 4 = 19 and its header at 20,
                        // which matches the value InitSP uses. With only time present, it starts
                        // at 7.
                        int startIndex = 3;
                        if (this.Params.CmmoBase.Data.ApplicationData.UsedFunctions.PositionComparator.Value)
                        {
                            startIndex += 6;
                        }
                        if (this.Params.CmmoBase.Data.ApplicationData.UsedFunctions.VelocityComparator.Value)
                        {
                            startIndex += 6;
                        }
                        if (this.Params.CmmoBase.Data.ApplicationData.UsedFunctions.TimeComparator.Value)
                        {
                            startIndex += 4;
                        }

                        this.recordTable.ColumnStyles.Insert(startIndex, this.textBoxColumnStyleForceWindowTimeUnit);
                        this.recordTable.ColumnStyles.Insert(startIndex, this.textBoxColumnStyleForceWindowTime);
                        this.recordTable.ColumnStyles.Insert(startIndex, this.textBoxColumnStyleForceMaximumUnit);
                        this.recordTable.ColumnStyles.Insert(startIndex, this.textBoxColumnStyleForceMaximum);
                        this.recordTable.ColumnStyles.Insert(startIndex, this.textBoxColumnStyleForceMinimumUnit);
                        this.recordTable.ColumnStyles.Insert(startIndex, this.textBoxColumnStyleForceMinimum);
                        this._recordTableConfig.InsertMultiColumnHeader(startIndex + 1, 6, Translations.ParameterPageRecordTableSetMessagesForceComparator.ID, true, 2);
                    }
                    else
                    {
                        this.recordTable.ColumnStyles.Remove(this.textBoxColumnStyleForceMinimum);
                        this.recordTable.ColumnStyles.Remove(this.textBoxColumnStyleForceMinimumUnit);
                        this.recordTable.ColumnStyles.Remove(this.textBoxColumnStyleForceMaximum);
                        this.recordTable.ColumnStyles.Remove(this.textBoxColumnStyleForceMaximumUnit);
                        this.recordTable.ColumnStyles.Remove(this.textBoxColumnStyleForceWindowTime);
                        this.recordTable.ColumnStyles.Remove(this.textBoxColumnStyleForceWindowTimeUnit);
                    }

                    this.recordTable.DataSource =
                        this.Params.CmmoBase.Data.Controller.RecordTable.List.GetVar().FullName;

                    this.recordTable.EndInit(false);   // Do not suspend data source

                    this.SetupGridModels();
                }

                /// <summary>
                /// When positioning is clicked on the grid button.
                /// </summary>
                private void RecordTable_PositioningClick(object sender, System.EventArgs e)
                {
                    //Send command to start positioning.
                    this.ServiceProvider.SendCommand("StartPositioning", new Zallevia.EditorSDK.CommandEventArgs(null));
                }

                /// <summary>
                /// When the button update command is sent from the Table.
                /// </summary>
                private void RecordTable_UpdatePositioningButton(object sender, System.EventArgs e)
                {
                    // also raised while the page is disposed and its grid unloads, after the provider is gone
                    if (this.ServiceProvider != null) this.UpdateButtonEnable();
                }

                /// <summary>
                /// This handler and the handlers below only recompute the positioning button
                /// whenever one of its inputs changes.
                /// </summary>
                private void TORNETORControlAndEnableOperation_ValueChanged(object sender, EventArgs e)
                {
                    this.UpdateButtonEnable();
                }

                /// <summary>
                /// Update 
                /// </summary>
                private void HomingValid_ValueChanged(object sender, EventArgs e)
                {
                    this.UpdateButtonEnable();
                }

                /// <summary>
                /// Update
                /// </summary>
                private void Row_ValueChanged(object sender, EventArgs e)
                {
                    this.UpdateButtonEnable();
                }

                /// <summary>
                /// Update 
                /// </summary>
                private void Mode_ValueChanged(object sender, EventArgs e)
                {
                    this.UpdateButtonEnable();
                }

                /// <summary>
                /// Update
                /// </summary>
                private void Moving_ValueChanged(object sender, EventArgs e)
                {
                    this.UpdateButtonEnable();
                }

                /// <summary>
                /// Update. 
                /// </summary>
                private void RecordTable_ValidChanged(object sender, EventArgs e)
                {
                    this.UpdateButtonEnable();
                }

                /// <summary>
                /// Update
                /// </summary>
                private void RecordTable_ValueChanged(object sender, EventArgs e)
                {
                    this.UpdateButtonEnable();
                }

                /// <summary>
                ///  Enables the Positioning button on this page.
                /// </summary>
                private void UpdateButtonEnable()
                {
                    //Test mode already running.
                    bool testModeStarted = this.Params.CmmoBase.Runtime.TestMode.TestModeStarted.Value;

                    //Positioning controls and icons
                    //If the test setup is controlled via the positioning task.
                    if (this.Params.CmmoBase.Plugin.Status.Motion.Moving.Value)
                    {
                        // While motion is running, only a positioning move keeps the button
                        // enabled, and then only outside test mode. Any other motion mode disables
                        // it.
                        if (this.Params.CmmoBase.Plugin.Status.Motion.Mode.Value ==
                            CMMOBaseVarsT.MotionModeEnum.Positioning)
                        {
                            this.recordTable.PositioningButtonEnable = !testModeStarted; //disable positioning button during the test mode is enabled
                        }
                        else
                        {
                            this.recordTable.PositioningButtonEnable = false;
                        }
                    }
                    else
                    {
                        // When nothing is moving, the button depends on the selected row. A
                        // negative value means no selection, and the button is disabled in that
                        // case.
                        int row = this.Params.CmmoBase.Runtime.RecordTable.Selection.Row.Value; //Find out the current selection - which row is selected.
                        if (row >= 0)
                        {
                            // Controls and Icons
                            // - HomingValid && EnableOperation
                            // - 0 <= SelectionRow
                            // - ViewRow.Valid()
                            bool homingValid = this.Params.CmmoBase.Device.Status.HomingValid.Value;
                            bool enableOperation = this.Params.Drives.Device.Status.TORNETORControlAndEnableOperation.Value;
                            // The selected row indexes the record list directly. The record has to
                            // be valid as a whole and also marked visible.
                            bool recordValid =
                                this.Params.CmmoBase.Data.Controller.RecordTable.List[row].GetVar().Valid;

                            bool recordVisible =
                                this.Params.CmmoBase.Data.Controller.RecordTable.List[row].Visible.Value;

                            // All five conditions must hold. For example, if homing is valid, the
                            // operation is enabled and the record is valid and visible, but test
                            // mode is running, the button is still disabled.
                            this.recordTable.PositioningButtonEnable = homingValid && enableOperation && recordValid && recordVisible && !testModeStarted; //disable positioning button during the test mode is enabled
                        }
                        else
                        {
                            this.recordTable.PositioningButtonEnable = false;
                        }
                    }
                }
                #endregion

                /// <summary>
                /// Disposes the designer container when disposing explicitly, then hands over to
                /// the base class.
                /// </summary>
                protected override void Dispose(bool disposing)
                {
                    if (disposing && this.components != null)
                    {
                        this.components.Dispose();
                    }
                    base.Dispose(disposing);
                }

                /// <summary>
                /// Creates the grid and its 26 column styles in a fixed order: Type, Target,
                /// TargetUnit, six position, six velocity, four time and six force columns, then
                /// Comment. The comparator insert indexes (3, 9, 15, 19) rely on this order. Each
                /// unit column uses the same MappingName as its value column but is not editable.
                /// The grid's selection is written to the Runtime.RecordTable.Selection.Row
                /// variable that Row_ValueChanged watches. Its oversized designer height is
                /// replaced later by ResizeGrid.
                /// </summary>
                private void InitializeComponent()
                {
                    this.recordTable = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBasePositionTable();
                    this.comboBoxColumnStyleType = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.DataGrid.EnhancedEnumColumnStyle();
                    this.textBoxColumnStyleTarget = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.DataGrid.ErrorProviderColumnStyle();
                    this.textBoxColumnStyleTargetUnit = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
                    this.textBoxColumnStylePositionMinimum = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.DataGrid.ErrorProviderColumnStyle();
                    this.textBoxColumnStylePositionMinimumUnit = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
                    this.textBoxColumnStylePositionMaximum = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.DataGrid.ErrorProviderColumnStyle();
                    this.textBoxColumnStylePositionMaximumUnit = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
                    this.textBoxColumnStylePositionWindowTime = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.DataGrid.ErrorProviderColumnStyle();
                    this.textBoxColumnStylePositionWindowTimeUnit = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
                    this.textBoxColumnStyleVelocityMinimum = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.DataGrid.ErrorProviderColumnStyle();
                    this.textBoxColumnStyleVelocityMinimumUnit = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
                    this.textBoxColumnStyleVelocityMaximum = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.DataGrid.ErrorProviderColumnStyle();
                    this.textBoxColumnStyleVelocityMaximumUnit = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
                    this.textBoxColumnStyleVelocityWindowTime = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.DataGrid.ErrorProviderColumnStyle();
                    this.textBoxColumnStyleVelocityWindowTimeUnit = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
                    this.textBoxColumnStyleTimeMinimum = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.DataGrid.ErrorProviderColumnStyle();
                    this.textBoxColumnStyleTimeMinimumUnit = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
                    this.textBoxColumnStyleTimeMaximum = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.DataGrid.ErrorProviderColumnStyle();
                    this.textBoxColumnStyleTimeMaximumUnit = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
                    this.textBoxColumnStyleForceMinimum = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.DataGrid.ErrorProviderColumnStyle();
                    this.textBoxColumnStyleForceMinimumUnit = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
                    this.textBoxColumnStyleForceMaximum = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.DataGrid.ErrorProviderColumnStyle();
                    this.textBoxColumnStyleForceMaximumUnit = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
                    this.textBoxColumnStyleForceWindowTime = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.DataGrid.ErrorProviderColumnStyle();
                    this.textBoxColumnStyleForceWindowTimeUnit = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
                    this.textBoxColumnStyleComment = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.DataGrid.ErrorProviderColumnStyle();
                    ((System.ComponentModel.ISupportInitialize)(this.recordTable)).BeginInit();
                    this.SuspendLayout();
                    // 
                    // recordTable
                    // 
                    this.recordTable.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                    | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right));
                    this.recordTable.Autosort = false;
                    this.recordTable.BorderStyle = BorderStyle.FixedSingle;
                    this.recordTable.ColumnScaleMode = Zallevia.EditorSDK.Forms.Grid.ColScaleModes.AbsoluteSizeScaled;

                    this.recordTable.ColumnStyles.AddRange(
                        new Zallevia.EditorSDK.Forms.Grid.ColumnStyle[] {
            this.comboBoxColumnStyleType,
            this.textBoxColumnStyleTarget,
            this.textBoxColumnStyleTargetUnit,
            this.textBoxColumnStylePositionMinimum,
            this.textBoxColumnStylePositionMinimumUnit,
            this.textBoxColumnStylePositionMaximum,
            this.textBoxColumnStylePositionMaximumUnit,
            this.textBoxColumnStylePositionWindowTime,
            this.textBoxColumnStylePositionWindowTimeUnit,
            this.textBoxColumnStyleVelocityMinimum,
            this.textBoxColumnStyleVelocityMinimumUnit,
            this.textBoxColumnStyleVelocityMaximum,
            this.textBoxColumnStyleVelocityMaximumUnit,
            this.textBoxColumnStyleVelocityWindowTime,
            this.textBoxColumnStyleVelocityWindowTimeUnit,
            this.textBoxColumnStyleTimeMinimum,
            this.textBoxColumnStyleTimeMinimumUnit,
            this.textBoxColumnStyleTimeMaximum,
            this.textBoxColumnStyleTimeMaximumUnit,
            this.textBoxColumnStyleForceMinimum,
            this.textBoxColumnStyleForceMinimumUnit,
            this.textBoxColumnStyleForceMaximum,
            this.textBoxColumnStyleForceMaximumUnit,
            this.textBoxColumnStyleForceWindowTime,
            this.textBoxColumnStyleForceWindowTimeUnit,
            this.textBoxColumnStyleComment});

                    // 
                    // DrivesTable - General Settings
                    // 
                    this.recordTable.ContextMenuStyle = (SourceGrid2.ContextMenuStyle)16;
                    this.recordTable.DistanceBorderBottom = 5;
                    this.recordTable.DistanceBorderRight = 5;
                    this.recordTable.EnableClearRow = true;
                    this.recordTable.EnableDefaults = false;

                    this.recordTable.GridToolTipActive = true;
                    this.recordTable.HighlightSelColHeader = true;
                    this.recordTable.HighlightSelRowHeader = true;
                    this.recordTable.Location = new System.Drawing.Point(40, 63);
                    this.recordTable.Name = "recordTable";
                    this.recordTable.PositioningButtonActive = false;
                    this.recordTable.PositioningButtonCommandActive = null;
                    this.recordTable.PositioningButtonCommandInactive = null;
                    this.recordTable.PositioningButtonEnable = false;
                    this.recordTable.PositioningButtonEnabledVar = null;
                    this.recordTable.PositionTableNumbersOffset = 1;
                    this.recordTable.RowHeaderColumn.Comparer = null;
                    this.recordTable.RowHeaderColumn.DataStyle.ToolTipText = null;
                    this.recordTable.RowHeaderColumn.HeaderHeight = 40;
                    this.recordTable.RowHeaderColumn.HeaderStyle.ToolTipText = null;
                    this.recordTable.RowHeaderColumn.Width = 30;
                    this.recordTable.SelectedRowIndexVarName = "CmmoBase.Runtime.RecordTable.Selection.Row";
                    this.recordTable.ShowPositioningButton = true;
                    this.recordTable.Size = new System.Drawing.Size(1202, 16375);
                    this.recordTable.SizeMode = Zallevia.TORNETOR.PlugInBase.Drives.Forms.DrivesTable.SizeModeType.FitHeight;
                    this.recordTable.SmallImageList = null;
                    this.recordTable.SpecialKeys = SourceGrid2.GridSpecialKeys.Default;
                    this.recordTable.TabIndex = 0;
                    this.recordTable.UpdatePositioningButton += new System.EventHandler(this.RecordTable_UpdatePositioningButton);
                    this.recordTable.PositioningClick += new System.EventHandler(this.RecordTable_PositioningClick);
                    // 
                    // comboBoxColumnStyleType
                    // 
                    this.comboBoxColumnStyleType.Caption = "Typ";
                    this.comboBoxColumnStyleType.Comparer = null;

                    // 
                    // DataStyle
                    // 
                    this.comboBoxColumnStyleType.DataStyle.DisplayFormat.ReadOnly = false;
                    this.comboBoxColumnStyleType.DataStyle.EditFormat.ReadOnly = false;
                    this.comboBoxColumnStyleType.DataStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleCenter;
                    this.comboBoxColumnStyleType.DataStyle.ToolTipText = null;
                    this.comboBoxColumnStyleType.DisplayEnableMapping = "Visible";
                    this.comboBoxColumnStyleType.HeaderStyle.ToolTipText = null;
                    this.comboBoxColumnStyleType.MappingName = "Type";
                    this.comboBoxColumnStyleType.Translate = true;
                    this.comboBoxColumnStyleType.Width = 40;

                    // 
                    // textBoxColumnStyleTarget
                    // 
                    this.textBoxColumnStyleTarget.Caption = "Ziel";
                    this.textBoxColumnStyleTarget.Comparer = null;

                    // 
                    // DataStyle
                    // 
                    this.textBoxColumnStyleTarget.DataStyle.DisplayFormat.ReadOnly = false;
                    this.textBoxColumnStyleTarget.DataStyle.EditFormat.ReadOnly = false;
                    this.textBoxColumnStyleTarget.DataStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleRight;
                    this.textBoxColumnStyleTarget.DataStyle.ToolTipText = null;
                    this.textBoxColumnStyleTarget.DisplayEnableMapping = "Visible";
                    this.textBoxColumnStyleTarget.HeaderStyle.ToolTipText = null;
                    this.textBoxColumnStyleTarget.MappingName = "TargetX";
                    this.textBoxColumnStyleTarget.Width = 100;

                    // 
                    // textBoxColumnStyleTargetUnit
                    // 
                    this.textBoxColumnStyleTargetUnit.Caption = "Einheit";
                    this.textBoxColumnStyleTargetUnit.Comparer = null;

                    // 
                    // DataStyle
                    // 
                    this.textBoxColumnStyleTargetUnit.DataStyle.DisplayFormat.ReadOnly = false;
                    this.textBoxColumnStyleTargetUnit.DataStyle.EditFormat.ReadOnly = false;
                    this.textBoxColumnStyleTargetUnit.DataStyle.ToolTipText = null;
                    this.textBoxColumnStyleTargetUnit.DisplayEnableMapping = "Visible";
                    this.textBoxColumnStyleTargetUnit.Editable = false;
                    this.textBoxColumnStyleTargetUnit.HeaderStyle.ToolTipText = null;
                    this.textBoxColumnStyleTargetUnit.MappingName = "TargetX";
                    this.textBoxColumnStyleTargetUnit.Width = 40;

                    // 
                    // textBoxColumnStylePositionMinimum
                    // 
                    this.textBoxColumnStylePositionMinimum.Caption = "Min\\.";
                    this.textBoxColumnStylePositionMinimum.Comparer = null;

                    // 
                    // DataStyle
                    // 
                    this.textBoxColumnStylePositionMinimum.DataStyle.DisplayFormat.ReadOnly = false;
                    this.textBoxColumnStylePositionMinimum.DataStyle.EditFormat.ReadOnly = false;
                    this.textBoxColumnStylePositionMinimum.DataStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleRight;
                    this.textBoxColumnStylePositionMinimum.DataStyle.ToolTipText = null;
                    this.textBoxColumnStylePositionMinimum.DisplayEnableMapping = "Visible";
                    this.textBoxColumnStylePositionMinimum.HeaderStyle.ToolTipText = null;
                    this.textBoxColumnStylePositionMinimum.MappingName = "SetMessages.Position.Minimum";
                    this.textBoxColumnStylePositionMinimum.Width = 72;

                    // 
                    // textBoxColumnStylePositionMinimumUnit
                    // 
                    this.textBoxColumnStylePositionMinimumUnit.Caption = "Einheit";
                    this.textBoxColumnStylePositionMinimumUnit.Comparer = null;

                    // 
                    // DataStyle
                    // 
                    this.textBoxColumnStylePositionMinimumUnit.DataStyle.DisplayFormat.ReadOnly = false;
                    this.textBoxColumnStylePositionMinimumUnit.DataStyle.EditFormat.ReadOnly = false;
                    this.textBoxColumnStylePositionMinimumUnit.DataStyle.ToolTipText = null;
                    this.textBoxColumnStylePositionMinimumUnit.DisplayEnableMapping = "Visible";
                    this.textBoxColumnStylePositionMinimumUnit.Editable = false;
                    this.textBoxColumnStylePositionMinimumUnit.HeaderStyle.ToolTipText = null;
                    this.textBoxColumnStylePositionMinimumUnit.MappingName = "SetMessages.Position.Minimum";
                    this.textBoxColumnStylePositionMinimumUnit.Width = 35;

                    // 
                    // textBoxColumnStylePositionMaximum
                    // 
                    this.textBoxColumnStylePositionMaximum.Caption = "Max\\.";
                    this.textBoxColumnStylePositionMaximum.Comparer = null;

                    // 
                    // DataStyle
                    // 
                    this.textBoxColumnStylePositionMaximum.DataStyle.DisplayFormat.ReadOnly = false;
                    this.textBoxColumnStylePositionMaximum.DataStyle.EditFormat.ReadOnly = false;
                    this.textBoxColumnStylePositionMaximum.DataStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleRight;
                    this.textBoxColumnStylePositionMaximum.DataStyle.ToolTipText = null;
                    this.textBoxColumnStylePositionMaximum.DisplayEnableMapping = "Visible";
                    this.textBoxColumnStylePositionMaximum.HeaderStyle.ToolTipText = null;
                    this.textBoxColumnStylePositionMaximum.MappingName = "SetMessages.Position.Maximum";
                    this.textBoxColumnStylePositionMaximum.Width = 72;

                    // 
                    // textBoxColumnStylePositionMaximumUnit
                    // 
                    this.textBoxColumnStylePositionMaximumUnit.Caption = "Einheit";
                    this.textBoxColumnStylePositionMaximumUnit.Comparer = null;

                    // 
                    // DataStyle
                    // 
                    this.textBoxColumnStylePositionMaximumUnit.DataStyle.DisplayFormat.ReadOnly = false;
                    this.textBoxColumnStylePositionMaximumUnit.DataStyle.EditFormat.ReadOnly = false;
                    this.textBoxColumnStylePositionMaximumUnit.DataStyle.ToolTipText = null;
                    this.textBoxColumnStylePositionMaximumUnit.DisplayEnableMapping = "Visible";
                    this.textBoxColumnStylePositionMaximumUnit.Editable = false;
                    this.textBoxColumnStylePositionMaximumUnit.HeaderStyle.ToolTipText = null;
                    this.textBoxColumnStylePositionMaximumUnit.MappingName = "SetMessages.Position.Maximum";
                    this.textBoxColumnStylePositionMaximumUnit.Width = 35;

                    // 
                    // textBoxColumnStylePositionWindowTime
                    // 
                    this.textBoxColumnStylePositionWindowTime.Caption = "Zeit";
                    this.textBoxColumnStylePositionWindowTime.Comparer = null;

                    // 
                    // DataStyle
                    // 
                    this.textBoxColumnStylePositionWindowTime.DataStyle.DisplayFormat.ReadOnly = false;
                    this.textBoxColumnStylePositionWindowTime.DataStyle.EditFormat.ReadOnly = false;
                    this.textBoxColumnStylePositionWindowTime.DataStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleRight;
                    this.textBoxColumnStylePositionWindowTime.DataStyle.ToolTipText = null;
                    this.textBoxColumnStylePositionWindowTime.DisplayEnableMapping = "Visible";
                    this.textBoxColumnStylePositionWindowTime.HeaderStyle.ToolTipText = null;
                    this.textBoxColumnStylePositionWindowTime.MappingName = "SetMessages.Position.WindowTime";
                    this.textBoxColumnStylePositionWindowTime.Width = 40;

                    // 
                    // textBoxColumnStylePositionWindowTimeUnit
                    // 
                    this.textBoxColumnStylePositionWindowTimeUnit.Caption = "Einheit";
                    this.textBoxColumnStylePositionWindowTimeUnit.Comparer = null;

                    // 
                    // DataStyle
                    // 
                    this.textBoxColumnStylePositionWindowTimeUnit.DataStyle.DisplayFormat.ReadOnly = false;
                    this.textBoxColumnStylePositionWindowTimeUnit.DataStyle.EditFormat.ReadOnly = false;
                    this.textBoxColumnStylePositionWindowTimeUnit.DataStyle.ToolTipText = null;
                    this.textBoxColumnStylePositionWindowTimeUnit.DisplayEnableMapping = "Visible";
                    this.textBoxColumnStylePositionWindowTimeUnit.Editable = false;
                    this.textBoxColumnStylePositionWindowTimeUnit.HeaderStyle.ToolTipText = null;
                    this.textBoxColumnStylePositionWindowTimeUnit.MappingName = "SetMessages.Position.WindowTime";
                    this.textBoxColumnStylePositionWindowTimeUnit.Width = 30;

                    // 
                    // textBoxColumnStyleVelocityMinimum
                    // 
                    this.textBoxColumnStyleVelocityMinimum.Caption = "Min\\.";
                    this.textBoxColumnStyleVelocityMinimum.Comparer = null;

                    // 
                    // DataStyle
                    // 
                    this.textBoxColumnStyleVelocityMinimum.DataStyle.DisplayFormat.ReadOnly = false;
                    this.textBoxColumnStyleVelocityMinimum.DataStyle.EditFormat.ReadOnly = false;
                    this.textBoxColumnStyleVelocityMinimum.DataStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleRight;
                    this.textBoxColumnStyleVelocityMinimum.DataStyle.ToolTipText = null;
                    this.textBoxColumnStyleVelocityMinimum.DisplayEnableMapping = "Visible";
                    this.textBoxColumnStyleVelocityMinimum.HeaderStyle.ToolTipText = null;
                    this.textBoxColumnStyleVelocityMinimum.MappingName = "SetMessages.Velocity.Minimum";
                    this.textBoxColumnStyleVelocityMinimum.Width = 72;

                    // 
                    // textBoxColumnStyleVelocityMinimumUnit
                    // 
                    this.textBoxColumnStyleVelocityMinimumUnit.Caption = "Einheit";
                    this.textBoxColumnStyleVelocityMinimumUnit.Comparer = null;

                    // 
                    // DataStyle
                    // 
                    this.textBoxColumnStyleVelocityMinimumUnit.DataStyle.DisplayFormat.ReadOnly = false;
                    this.textBoxColumnStyleVelocityMinimumUnit.DataStyle.EditFormat.ReadOnly = false;
                    this.textBoxColumnStyleVelocityMinimumUnit.DataStyle.ToolTipText = null;
                    this.textBoxColumnStyleVelocityMinimumUnit.DisplayEnableMapping = "Visible";
                    this.textBoxColumnStyleVelocityMinimumUnit.Editable = false;
                    this.textBoxColumnStyleVelocityMinimumUnit.HeaderStyle.ToolTipText = null;
                    this.textBoxColumnStyleVelocityMinimumUnit.MappingName = "SetMessages.Velocity.Minimum";
                    this.textBoxColumnStyleVelocityMinimumUnit.Width = 35;

                    // 
                    // textBoxColumnStyleVelocityMaximum
                    // 
                    this.textBoxColumnStyleVelocityMaximum.Caption = "Max\\.";
                    this.textBoxColumnStyleVelocityMaximum.Comparer = null;

                    // 
                    // DataStyle
                    // 
                    this.textBoxColumnStyleVelocityMaximum.DataStyle.DisplayFormat.ReadOnly = false;
                    this.textBoxColumnStyleVelocityMaximum.DataStyle.EditFormat.ReadOnly = false;
                    this.textBoxColumnStyleVelocityMaximum.DataStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleRight;
                    this.textBoxColumnStyleVelocityMaximum.DataStyle.ToolTipText = null;
                    this.textBoxColumnStyleVelocityMaximum.DisplayEnableMapping = "Visible";
                    this.textBoxColumnStyleVelocityMaximum.HeaderStyle.ToolTipText = null;
                    this.textBoxColumnStyleVelocityMaximum.MappingName = "SetMessages.Velocity.Maximum";
                    this.textBoxColumnStyleVelocityMaximum.Width = 72;

                    // 
                    // textBoxColumnStyleVelocityMaximumUnit
                    // 
                    this.textBoxColumnStyleVelocityMaximumUnit.Caption = "Einheit";
                    this.textBoxColumnStyleVelocityMaximumUnit.Comparer = null;

                    // 
                    // DataStyle
                    // 
                    this.textBoxColumnStyleVelocityMaximumUnit.DataStyle.DisplayFormat.ReadOnly = false;
                    this.textBoxColumnStyleVelocityMaximumUnit.DataStyle.EditFormat.ReadOnly = false;
                    this.textBoxColumnStyleVelocityMaximumUnit.DataStyle.ToolTipText = null;
                    this.textBoxColumnStyleVelocityMaximumUnit.DisplayEnableMapping = "Visible";
                    this.textBoxColumnStyleVelocityMaximumUnit.Editable = false;
                    this.textBoxColumnStyleVelocityMaximumUnit.HeaderStyle.ToolTipText = null;
                    this.textBoxColumnStyleVelocityMaximumUnit.MappingName = "SetMessages.Velocity.Maximum";
                    this.textBoxColumnStyleVelocityMaximumUnit.Width = 35;

                    // 
                    // textBoxColumnStyleVelocityWindowTime
                    // 
                    this.textBoxColumnStyleVelocityWindowTime.Caption = "Zeit";
                    this.textBoxColumnStyleVelocityWindowTime.Comparer = null;

                    // 
                    // DataStyle
                    // 
                    this.textBoxColumnStyleVelocityWindowTime.DataStyle.DisplayFormat.ReadOnly = false;
                    this.textBoxColumnStyleVelocityWindowTime.DataStyle.EditFormat.ReadOnly = false;
                    this.textBoxColumnStyleVelocityWindowTime.DataStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleRight;
                    this.textBoxColumnStyleVelocityWindowTime.DataStyle.ToolTipText = null;
                    this.textBoxColumnStyleVelocityWindowTime.DisplayEnableMapping = "Visible";
                    this.textBoxColumnStyleVelocityWindowTime.HeaderStyle.ToolTipText = null;
                    this.textBoxColumnStyleVelocityWindowTime.MappingName = "SetMessages.Velocity.WindowTime";
                    this.textBoxColumnStyleVelocityWindowTime.Width = 40;

                    // 
                    // textBoxColumnStyleVelocityWindowTimeUnit
                    // 
                    this.textBoxColumnStyleVelocityWindowTimeUnit.Caption = "Einheit";
                    this.textBoxColumnStyleVelocityWindowTimeUnit.Comparer = null;

                    // 
                    // DataStyle
                    // 
                    this.textBoxColumnStyleVelocityWindowTimeUnit.DataStyle.DisplayFormat.ReadOnly = false;
                    this.textBoxColumnStyleVelocityWindowTimeUnit.DataStyle.EditFormat.ReadOnly = false;
                    this.textBoxColumnStyleVelocityWindowTimeUnit.DataStyle.ToolTipText = null;
                    this.textBoxColumnStyleVelocityWindowTimeUnit.DisplayEnableMapping = "Visible";
                    this.textBoxColumnStyleVelocityWindowTimeUnit.Editable = false;
                    this.textBoxColumnStyleVelocityWindowTimeUnit.HeaderStyle.ToolTipText = null;
                    this.textBoxColumnStyleVelocityWindowTimeUnit.MappingName = "SetMessages.Velocity.WindowTime";
                    this.textBoxColumnStyleVelocityWindowTimeUnit.Width = 30;

                    // 
                    // textBoxColumnStyleTimeMinimum
                    // 
                    this.textBoxColumnStyleTimeMinimum.Caption = "Min\\.";
                    this.textBoxColumnStyleTimeMinimum.Comparer = null;

                    // 
                    // DataStyle
                    // 
                    this.textBoxColumnStyleTimeMinimum.DataStyle.DisplayFormat.ReadOnly = false;
                    this.textBoxColumnStyleTimeMinimum.DataStyle.EditFormat.ReadOnly = false;
                    this.textBoxColumnStyleTimeMinimum.DataStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleRight;
                    this.textBoxColumnStyleTimeMinimum.DataStyle.ToolTipText = null;
                    this.textBoxColumnStyleTimeMinimum.DisplayEnableMapping = "Visible";
                    this.textBoxColumnStyleTimeMinimum.HeaderStyle.ToolTipText = null;
                    this.textBoxColumnStyleTimeMinimum.MappingName = "SetMessages.Time.Minimum";
                    this.textBoxColumnStyleTimeMinimum.Width = 40;

                    // 
                    // textBoxColumnStyleTimeMinimumUnit
                    // 
                    this.textBoxColumnStyleTimeMinimumUnit.Caption = "Einheit";
                    this.textBoxColumnStyleTimeMinimumUnit.Comparer = null;

                    // 
                    // DataStyle
                    // 
                    this.textBoxColumnStyleTimeMinimumUnit.DataStyle.DisplayFormat.ReadOnly = false;
                    this.textBoxColumnStyleTimeMinimumUnit.DataStyle.EditFormat.ReadOnly = false;
                    this.textBoxColumnStyleTimeMinimumUnit.DataStyle.ToolTipText = null;
                    this.textBoxColumnStyleTimeMinimumUnit.DisplayEnableMapping = "Visible";
                    this.textBoxColumnStyleTimeMinimumUnit.Editable = false;
                    this.textBoxColumnStyleTimeMinimumUnit.HeaderStyle.ToolTipText = null;
                    this.textBoxColumnStyleTimeMinimumUnit.MappingName = "SetMessages.Time.Minimum";
                    this.textBoxColumnStyleTimeMinimumUnit.Width = 30;

                    // 
                    // textBoxColumnStyleTimeMaximum
                    // 
                    this.textBoxColumnStyleTimeMaximum.Caption = "Max\\.";
                    this.textBoxColumnStyleTimeMaximum.Comparer = null;

                    // 
                    // DataStyle
                    // 
                    this.textBoxColumnStyleTimeMaximum.DataStyle.DisplayFormat.ReadOnly = false;
                    this.textBoxColumnStyleTimeMaximum.DataStyle.EditFormat.ReadOnly = false;
                    this.textBoxColumnStyleTimeMaximum.DataStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleRight;
                    this.textBoxColumnStyleTimeMaximum.DataStyle.ToolTipText = null;
                    this.textBoxColumnStyleTimeMaximum.DisplayEnableMapping = "Visible";
                    this.textBoxColumnStyleTimeMaximum.HeaderStyle.ToolTipText = null;
                    this.textBoxColumnStyleTimeMaximum.MappingName = "SetMessages.Time.Maximum";
                    this.textBoxColumnStyleTimeMaximum.Width = 40;

                    // 
                    // textBoxColumnStyleTimeMaximumUnit
                    // 
                    this.textBoxColumnStyleTimeMaximumUnit.Caption = "Einheit";
                    this.textBoxColumnStyleTimeMaximumUnit.Comparer = null;

                    // 
                    // DataStyle
                    // 
                    this.textBoxColumnStyleTimeMaximumUnit.DataStyle.DisplayFormat.ReadOnly = false;
                    this.textBoxColumnStyleTimeMaximumUnit.DataStyle.EditFormat.ReadOnly = false;
                    this.textBoxColumnStyleTimeMaximumUnit.DataStyle.ToolTipText = null;
                    this.textBoxColumnStyleTimeMaximumUnit.DisplayEnableMapping = "Visible";
                    this.textBoxColumnStyleTimeMaximumUnit.Editable = false;
                    this.textBoxColumnStyleTimeMaximumUnit.HeaderStyle.ToolTipText = null;
                    this.textBoxColumnStyleTimeMaximumUnit.MappingName = "SetMessages.Time.Maximum";
                    this.textBoxColumnStyleTimeMaximumUnit.Width = 30;

                    // 
                    // textBoxColumnStyleForceMinimum
                    // 
                    this.textBoxColumnStyleForceMinimum.Caption = "Min\\.";
                    this.textBoxColumnStyleForceMinimum.Comparer = null;

                    // 
                    // DataStyle
                    // 
                    this.textBoxColumnStyleForceMinimum.DataStyle.DisplayFormat.ReadOnly = false;
                    this.textBoxColumnStyleForceMinimum.DataStyle.EditFormat.ReadOnly = false;
                    this.textBoxColumnStyleForceMinimum.DataStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleRight;
                    this.textBoxColumnStyleForceMinimum.DataStyle.ToolTipText = null;
                    this.textBoxColumnStyleForceMinimum.DisplayEnableMapping = "Visible";
                    this.textBoxColumnStyleForceMinimum.HeaderStyle.ToolTipText = null;
                    this.textBoxColumnStyleForceMinimum.MappingName = "SetMessages.Force.Minimum";
                    this.textBoxColumnStyleForceMinimum.Width = 45;

                    // 
                    // textBoxColumnStyleForceMinimumUnit
                    // 
                    this.textBoxColumnStyleForceMinimumUnit.Caption = "Einheit";
                    this.textBoxColumnStyleForceMinimumUnit.Comparer = null;

                    // 
                    // DataStyle
                    // 
                    this.textBoxColumnStyleForceMinimumUnit.DataStyle.DisplayFormat.ReadOnly = false;
                    this.textBoxColumnStyleForceMinimumUnit.DataStyle.EditFormat.ReadOnly = false;
                    this.textBoxColumnStyleForceMinimumUnit.DataStyle.ToolTipText = null;
                    this.textBoxColumnStyleForceMinimumUnit.DisplayEnableMapping = "Visible";
                    this.textBoxColumnStyleForceMinimumUnit.Editable = false;
                    this.textBoxColumnStyleForceMinimumUnit.HeaderStyle.ToolTipText = null;
                    this.textBoxColumnStyleForceMinimumUnit.MappingName = "SetMessages.Force.Minimum";
                    this.textBoxColumnStyleForceMinimumUnit.Width = 25;

                    // 
                    // textBoxColumnStyleForceMaximum
                    // 
                    this.textBoxColumnStyleForceMaximum.Caption = "Max\\.";
                    this.textBoxColumnStyleForceMaximum.Comparer = null;

                    // 
                    // DataStyle
                    // 
                    this.textBoxColumnStyleForceMaximum.DataStyle.DisplayFormat.ReadOnly = false;
                    this.textBoxColumnStyleForceMaximum.DataStyle.EditFormat.ReadOnly = false;
                    this.textBoxColumnStyleForceMaximum.DataStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleRight;
                    this.textBoxColumnStyleForceMaximum.DataStyle.ToolTipText = null;
                    this.textBoxColumnStyleForceMaximum.DisplayEnableMapping = "Visible";
                    this.textBoxColumnStyleForceMaximum.HeaderStyle.ToolTipText = null;
                    this.textBoxColumnStyleForceMaximum.MappingName = "SetMessages.Force.Maximum";
                    this.textBoxColumnStyleForceMaximum.Width = 45;

                    // 
                    // textBoxColumnStyleForceMaximumUnit
                    // 
                    this.textBoxColumnStyleForceMaximumUnit.Caption = "Einheit";
                    this.textBoxColumnStyleForceMaximumUnit.Comparer = null;

                    // 
                    // DataStyle
                    // 
                    this.textBoxColumnStyleForceMaximumUnit.DataStyle.DisplayFormat.ReadOnly = false;
                    this.textBoxColumnStyleForceMaximumUnit.DataStyle.EditFormat.ReadOnly = false;
                    this.textBoxColumnStyleForceMaximumUnit.DataStyle.ToolTipText = null;
                    this.textBoxColumnStyleForceMaximumUnit.DisplayEnableMapping = "Visible";
                    this.textBoxColumnStyleForceMaximumUnit.Editable = false;
                    this.textBoxColumnStyleForceMaximumUnit.HeaderStyle.ToolTipText = null;
                    this.textBoxColumnStyleForceMaximumUnit.MappingName = "SetMessages.Force.Maximum";
                    this.textBoxColumnStyleForceMaximumUnit.Width = 25;

                    // 
                    // textBoxColumnStyleForceWindowTime
                    // 
                    this.textBoxColumnStyleForceWindowTime.Caption = "Zeit";
                    this.textBoxColumnStyleForceWindowTime.Comparer = null;

                    // 
                    // DataStyle
                    // 
                    this.textBoxColumnStyleForceWindowTime.DataStyle.DisplayFormat.ReadOnly = false;
                    this.textBoxColumnStyleForceWindowTime.DataStyle.EditFormat.ReadOnly = false;
                    this.textBoxColumnStyleForceWindowTime.DataStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleRight;
                    this.textBoxColumnStyleForceWindowTime.DataStyle.ToolTipText = null;
                    this.textBoxColumnStyleForceWindowTime.DisplayEnableMapping = "Visible";
                    this.textBoxColumnStyleForceWindowTime.HeaderStyle.ToolTipText = null;
                    this.textBoxColumnStyleForceWindowTime.MappingName = "SetMessages.Force.WindowTime";
                    this.textBoxColumnStyleForceWindowTime.Width = 40;

                    // 
                    // textBoxColumnStyleForceWindowTimeUnit
                    // 
                    this.textBoxColumnStyleForceWindowTimeUnit.Caption = "Einheit";
                    this.textBoxColumnStyleForceWindowTimeUnit.Comparer = null;

                    // 
                    // DataStyle
                    // 
                    this.textBoxColumnStyleForceWindowTimeUnit.DataStyle.DisplayFormat.ReadOnly = false;
                    this.textBoxColumnStyleForceWindowTimeUnit.DataStyle.EditFormat.ReadOnly = false;
                    this.textBoxColumnStyleForceWindowTimeUnit.DataStyle.ToolTipText = null;
                    this.textBoxColumnStyleForceWindowTimeUnit.DisplayEnableMapping = "Visible";
                    this.textBoxColumnStyleForceWindowTimeUnit.Editable = false;
                    this.textBoxColumnStyleForceWindowTimeUnit.HeaderStyle.ToolTipText = null;
                    this.textBoxColumnStyleForceWindowTimeUnit.MappingName = "SetMessages.Force.WindowTime";
                    this.textBoxColumnStyleForceWindowTimeUnit.Width = 30;

                    // 
                    // textBoxColumnStyleComment
                    // 
                    this.textBoxColumnStyleComment.Caption = "Kommentar";
                    this.textBoxColumnStyleComment.Comparer = null;

                    // 
                    // DataStyle
                    // 
                    this.textBoxColumnStyleComment.DataStyle.DisplayFormat.ReadOnly = false;
                    this.textBoxColumnStyleComment.DataStyle.EditFormat.ReadOnly = false;
                    this.textBoxColumnStyleComment.DataStyle.ToolTipText = null;
                    this.textBoxColumnStyleComment.DisplayEnableMapping = "Visible";
                    this.textBoxColumnStyleComment.HeaderStyle.ToolTipText = null;
                    this.textBoxColumnStyleComment.MappingName = "Comment";
                    this.textBoxColumnStyleComment.Width = 100;

                    // 
                    // SetMessagesPage
                    // 
                    this.AutoScroll = false;
                    this.Controls.Add(this.recordTable);

                    // 
                    // SubPage
                    // 
                    this.HelpInfo.Bookmark = "";
                    this.HelpInfo.HelpFile = null;
                    this.Name = "SetMessagesPage";
                    this.Size = new System.Drawing.Size(1500, 744);
                    this.Controls.SetChildIndex(this.recordTable, 0);
                    ((System.ComponentModel.ISupportInitialize)(this.recordTable)).EndInit();
                    this.ResumeLayout(false);
                    this.PerformLayout();
                }

                /// <summary>
                /// The positioning table that hosts every column. Its UpdatePositioningButton and
                /// PositioningClick events are wired in InitializeComponent.
                /// </summary>
                private Controls.CmmoBasePositionTable recordTable;
                private EnhancedEnumColumnStyle comboBoxColumnStyleType;
                private ErrorProviderColumnStyle textBoxColumnStyleTarget;
                private ErrorProviderColumnStyle textBoxColumnStyleComment;

                /// <summary>
                /// The editable value columns, each bound to a set-message field. The four
                /// comparator groups are the ones that UpdatePositionComparator,
                /// UpdateVelocityComparator, UpdateTimeComparator and UpdateForceComparator add and
                /// remove.
                /// </summary>
                private ErrorProviderColumnStyle textBoxColumnStylePositionMinimum;
                private ErrorProviderColumnStyle textBoxColumnStylePositionWindowTime;
                private ErrorProviderColumnStyle textBoxColumnStylePositionMaximum;
                private ErrorProviderColumnStyle textBoxColumnStyleForceMinimum;
                private ErrorProviderColumnStyle textBoxColumnStyleVelocityMinimum;
                private ErrorProviderColumnStyle textBoxColumnStyleVelocityMaximum;
                private ErrorProviderColumnStyle textBoxColumnStyleVelocityWindowTime;
                private ErrorProviderColumnStyle textBoxColumnStyleTimeMinimum;
                private ErrorProviderColumnStyle textBoxColumnStyleTimeMaximum;
                private ErrorProviderColumnStyle textBoxColumnStyleForceMaximum;
                private ErrorProviderColumnStyle textBoxColumnStyleForceWindowTime;

                /// <summary>
                /// The read-only unit columns. Each one shares its value column's mapping and shows
                /// only the unit, through a VisualModelUnitEnabled built with DisplayOption.Unit in
                /// SetupGridModels.
                /// </summary>
                private Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle textBoxColumnStyleTargetUnit;
                private Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle textBoxColumnStylePositionMinimumUnit;
                private Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle textBoxColumnStyleVelocityMinimumUnit;
                private Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle textBoxColumnStylePositionMaximumUnit;
                private Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle textBoxColumnStylePositionWindowTimeUnit;
                private Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle textBoxColumnStyleTimeMinimumUnit;
                private Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle textBoxColumnStyleVelocityMaximumUnit;
                private Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle textBoxColumnStyleVelocityWindowTimeUnit;
                private Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle textBoxColumnStyleTimeMaximumUnit;
                private Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle textBoxColumnStyleForceMinimumUnit;
                private Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle textBoxColumnStyleForceMaximumUnit;
                private Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle textBoxColumnStyleForceWindowTimeUnit;
                private System.ComponentModel.IContainer components = null;
            }
}
