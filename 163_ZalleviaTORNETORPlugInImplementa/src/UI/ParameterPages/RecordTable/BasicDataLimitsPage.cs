/*
 * Shows the basic data limit columns of the controller record table in an editable grid, and keeps
 * the grid's layout in step with several device parameters. The columns are smoothing acceleration
 * and deceleration, maximum force, maximum distance and maximum offset. Three flags record which
 * optional column pairs are in the grid. Each Update method compares a parameter with its flag
 * and, only on a change, rebuilds the column styles with the data source detached, then reapplies
 * the per-cell models through SetupGridModels. Handlers for variables subscribed in InitSP stay
 * attached until CleanupSP, while those subscribed in OnSelection stay attached only until
 * OnDeselection. Most of the selection-time handlers recompute whether the positioning button is
 * enabled.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms.Grid;
using Zallevia.EditorSDK.Unit;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.DataGrid;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util;
using SourceGrid2.BehaviorModels;
using SourceGrid2.DataModels;
using SourceGrid2.VisualModels;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.ParameterPages.RecordTable
{
    /// <summary>
    /// Summary description for BasicDataLimitsPage.
    /// </summary>
    public class BasicDataLimitsPage : CmmoBaseMainPage
    {

        #region Private Fields

        /// <summary>
        /// Private field to set or get _recordTableConfig value.
        /// </summary>
        private Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util.RecordTableHelper _recordTableConfig;

        /// <summary>
        /// True while the smoothing deceleration value and unit pair is in
        /// recordTable.ColumnStyles. UpdateMaxForceColumn and UpdateMaximumOffsetColumn read it to
        /// work out insert positions.
        /// </summary>
        private bool _asymmetricRampGeneratorActive;
        /// <summary>
        /// True while the maximum force value and unit pair is in the grid. It decides whether
        /// SetupGridModels touches those columns and whether the offset insert index moves down by
        /// two.
        /// </summary>
        private bool _maxForceActive;
        /// <summary>
        /// True while the maximum offset value and unit pair is in the grid. SetupGridModels
        /// assigns offset cell models only when this is set.
        /// </summary>
        private bool _maximumOffsetActive;
        private Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBasePositionTable recordTable;
        private Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.DataGrid.EnhancedEnumColumnStyle comboBoxColumnStyleType;
        private Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.DataGrid.ErrorProviderColumnStyle textBoxColumnStyleTarget;
        private Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.DataGrid.ErrorProviderColumnStyle textBoxColumnStyleSmoothingAcceleration;
        private Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.DataGrid.ErrorProviderColumnStyle textBoxColumnStyleMaximumForce;
        private Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.DataGrid.ErrorProviderColumnStyle textBoxColumnStyleMaximumDistance;
        private Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.DataGrid.ErrorProviderColumnStyle textBoxColumnStyleComment;
        private Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.DataGrid.ErrorProviderColumnStyle textBoxColumnStyleSmoothingDeceleration;
        private Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.DataGrid.ErrorProviderColumnStyle textBoxColumnStyleMaximumOffset;
        /// <summary>
        /// Each unit column style has the same MappingName as its value style and is not editable.
        /// Its cells show the unit of the value beside it, through the Unit display option set in
        /// SetupGridModels.
        /// </summary>
        private Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle textBoxColumnStyleTargetUnit;
        private Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle textBoxColumnStyleSmoothingDecelerationUnit;
        private Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle textBoxColumnStyleSmoothingAccelerationUnit;
        private Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle textBoxColumnStyleMaximumForceUnit;
        private Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle textBoxColumnStyleMaximumDistanceUnit;
        private Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle textBoxColumnStyleMaximumOffsetUnit;
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor to initalize _asymmetricRampGeneratorActive true and _maxForceActive true and _maximumOffsetActive true.
        /// </summary>
        public BasicDataLimitsPage() : base()
        {
            InitializeComponent();
            // All three flags start true because InitializeComponent adds all fourteen column
            // styles. The Update methods then remove a pair only when the parameter disagrees with
            // its flag.
            _asymmetricRampGeneratorActive = true;
            _maxForceActive = true;
            _maximumOffsetActive = true;

            // ResizeGrid sizes the table to its rows itself, so the table's own scrolling is
            // switched off here.
            recordTable.AutoScroll = false;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// The OnSelection is called by the parameter pages host if the parameter page is selected.
        /// </summary>
        public override void OnSelection()
        {
            base.OnSelection();
            // The helper is synchronised before any handler or column update runs, so the steps
            // below work on its current state.
            _recordTableConfig.Synchronize();
            // These subscriptions last only while the page is selected. OnDeselection removes each
            // one with a new delegate for the same method, and .NET delegate equality makes that
            // removal match.
            Params.CmmoBase.Plugin.Status.Motion.Moving.ValueChanged += new EventHandler(Moving_ValueChanged);
            Params.CmmoBase.Plugin.Status.Motion.Mode.ValueChanged += new EventHandler(Mode_ValueChanged);
            Params.CmmoBase.Runtime.RecordTable.Selection.Row.ValueChanged += new EventHandler(Row_ValueChanged);
            Params.CmmoBase.Device.Status.HomingValid.ValueChanged += new EventHandler(HomingValid_ValueChanged);
            Params.Drives.Device.Status.TORNETORControlAndEnableOperation.ValueChanged += new EventHandler(TORNETORControlAndEnableOperation_ValueChanged);
            Params.CmmoBase.Data.Controller.RecordTable.List.GetVar().ValidChanged += new EventHandler(RecordTable_ValidChanged);
            Params.CmmoBase.Data.Controller.RecordTable.List.GetVar().ValueChanged += new EventHandler(RecordTable_ValueChanged);
            Translations.LanguageChanged += new EventHandler(TransTable_LanguageChanged);
            // Each Update call returns at once when its flag already matches the parameter. The
            // grid is rebuilt only if something changed while the page was not shown.
            UpdateAsymmetricRampGenerator();
            UpdateMaxForceColumn();
            UpdateMaximumOffsetColumn();
            UpdateButtonEnable();
            // The cell models are applied again even when no column changed, and the current
            // record is coloured again through the helper.
            SetupGridModels();
            ResizeGrid();
        }

        /// <summary>
        /// The OnDeselection is called by the parameter pages host if the parameter page is deselected.
        /// </summary>
        public override void OnDeselection()
        {
            // Removes exactly the handlers added in OnSelection. A handler left here would keep
            // reacting while the page is hidden.
            Params.CmmoBase.Plugin.Status.Motion.Moving.ValueChanged -= new EventHandler(Moving_ValueChanged);
            Params.CmmoBase.Plugin.Status.Motion.Mode.ValueChanged -= new EventHandler(Mode_ValueChanged);
            Params.CmmoBase.Runtime.RecordTable.Selection.Row.ValueChanged -= new EventHandler(Row_ValueChanged);
            Params.CmmoBase.Device.Status.HomingValid.ValueChanged -= new EventHandler(HomingValid_ValueChanged);
            Params.Drives.Device.Status.TORNETORControlAndEnableOperation.ValueChanged -= new EventHandler(TORNETORControlAndEnableOperation_ValueChanged);
            Params.CmmoBase.Data.Controller.RecordTable.List.GetVar().ValidChanged -= new EventHandler(RecordTable_ValidChanged);
            Params.CmmoBase.Data.Controller.RecordTable.List.GetVar().ValueChanged -= new EventHandler(RecordTable_ValueChanged);
            Translations.LanguageChanged -= new EventHandler(TransTable_LanguageChanged);
            // The base class is called last, the reverse of OnSelection where it is called first.
            base.OnDeselection();
        }

        /// <summary>
        /// The IsValid is called by the parameter pages host if close the parameter page.
        /// </summary>
        /// <returns>The method returns a boolean value with true if the variables in the parameter page are valid otherwise false.</returns>
        public override bool IsValid()
        {
            // Checks every record in the list, whether or not its optional columns are shown. It
            // returns false at the first record with any of the five basic data values invalid,
            // and returns true for an empty list.
            foreach (CMMOBaseVarsT.IRecordT record in Params.CmmoBase.Data.Controller.RecordTable.List)
            {
                if (record.BasicData.SmoothingAcceleration.Valid
                    && record.BasicData.SmoothingDeceleration.Valid
                    && record.BasicData.MaximumForce.Valid
                    && record.BasicData.MaximumDistance.Valid
                    && record.BasicData.MaximumOffset.Valid)
                {
                    continue;
                }
                else
                {
                    return false;
                }
            }
            return true;
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// A protected method to set and call method setup grid models modells.
        /// </summary>
        protected override void SetupDataBinding()
        {
            // The grid is bound by the list variable's full name rather than by an object.
            // SetupGridModels runs afterwards because it writes models into the cells of the rows
            // that binding produced.
            this.recordTable.DataSource = Params.CmmoBase.Data.Controller.RecordTable.List.GetVar().FullName;
            SetupGridModels();
        }

        /// <summary>
        /// A protected method to set the data style of grid.
        /// </summary>
        protected override void SetupUnitTypes()
        {
            // These unit type names are the same keys SetupGridModels uses to look up UnitTable
            // entries. Maximum offset has no fixed unit type here; its unit is resolved per row
            // through GetMaximumOffsetUnitType.
            this.textBoxColumnStyleSmoothingAcceleration.DataStyle.UnitType = "Smoothing";
            this.textBoxColumnStyleSmoothingDeceleration.DataStyle.UnitType = "Smoothing";
            this.textBoxColumnStyleMaximumForce.DataStyle.UnitType = "Force";
            this.textBoxColumnStyleMaximumDistance.DataStyle.UnitType = "Position";
        }

        /// <summary>
        /// A protected method to seth the column headers of grid.
        /// </summary>
        protected override void SetupTranslations()
        {
            // Each caption is taken from a translation entry's ID. The multi-column headers set in
            // InitSP and the Update methods use the same translation entries.
            this.recordTable.RowHeaderColumn.Caption = this.Translations.ParameterPageRecordTableHeaderNumber.ID;
            this.comboBoxColumnStyleType.Caption = this.Translations.ParameterPageRecordTableType.ID;
            this.textBoxColumnStyleTarget.Caption = this.Translations.ParameterPageRecordTableTarget.ID;
            this.textBoxColumnStyleSmoothingAcceleration.Caption = this.Translations.ParameterPageRecordTableBasicDataSmoothingAcceleration.ID;
            this.textBoxColumnStyleSmoothingDeceleration.Caption = this.Translations.ParameterPageRecordTableBasicDataSmoothingDeceleration.ID;
            this.textBoxColumnStyleMaximumForce.Caption = this.Translations.ParameterPageRecordTableBasicDataMaximumForce.ID;
            this.textBoxColumnStyleMaximumDistance.Caption = this.Translations.ParameterPageRecordTableBasicDataMaximumDistance.ID;
            this.textBoxColumnStyleMaximumOffset.Caption = this.Translations.ParameterPageRecordTableBasicDataMaximumOffset.ID;
            this.textBoxColumnStyleComment.Caption = this.Translations.ParameterPageRecordTableComment.ID;
        }

        /// <summary>
        /// A protected method to set up the the help information.
        /// </summary>
        protected override void SetupHelp()
        {
            // The page help file and the grid bookmark are set separately, so the grid can point
            // at its own topic inside the page's help.
            this.HelpInfo.HelpFile = "BasicDataLimits";
            this.recordTable.HelpInfo.Bookmark = "RecordTable";
        }

        /// <summary>
        /// A protected method to connect the variables and initialise the record table headers of the basic data limits page.
        /// </summary>
        protected override void InitSP()
        {
            // These subscriptions stay attached for the page's lifetime, not just while it is
            // selected, so column layout follows parameter changes even on a hidden page.
            // CleanupSP removes them again.
            base.InitSP();
            Params.CmmoBase.Data.ApplicationData.UsedFunctions.AsymmetricRampGenerator.ValueChanged += new System.EventHandler(this.AsymmetricRampGenerator_ValueChanged);
            // The helper is created here and not in the constructor. Handlers that may run before
            // InitSP therefore guard against it being null.
            this._recordTableConfig = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util.RecordTableHelper(this.ServiceProvider, this.recordTable);
            Params.CmmoBase.Data.ApplicationData.ControlProfile.ValueChanged += new EventHandler(ControlInterface_Changed);
            Params.CmmoBase.Data.Motor.Operation.OperationMode.ValueChanged += new System.EventHandler(this.MotorOperationMode_ValueChanged);
            Params.CmmoBase.Data.Controller.RecordTable.List.GetVar().InitFinished += new System.EventHandler(this.BasicDataLimitsPage_InitFinished);
            Params.CmmoBase.Data.Controller.RecordTable.List.GetVar().InitStarted += new System.EventHandler(this.BasicDataLimitsPage_InitStarted);
            Params.CmmoBase.Device.Data.RecordNumber.ValueChanged += new System.EventHandler(this.RecordNumber_ValueChanged);
            Params.Drives.Device.Status.Online.ValueChanged += new System.EventHandler(this.Online_ValueChanged);
            this.Params.CmmoBase.Runtime.TestMode.TestModeStarted.ValueChanged += new EventHandler(TestModeStarted_ValueChanged);

            // Each header spans two grid columns, a value and its unit. Header positions run one
            // above the matching column style index. For example, smoothing acceleration is style
            // 3 and gets its header at column 4, matching Insert(3, ...) with header 4 in
            // UpdateAsymmetricRampGenerator.
            this._recordTableConfig.InsertMultiColumnHeader(2, 2, this.Translations.ParameterPageRecordTableTarget.ID, false);
            this._recordTableConfig.InsertMultiColumnHeader(4, 2, this.Translations.ParameterPageRecordTableBasicDataSmoothingAcceleration.ID, false);
            this._recordTableConfig.InsertMultiColumnHeader(6, 2, this.Translations.ParameterPageRecordTableBasicDataSmoothingDeceleration.ID, false);
            this._recordTableConfig.InsertMultiColumnHeader(8, 2, this.Translations.ParameterPageRecordTableBasicDataMaximumForce.ID, false);
            this._recordTableConfig.InsertMultiColumnHeader(10, 2, this.Translations.ParameterPageRecordTableBasicDataMaximumDistance.ID, false);
            this._recordTableConfig.InsertMultiColumnHeader(12, 2, this.Translations.ParameterPageRecordTableBasicDataMaximumOffset.ID, false);
            // Height is fitted to the rows present once the headers are in place.
            ResizeGrid();
        }

        /// <summary>
        /// A protected method to clean up and dispose _recordTableConfig in basic data limits page.
        /// </summary>
        protected override void CleanupSP()
        {
            // The helper is disposed before the variable handlers are removed. The handlers check
            // _recordTableConfig for null, not for a disposed state, so the helper object should
            // not be used after this point.
            _recordTableConfig.Dispose();
            Params.CmmoBase.Data.ApplicationData.UsedFunctions.AsymmetricRampGenerator.ValueChanged -= new System.EventHandler(this.AsymmetricRampGenerator_ValueChanged);
            Params.CmmoBase.Data.ApplicationData.ControlProfile.ValueChanged -= new EventHandler(ControlInterface_Changed);
            Params.CmmoBase.Data.Motor.Operation.OperationMode.ValueChanged -= new System.EventHandler(this.MotorOperationMode_ValueChanged);
            Params.CmmoBase.Data.Controller.RecordTable.List.GetVar().InitFinished -= new System.EventHandler(this.BasicDataLimitsPage_InitFinished);
            Params.CmmoBase.Data.Controller.RecordTable.List.GetVar().InitStarted -= new System.EventHandler(this.BasicDataLimitsPage_InitStarted);
            Params.CmmoBase.Device.Data.RecordNumber.ValueChanged -= new System.EventHandler(this.RecordNumber_ValueChanged);
            Params.Drives.Device.Status.Online.ValueChanged -= new System.EventHandler(this.Online_ValueChanged);
            this.Params.CmmoBase.Runtime.TestMode.TestModeStarted.ValueChanged -= new EventHandler(TestModeStarted_ValueChanged);

            // The base cleanup runs last, mirroring InitSP where the base runs first.
            base.CleanupSP();
        }

        #endregion

        #region Event Handlers

        /// </ Start of the initialisation of the Record Table in basic data limits: clear the SDataGrid datasource and call the Resizegrid method.
        private void BasicDataLimitsPage_InitStarted(object sender, System.EventArgs e)
        {
            // The grid is detached while the record list re-initialises, so it never shows a list
            // in the middle of being rebuilt. ResizeGrid then shrinks it to the rows that are
            // left.
            recordTable.DataSource = null;
            ResizeGrid();
        }

        /// </ End of the initialisation of the Record Table in basic data limits: call the SetupDataBiding method and call the Resizegrid method.
        private void BasicDataLimitsPage_InitFinished(object sender, System.EventArgs e)
        {
            // SetupDataBinding rebinds and reapplies the cell models, because the rows that
            // existed before InitStarted are gone.
            SetupDataBinding();
            ResizeGrid();
        }
        #endregion
        /// </ Changing the variable content of Record Table in basic data limits by updating 
        /// </ the asymmetricRampGenerator variable . 
        private void AsymmetricRampGenerator_ValueChanged(object sender, System.EventArgs e)
        {
            // Adds or removes the deceleration pair only if the ramp generator setting actually
            // changed.
            UpdateAsymmetricRampGenerator();
        }
        /// </ Changing the variable content in baisc data limits by updating the Motor_OperationMode variable.
        private void MotorOperationMode_ValueChanged(object sender, System.EventArgs e)
        {
            // The force column depends on the motor operation mode, so only that column is
            // rechecked.
            this.UpdateMaxForceColumn();
        }

        /// </ Changing the variable content of  RecordNumber. Call the ColorCurrentRecord method.
        private void RecordNumber_ValueChanged(object sender, System.EventArgs e)
        {
            // The helper may not exist yet if the record number changes before InitSP has created
            // it.
            if (_recordTableConfig != null)
            {
                this._recordTableConfig.ColorCurrentRecord();
            }
        }
        /// </ Changing the variable content of  Online_ValueChanged and call the ColorCurrentRecord method.
        private void Online_ValueChanged(object sender, System.EventArgs e)
        {
            // A change of the online state recolours the current record in the same way as a
            // change of the record number.
            if (_recordTableConfig != null)
            {
                this._recordTableConfig.ColorCurrentRecord();
            }
        }
        /// </  Changing the variable content of  Testmode_Start and call the Update Button enable method.
        private void TestModeStarted_ValueChanged(object sender, System.EventArgs e)
        {
            // A running test mode blocks the positioning button, so its enable state is
            // recomputed.
            UpdateButtonEnable();
        }
        /// </ Start the positioning if the positioning button of the record table is clicked.
        private void RecordTable_PositioningClick(object sender, System.EventArgs e)
        {
            // The page does not start motion itself. It sends a named command with empty arguments
            // through the service provider.
            this.ServiceProvider.SendCommand("StartPositioning", CommandEventArgs.Empty);
        }
        /// </ Call the update button enable method if the event update record table positin ocurs and grid . 
        private void RecordTable_UpdatePositioningButton(object sender, System.EventArgs e)
        {
            // also raised while the page is disposed and its grid unloads, after the provider is gone
            if (ServiceProvider != null) UpdateButtonEnable();
        }
        /// <summary>
        /// Changing the variable content of TORNETORControlAndEnableoperation and call Update ButtonEnable method 
        /// </summary>
        /// <param name="sender">The object through which the event is gerated  </param>
        /// <param name="e">The event that occurs after value changes of TORNETORControlAndEnableoperation in record table.</param>
        private void TORNETORControlAndEnableOperation_ValueChanged(object sender, System.EventArgs e)
        {
            // Each of the following handlers feeds one input of UpdateButtonEnable, so any change
            // re-evaluates the whole enable rule.
            UpdateButtonEnable();
        }
        /// <summary>
        /// Changing the variable content of Homing Valid and call update button enable method 
        /// </summary>
        /// <param name="sender">The object through which the event is gerated </param>
        /// <param name="e">The event that occurs after that the homing variable changes.</param>
        private void HomingValid_ValueChanged(object sender, System.EventArgs e)
        {
            UpdateButtonEnable();
        }
        /// <summary>
        /// Changing the variable content of Row and call Update ButtonEnable method.
        /// </summary>
        /// <param name="sender">The object through which the event is gerated </param>
        /// <param name="e">The event that occurs after value changes of the  record table row.</param>
        private void Row_ValueChanged(object sender, System.EventArgs e)
        {
            UpdateButtonEnable();
        }
        /// <summary>
        /// Changing the variable content of Motion Mode and call UpdateButtonEnable method.
        /// </summary>
        /// <param name="sender">The object through which the event is gerated </param>
        /// <param name="e">The event occures after value changed of the motion mode in record table.</param>
        private void Mode_ValueChanged(object sender, System.EventArgs e)
        {
            UpdateButtonEnable();
        }
        /// <summary>
        /// Changing the variable content of moving and call update baton enable method 
        /// </summary>
        /// <param name="sender">The object through which the event is gerated </param>
        /// <param name="e">The event that occurs after the value changed of the variable moving.</param>
        private void Moving_ValueChanged(object sender, System.EventArgs e)
        {
            UpdateButtonEnable();
        }
        /// <summary>
        /// Changing the variables of record table and call the Update ButtonEnable method.
        /// </summary>
        /// <param name="sender">The object through which the event is generated.</param>
        /// <param name="e">The event occures after the changing the variable.</param>
        private void RecordTable_ValidChanged(object sender, System.EventArgs e)
        {
            UpdateButtonEnable();
        }
        /// <summary>
        /// Changing the variable content of valuechanged.
        /// </summary>
        /// <param name="sender">The object through which the event is generated.</param>
        /// <param name="e">The event occures after the changing the value of the variable.</param>
        private void RecordTable_ValueChanged(object sender, System.EventArgs e)
        {
            UpdateButtonEnable();
        }

        /// <summary>
        /// Subscribed to the control profile. Only the maximum offset column depends on that
        /// profile.
        /// </summary>
        private void ControlInterface_Changed(object sender, EventArgs e)
        {
            UpdateMaximumOffsetColumn();
        }

        /// <summary>
        /// column header updating
        /// </summary>
        /// <param name="sender">The object through which the event is generated.</param>
        /// <param name="e">The event occures after language has changed.</param>
        private void TransTable_LanguageChanged(object sender, System.EventArgs e)
        {
            // Rebuilds the cell models after a language change, which also recolours the current
            // record through the helper.
            SetupGridModels();
        }
        /// </ Resizing grid in x and y axis if the record table exists.
        private void ResizeGrid()
        {
            // The guard covers calls made before InitializeComponent has created the table.
            if (this.recordTable != null)
            {
                // Space left inside the page after the table's location and a 5 pixel margin. For
                // example, a client height of 629 with the table at Y 63 leaves 561.
                int tableWidth = this.ClientSize.Width - recordTable.Location.X - 5;
                int tableHeight = this.ClientSize.Height - recordTable.Location.Y - 5;
                // Both sizes have a floor of 100 pixels, so a very small page still shows part of
                // the table.
                if (tableWidth < 100)
                {
                    tableWidth = 100;
                }
                if (tableHeight < 100)
                {
                    tableHeight = 100;
                }
                bool showHScrollBar = this.recordTable.HScrollBar != null ? this.recordTable.HScrollBar.Visible : false;
                // The natural height starts at 2 and adds the height of every row in the grid. For
                // example, three rows of 20 give 62, so a 561 pixel space is cut down to 62.
                int maxTableHeight = 2;
                foreach (SourceGrid2.RowInfo row in this.recordTable.Rows)
                {
                    maxTableHeight += row.Height;
                }
                // A visible horizontal scroll bar needs its own height on top of the rows, or it
                // would cover the last row.
                if (showHScrollBar)
                {
                    maxTableHeight += this.recordTable.HScrollBar.Height;
                }
                if (tableHeight > maxTableHeight)
                {
                    tableHeight = maxTableHeight;
                }
                // The size is set before ColumnsAutoScale, so the columns are scaled to the new
                // width.
                this.recordTable.Size = new System.Drawing.Size(tableWidth, tableHeight);
                this.recordTable.ColumnsAutoScale();
            }
        }

        #region Private Methods
        /// <summary>
        /// Setup all visual and data models of grid depending on visibility for smoothing and Maximum force.
        /// </summary>
        private void SetupGridModels()
        {
            // Value and unit models are built in pairs from the same template, unit table entry
            // and editability handler. Within a pair, they differ only in showing either the value
            // or the unit. The template is the current visual model of row 1, so the grid needs at
            // least one data row here.
            VisualModelUnitEnabled visualModelAccelerationValue = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.DataGrid.VisualModelUnitEnabled(textBoxColumnStyleSmoothingAcceleration.GetCell(1).VisualModel,
                this.ServiceProvider.UnitTable["Smoothing"],
                new VisualModelUnitEnabled.IsEditableHandler(this.IsSmoothingEditable),
                VisualModelUnitEnabled.DisplayOption.Value);

            VisualModelUnitEnabled visualModelAccelerationUnit = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.DataGrid.VisualModelUnitEnabled(textBoxColumnStyleSmoothingAcceleration.GetCell(1).VisualModel,
                this.ServiceProvider.UnitTable["Smoothing"],
                new VisualModelUnitEnabled.IsEditableHandler(this.IsSmoothingEditable),
                VisualModelUnitEnabled.DisplayOption.Unit);

            VisualModelUnitEnabled visualModelMaxDistanceValue = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.DataGrid.VisualModelUnitEnabled(
                textBoxColumnStyleMaximumDistance.GetCell(1).VisualModel,
                this.ServiceProvider.UnitTable["Position"],
                new VisualModelUnitEnabled.IsEditableHandler(this.IsMaximumDistanceEditable),
                VisualModelUnitEnabled.DisplayOption.Value);


            VisualModelUnitEnabled visualModelMaxDistanceUnit = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.DataGrid.VisualModelUnitEnabled(
                textBoxColumnStyleMaximumDistance.GetCell(1).VisualModel,
                this.ServiceProvider.UnitTable["Position"],
                new VisualModelUnitEnabled.IsEditableHandler(this.IsMaximumDistanceEditable),
                VisualModelUnitEnabled.DisplayOption.Unit);

            // Each data model treats the cell as a double and asks the matching handler whether
            // the row may be edited. This lets editability follow the record type row by row.
            DataModelEnabled dataModelAcceleration =
                new DataModelEnabled(typeof(double), new DataModelEnabled.IsEditableHandler(this.IsSmoothingEditable));
            DataModelEnabled dataModelForce =
                new DataModelEnabled(typeof(double), new DataModelEnabled.IsEditableHandler(this.IsMaximumForceEditable));
            DataModelEnabled dataModelDistance =
                new DataModelEnabled(typeof(double), new DataModelEnabled.IsEditableHandler(this.IsMaximumDistanceEditable));
            DataModelEnabled dataModelOffset =
                new DataModelEnabled(typeof(double),
                new DataModelEnabled.IsEditableHandler(this.IsMaximumOffsetEditable));

            // Row 0 is the header row, so data rows start at 1. One model instance is shared by
            // all rows of a column, and it receives the row number through its handler.
            for (int row = 1; row < recordTable.RowsCount; row++)
            {
                textBoxColumnStyleSmoothingAcceleration.GetCell(row).VisualModel = visualModelAccelerationValue;
                textBoxColumnStyleSmoothingAccelerationUnit.GetCell(row).VisualModel = visualModelAccelerationUnit;
                textBoxColumnStyleMaximumDistance.GetCell(row).VisualModel = visualModelMaxDistanceValue;
                textBoxColumnStyleMaximumDistanceUnit.GetCell(row).VisualModel = visualModelMaxDistanceUnit;
                // Unit cells are made unselectable, so selection moves past them to the value
                // cells.
                textBoxColumnStyleSmoothingAccelerationUnit.GetCell(row).Behaviors.Add(Unselectable.Default);
                textBoxColumnStyleMaximumDistanceUnit.GetCell(row).Behaviors.Add(Unselectable.Default);
                textBoxColumnStyleSmoothingAcceleration.GetCell(row).DataModel = dataModelAcceleration;
                textBoxColumnStyleMaximumDistance.GetCell(row).DataModel = dataModelDistance;
            }

            // The optional pairs get models only when their column styles are in the grid.
            // Otherwise their GetCell calls would address columns that are not shown.
            if (_asymmetricRampGeneratorActive)
            {
                VisualModelUnitEnabled visualModelDecelerationValue = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.DataGrid.VisualModelUnitEnabled(textBoxColumnStyleSmoothingDeceleration.GetCell(1).VisualModel,
                this.ServiceProvider.UnitTable["Smoothing"],
                new VisualModelUnitEnabled.IsEditableHandler(this.IsSmoothingEditable),
                VisualModelUnitEnabled.DisplayOption.Value);

                VisualModelUnitEnabled visualModelDecelerationUnit = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.DataGrid.VisualModelUnitEnabled(textBoxColumnStyleSmoothingDeceleration.GetCell(1).VisualModel,
                this.ServiceProvider.UnitTable["Smoothing"],
                new VisualModelUnitEnabled.IsEditableHandler(this.IsSmoothingEditable),
                VisualModelUnitEnabled.DisplayOption.Unit);

                // This deceleration data model uses the same editability rule as acceleration.
                DataModelEnabled dataModelDeceleration = new DataModelEnabled(typeof(double), new DataModelEnabled.IsEditableHandler(this.IsSmoothingEditable)); ;

                for (int row = 1; row < recordTable.RowsCount; row++)
                {
                    textBoxColumnStyleSmoothingDeceleration.GetCell(row).VisualModel = visualModelDecelerationValue;
                    textBoxColumnStyleSmoothingDecelerationUnit.GetCell(row).VisualModel = visualModelDecelerationUnit;
                    textBoxColumnStyleSmoothingDeceleration.GetCell(row).DataModel = dataModelDeceleration;
                    textBoxColumnStyleSmoothingDecelerationUnit.GetCell(row).Behaviors.Add(Unselectable.Default);
                }
            }

            if (_maxForceActive)
            {
                VisualModelUnitEnabled visualModelMaxForceValue = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.DataGrid.VisualModelUnitEnabled(
                textBoxColumnStyleMaximumForce.GetCell(1).VisualModel,
                this.ServiceProvider.UnitTable["Force"],
                new VisualModelUnitEnabled.IsEditableHandler(this.IsMaximumForceEditable),
                VisualModelUnitEnabled.DisplayOption.Value);

                VisualModelUnitEnabled visualModelMaxForceUnit = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.DataGrid.VisualModelUnitEnabled(
                textBoxColumnStyleMaximumForce.GetCell(1).VisualModel,
                this.ServiceProvider.UnitTable["Force"],
                new VisualModelUnitEnabled.IsEditableHandler(this.IsMaximumForceEditable),
                VisualModelUnitEnabled.DisplayOption.Unit);

                for (int row = 1; row < recordTable.RowsCount; row++)
                {
                    textBoxColumnStyleMaximumForce.GetCell(row).VisualModel = visualModelMaxForceValue;
                    textBoxColumnStyleMaximumForceUnit.GetCell(row).VisualModel = visualModelMaxForceUnit;
                    textBoxColumnStyleMaximumForceUnit.GetCell(row).Behaviors.Add(Unselectable.Default);
                    textBoxColumnStyleMaximumForce.GetCell(row).DataModel = dataModelForce;
                }
            }

            if (_maximumOffsetActive)
            {
                // Unlike the fixed unit models, offset cells ask GetMaximumOffsetUnitType per row,
                // so their unit follows that row's target unit type.
                VisualModelDynamicUnit visualModelOffsetValue = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.DataGrid.VisualModelDynamicUnit(
                    textBoxColumnStyleMaximumOffset.GetCell(1).VisualModel,
                    new VisualModelDynamicUnit.GetUnitTypeHandler(this.GetMaximumOffsetUnitType),
                    new VisualModelDynamicUnit.IsEditableHandler(this.IsMaximumOffsetEditable),
                    VisualModelDynamicUnit.DisplayOption.Value);

                VisualModelDynamicUnit visualModelOffsetUnit = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.DataGrid.VisualModelDynamicUnit(
                    textBoxColumnStyleMaximumOffset.GetCell(1).VisualModel,
                    new VisualModelDynamicUnit.GetUnitTypeHandler(this.GetMaximumOffsetUnitType),
                    new VisualModelDynamicUnit.IsEditableHandler(this.IsMaximumOffsetEditable),
                    VisualModelDynamicUnit.DisplayOption.Unit);

                for (int row = 1; row < recordTable.RowsCount; row++)
                {
                    textBoxColumnStyleMaximumOffset.GetCell(row).VisualModel = visualModelOffsetValue;
                    textBoxColumnStyleMaximumOffsetUnit.GetCell(row).VisualModel = visualModelOffsetUnit;
                    textBoxColumnStyleMaximumOffsetUnit.GetCell(row).Behaviors.Add(Unselectable.Default);
                    textBoxColumnStyleMaximumOffset.GetCell(row).DataModel = dataModelOffset;
                }
            }

            // The helper's own models are applied after the page's models, and the current record
            // is recoloured last. Before InitSP the helper is missing, so this step is skipped.
            if (_recordTableConfig != null)
            {
                this._recordTableConfig.SetupGridModels();
                this._recordTableConfig.ColorCurrentRecord();
            }
        }
        /// <summary>
        /// Update the value of AsymmetricRampGenerator by setting the datasource of SDatagrid as null and rearranging the smoothing columns of SDatagrid.
        /// </summary>
        private void UpdateAsymmetricRampGenerator()
        {
            // Returning early when nothing changed keeps repeated calls from OnSelection from
            // inserting the same column styles twice.
            bool asymmetricRampGeneratorNew = Params.CmmoBase.Data.ApplicationData.UsedFunctions.AsymmetricRampGenerator.Value;

            if (asymmetricRampGeneratorNew == _asymmetricRampGeneratorActive)
                return;

            _asymmetricRampGeneratorActive = asymmetricRampGeneratorNew;

            // Between BeginInit and EndInit the grid is unbound, so column styles can be removed
            // and inserted without rows being rebuilt at each step.
            this.recordTable.BeginInit();
            this.recordTable.DataSource = null;

            if (_asymmetricRampGeneratorActive)
            {
                // The acceleration pair is removed and reinserted at styles 3 and 4, so it sits
                // directly before the deceleration pair at 5 and 6. Each pair gets its own header,
                // at columns 4 and 6.
                this.recordTable.ColumnStyles.Remove(textBoxColumnStyleSmoothingAcceleration);
                this.recordTable.ColumnStyles.Remove(textBoxColumnStyleSmoothingAccelerationUnit);
                this.recordTable.ColumnStyles.Insert(3, this.textBoxColumnStyleSmoothingAcceleration);
                this.recordTable.ColumnStyles.Insert(4, this.textBoxColumnStyleSmoothingAccelerationUnit);

                _recordTableConfig.InsertMultiColumnHeader(4, 2, this.Translations.ParameterPageRecordTableBasicDataSmoothingAcceleration.ID, false);

                this.recordTable.ColumnStyles.Insert(5, this.textBoxColumnStyleSmoothingDeceleration);
                this.recordTable.ColumnStyles.Insert(6, this.textBoxColumnStyleSmoothingDecelerationUnit);

                _recordTableConfig.InsertMultiColumnHeader(6, 2, this.Translations.ParameterPageRecordTableBasicDataSmoothingDeceleration.ID, false);
            }
            else
            {
                // Without the asymmetric ramp generator, only the acceleration pair remains, at
                // styles 3 and 4. Its header at column 4 uses the combined acceleration and
                // deceleration caption. Every later pair moves down by two, which the other Update
                // methods allow for.
                this.recordTable.ColumnStyles.Remove(textBoxColumnStyleSmoothingAcceleration);
                this.recordTable.ColumnStyles.Remove(textBoxColumnStyleSmoothingAccelerationUnit);
                this.recordTable.ColumnStyles.Remove(textBoxColumnStyleSmoothingDeceleration);
                this.recordTable.ColumnStyles.Remove(textBoxColumnStyleSmoothingDecelerationUnit);
                this.recordTable.ColumnStyles.Insert(3, this.textBoxColumnStyleSmoothingAcceleration);
                this.recordTable.ColumnStyles.Insert(4, this.textBoxColumnStyleSmoothingAccelerationUnit);

                _recordTableConfig.InsertMultiColumnHeader(4, 2, this.Translations.ParameterPageRecordTableBasicDataSmoothingAccelerationDeceleration.ID, false);
            }

            // The grid is rebound after the new layout is in place. SetupGridModels then assigns
            // models to the new cells, including the deceleration cells when that pair is back.
            this.recordTable.DataSource = Params.CmmoBase.Data.Controller.RecordTable.List.GetVar().FullName;
            this.recordTable.EndInit(false);

            SetupGridModels();
        }
        /// <summary>
        /// Update the MaxForce by adjusting Motoroperationmode and setting the datasource of SDatagrid as null and calling all other methods of SDatagrid.
        /// </summary>
        private void UpdateMaxForceColumn()
        {
            // The force pair is shown only when the motor operation mode is Controlled.
            bool maximumForceNew = Params.CmmoBase.Data.Motor.Operation.OperationMode.Value == CMMOBaseVarsT.MotorOperationModesEnum.Controlled;

            if (maximumForceNew == _maxForceActive)
                return;

            _maxForceActive = maximumForceNew;

            this.recordTable.BeginInit();
            this.recordTable.DataSource = null;

            // Style index 7 is the force position when every pair before it is present. Without
            // the deceleration pair it becomes 5, and the header then goes at column 6.
            int column = 7;
            if (!_asymmetricRampGeneratorActive)
                column -= 2;

            if (_maxForceActive)
            {
                this.recordTable.ColumnStyles.Insert(column, this.textBoxColumnStyleMaximumForce);
                this.recordTable.ColumnStyles.Insert(column + 1, this.textBoxColumnStyleMaximumForceUnit);

                _recordTableConfig.InsertMultiColumnHeader(column + 1, 2, this.Translations.ParameterPageRecordTableBasicDataMaximumForce.ID, false);
            }
            else
            {
                // Removal works by object, so no index is needed and the position of other columns
                // does not matter.
                this.recordTable.ColumnStyles.Remove(textBoxColumnStyleMaximumForce);
                this.recordTable.ColumnStyles.Remove(textBoxColumnStyleMaximumForceUnit);
            }

            this.recordTable.DataSource = Params.CmmoBase.Data.Controller.RecordTable.List.GetVar().FullName;
            this.recordTable.EndInit(false);

            SetupGridModels();
        }
        /// <summary>
        /// Update the MaxOffset column depending on the control profile by setting the datasource of SDatagrid as null and calling all other methods of SDatagrid.
        /// </summary>
        private void UpdateMaximumOffsetColumn()
        {
            // The offset pair is shown for every control profile except ValveType.
            bool maximumOffsetNew = Params.CmmoBase.Data.ApplicationData.ControlProfile.Value != CMMOBaseVarsT.ControlProfilesEnum.ValveType;

            if (maximumOffsetNew == _maximumOffsetActive)
                return;

            _maximumOffsetActive = maximumOffsetNew;

            this.recordTable.BeginInit();
            this.recordTable.DataSource = null;

            // Style index 11 is the offset position with all pairs present, minus two for each
            // missing pair. For example, with neither the deceleration pair nor the force pair
            // present it is 7, and the header goes at column 8.
            int column = 11;
            if (!_asymmetricRampGeneratorActive)
                column -= 2;
            if (!_maxForceActive)
                column -= 2;

            if (_maximumOffsetActive)
            {
                this.recordTable.ColumnStyles.Insert(column, this.textBoxColumnStyleMaximumOffset);
                this.recordTable.ColumnStyles.Insert(column + 1, this.textBoxColumnStyleMaximumOffsetUnit);

                _recordTableConfig.InsertMultiColumnHeader(column + 1, 2, this.Translations.ParameterPageRecordTableBasicDataMaximumOffset.ID, false);
            }
            else
            {
                this.recordTable.ColumnStyles.Remove(textBoxColumnStyleMaximumOffset);
                this.recordTable.ColumnStyles.Remove(textBoxColumnStyleMaximumOffsetUnit);
            }

            this.recordTable.DataSource = Params.CmmoBase.Data.Controller.RecordTable.List.GetVar().FullName;
            this.recordTable.EndInit(false);

            SetupGridModels();
        }

        /// <summary>
        /// Grid rows start after the header row, so grid row n reads list record n - 1. Smoothing
        /// is locked for the ForceSL and ForceSLO record types.
        /// </summary>
        private bool IsSmoothingEditable(int tableRow)
        {
            CMMOBaseVarsT.RecordTypesEnum recordType = Params.CmmoBase.Data.Controller.RecordTable.List[tableRow - 1].Type.Value;
            return recordType != CMMOBaseVarsT.RecordTypesEnum.ForceSL && recordType != CMMOBaseVarsT.RecordTypesEnum.ForceSLO;
        }

        /// <summary>
        /// Maximum force is locked for the same two record types as smoothing.
        /// </summary>
        private bool IsMaximumForceEditable(int tableRow)
        {
            CMMOBaseVarsT.RecordTypesEnum recordType = Params.CmmoBase.Data.Controller.RecordTable.List[tableRow - 1].Type.Value;
            return recordType != CMMOBaseVarsT.RecordTypesEnum.ForceSL && recordType != CMMOBaseVarsT.RecordTypesEnum.ForceSLO;
        }

        /// <summary>
        /// Unlike the other limits, this one lists the record types where editing is allowed:
        /// VelocitySL, ForceSL and Inactive. Every other type is read-only.
        /// </summary>
        private bool IsMaximumDistanceEditable(int tableRow)
        {
            CMMOBaseVarsT.RecordTypesEnum recordType = Params.CmmoBase.Data.Controller.RecordTable.List[tableRow - 1].Type.Value;
            return recordType == CMMOBaseVarsT.RecordTypesEnum.VelocitySL ||
                recordType == CMMOBaseVarsT.RecordTypesEnum.ForceSL ||
                recordType == CMMOBaseVarsT.RecordTypesEnum.Inactive;
        }

        /// <summary>
        /// Maximum offset follows the same rule as smoothing and force.
        /// </summary>
        private bool IsMaximumOffsetEditable(int tableRow)
        {
            CMMOBaseVarsT.RecordTypesEnum recordType = Params.CmmoBase.Data.Controller.RecordTable.List[tableRow - 1].Type.Value;
            return recordType != CMMOBaseVarsT.RecordTypesEnum.ForceSL && recordType != CMMOBaseVarsT.RecordTypesEnum.ForceSLO;
        }

        /// <summary>
        /// The offset unit follows the helper's target unit type for the same grid row.
        /// </summary>
        private UnitType GetMaximumOffsetUnitType(int tableRow)
        {
            return this._recordTableConfig.GetTargetUnitType(tableRow);
        }

        /// <summary>
        /// While a motion is running, the button stays usable only during positioning and outside
        /// test mode. Without motion, it depends on the selected record.
        /// </summary>
        private void UpdateButtonEnable()
        {
            bool testModeStarted = this.Params.CmmoBase.Runtime.TestMode.TestModeStarted.Value;

            if (Params.CmmoBase.Plugin.Status.Motion.Moving.Value)
            {
                if (Params.CmmoBase.Plugin.Status.Motion.Mode.Value == CMMOBaseVarsT.MotionModeEnum.Positioning)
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
                // A negative selection row means no record is selected, and the button is
                // disabled. The row is used directly as a list index, unlike the editability
                // handlers, which take grid rows and subtract one.
                int row = Params.CmmoBase.Runtime.RecordTable.Selection.Row.Value;

                if (row >= 0)
                {
                    bool homingEnable = Params.CmmoBase.Device.Status.HomingValid.Value;
                    bool controlWord41 = this.Params.Drives.Device.Status.TORNETORControlAndEnableOperation.Value;
                    bool recordValid = Params.CmmoBase.Data.Controller.RecordTable.List[row].GetVar().Valid;
                    bool recordVisible = Params.CmmoBase.Data.Controller.RecordTable.List[row].Visible.Value;

                    // Starting a record requires all of these: valid homing, TORNETOR control with
                    // operation enabled, a valid and visible selected record, and no running test
                    // mode.
                    recordTable.PositioningButtonEnable = homingEnable && controlWord41 && recordValid && recordVisible && !testModeStarted;
                }
                else
                {
                    recordTable.PositioningButtonEnable = false;
                }
            }
        }
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here. The helper and the variable handlers
            // are released in CleanupSP.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.recordTable = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.CmmoBasePositionTable();
            this.comboBoxColumnStyleType = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.DataGrid.EnhancedEnumColumnStyle();
            this.textBoxColumnStyleTarget = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.DataGrid.ErrorProviderColumnStyle();
            this.textBoxColumnStyleTargetUnit = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
            this.textBoxColumnStyleSmoothingAcceleration = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.DataGrid.ErrorProviderColumnStyle();
            this.textBoxColumnStyleSmoothingAccelerationUnit = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
            this.textBoxColumnStyleSmoothingDeceleration = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.DataGrid.ErrorProviderColumnStyle();
            this.textBoxColumnStyleSmoothingDecelerationUnit = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
            this.textBoxColumnStyleMaximumForce = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.DataGrid.ErrorProviderColumnStyle();
            this.textBoxColumnStyleMaximumForceUnit = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
            this.textBoxColumnStyleMaximumDistance = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.DataGrid.ErrorProviderColumnStyle();
            this.textBoxColumnStyleMaximumDistanceUnit = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
            this.textBoxColumnStyleMaximumOffset = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.DataGrid.ErrorProviderColumnStyle();
            this.textBoxColumnStyleMaximumOffsetUnit = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
            this.textBoxColumnStyleComment = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.DataGrid.ErrorProviderColumnStyle();
            ((System.ComponentModel.ISupportInitialize)(this.recordTable)).BeginInit();
            this.SuspendLayout();
            // 
            // recordTable
            // 
            this.recordTable.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.recordTable.Autosort = false;
            this.recordTable.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.recordTable.ColumnScaleMode = Zallevia.EditorSDK.Forms.Grid.ColScaleModes.Caption;
            this.recordTable.ColumnStyles.AddRange(new Zallevia.EditorSDK.Forms.Grid.ColumnStyle[] {
            this.comboBoxColumnStyleType,
            this.textBoxColumnStyleTarget,
            this.textBoxColumnStyleTargetUnit,
            this.textBoxColumnStyleSmoothingAcceleration,
            this.textBoxColumnStyleSmoothingAccelerationUnit,
            this.textBoxColumnStyleSmoothingDeceleration,
            this.textBoxColumnStyleSmoothingDecelerationUnit,
            this.textBoxColumnStyleMaximumForce,
            this.textBoxColumnStyleMaximumForceUnit,
            this.textBoxColumnStyleMaximumDistance,
            this.textBoxColumnStyleMaximumDistanceUnit,
            this.textBoxColumnStyleMaximumOffset,
            this.textBoxColumnStyleMaximumOffsetUnit,
            this.textBoxColumnStyleComment});
            this.recordTable.ContextMenuStyle = SourceGrid2.ContextMenuStyle.CopyPasteSelection;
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
            this.recordTable.RowHeaderColumn.DataStyle.ToolTipText = null;
            this.recordTable.RowHeaderColumn.HeaderHeight = 40;
            this.recordTable.RowHeaderColumn.HeaderStyle.ToolTipText = null;
            this.recordTable.RowHeaderColumn.Width = 30;
            this.recordTable.SelectedRowIndexVarName = "CmmoBase.Runtime.RecordTable.Selection.Row";
            this.recordTable.ShowPositioningButton = true;
            this.recordTable.Size = new System.Drawing.Size(812, 25217);
            this.recordTable.SizeMode = Zallevia.TORNETOR.PlugInBase.Drives.Forms.DrivesTable.SizeModeType.AutoScale;
            this.recordTable.SmallImageList = null;
            this.recordTable.SpecialKeys = SourceGrid2.GridSpecialKeys.Default;
            this.recordTable.TabIndex = 0;
            this.recordTable.UpdatePositioningButton += new System.EventHandler(this.RecordTable_UpdatePositioningButton);
            this.recordTable.PositioningClick += new System.EventHandler(this.RecordTable_PositioningClick);
            // 
            // comboBoxColumnStyleType
            // 
            this.comboBoxColumnStyleType.Caption = "Typ";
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
            this.textBoxColumnStyleTargetUnit.DataStyle.DisplayFormat.ReadOnly = false;
            this.textBoxColumnStyleTargetUnit.DataStyle.EditFormat.ReadOnly = false;
            this.textBoxColumnStyleTargetUnit.DataStyle.ToolTipText = null;
            this.textBoxColumnStyleTargetUnit.DisplayEnableMapping = "Visible";
            this.textBoxColumnStyleTargetUnit.Editable = false;
            this.textBoxColumnStyleTargetUnit.HeaderStyle.ToolTipText = null;
            this.textBoxColumnStyleTargetUnit.MappingName = "TargetX";
            this.textBoxColumnStyleTargetUnit.Width = 40;
            // 
            // textBoxColumnStyleSmoothingAcceleration
            // 
            this.textBoxColumnStyleSmoothingAcceleration.Caption = "Ruck-\\nbegr\\.\\ Beschl\\.";
            this.textBoxColumnStyleSmoothingAcceleration.DataStyle.DisplayFormat.ReadOnly = false;
            this.textBoxColumnStyleSmoothingAcceleration.DataStyle.EditFormat.ReadOnly = false;
            this.textBoxColumnStyleSmoothingAcceleration.DataStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleRight;
            this.textBoxColumnStyleSmoothingAcceleration.DataStyle.ToolTipText = null;
            this.textBoxColumnStyleSmoothingAcceleration.DisplayEnableMapping = "Visible";
            this.textBoxColumnStyleSmoothingAcceleration.HeaderStyle.ToolTipText = null;
            this.textBoxColumnStyleSmoothingAcceleration.MappingName = "BasicData.SmoothingAcceleration";
            this.textBoxColumnStyleSmoothingAcceleration.Width = 80;
            // 
            // textBoxColumnStyleSmoothingAccelerationUnit
            // 
            this.textBoxColumnStyleSmoothingAccelerationUnit.Caption = "Einheit";
            this.textBoxColumnStyleSmoothingAccelerationUnit.DataStyle.DisplayFormat.ReadOnly = false;
            this.textBoxColumnStyleSmoothingAccelerationUnit.DataStyle.EditFormat.ReadOnly = false;
            this.textBoxColumnStyleSmoothingAccelerationUnit.DataStyle.ToolTipText = null;
            this.textBoxColumnStyleSmoothingAccelerationUnit.DisplayEnableMapping = "Visible";
            this.textBoxColumnStyleSmoothingAccelerationUnit.Editable = false;
            this.textBoxColumnStyleSmoothingAccelerationUnit.HeaderStyle.ToolTipText = null;
            this.textBoxColumnStyleSmoothingAccelerationUnit.MappingName = "BasicData.SmoothingAcceleration";
            this.textBoxColumnStyleSmoothingAccelerationUnit.Width = 45;
            // 
            // textBoxColumnStyleSmoothingDeceleration
            // 
            this.textBoxColumnStyleSmoothingDeceleration.Caption = "Ruck-\\nbegr\\.\\ Verz\\.";
            this.textBoxColumnStyleSmoothingDeceleration.DataStyle.DisplayFormat.ReadOnly = false;
            this.textBoxColumnStyleSmoothingDeceleration.DataStyle.EditFormat.ReadOnly = false;
            this.textBoxColumnStyleSmoothingDeceleration.DataStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleRight;
            this.textBoxColumnStyleSmoothingDeceleration.DataStyle.ToolTipText = null;
            this.textBoxColumnStyleSmoothingDeceleration.DisplayEnableMapping = "Visible";
            this.textBoxColumnStyleSmoothingDeceleration.HeaderStyle.ToolTipText = null;
            this.textBoxColumnStyleSmoothingDeceleration.MappingName = "BasicData.SmoothingDeceleration";
            this.textBoxColumnStyleSmoothingDeceleration.Width = 80;
            // 
            // textBoxColumnStyleSmoothingDecelerationUnit
            // 
            this.textBoxColumnStyleSmoothingDecelerationUnit.Caption = "Einheit";
            this.textBoxColumnStyleSmoothingDecelerationUnit.DataStyle.DisplayFormat.ReadOnly = false;
            this.textBoxColumnStyleSmoothingDecelerationUnit.DataStyle.EditFormat.ReadOnly = false;
            this.textBoxColumnStyleSmoothingDecelerationUnit.DataStyle.ToolTipText = null;
            this.textBoxColumnStyleSmoothingDecelerationUnit.DisplayEnableMapping = "Visible";
            this.textBoxColumnStyleSmoothingDecelerationUnit.Editable = false;
            this.textBoxColumnStyleSmoothingDecelerationUnit.HeaderStyle.ToolTipText = null;
            this.textBoxColumnStyleSmoothingDecelerationUnit.MappingName = "BasicData.SmoothingDeceleration";
            this.textBoxColumnStyleSmoothingDecelerationUnit.Width = 45;
            // 
            // textBoxColumnStyleMaximumForce
            // 
            this.textBoxColumnStyleMaximumForce.Caption = "Max\\.\\nKraft";
            this.textBoxColumnStyleMaximumForce.DataStyle.DisplayFormat.FormatString = "CF";
            this.textBoxColumnStyleMaximumForce.DataStyle.DisplayFormat.ReadOnly = false;
            this.textBoxColumnStyleMaximumForce.DataStyle.EditFormat.FormatString = "CF";
            this.textBoxColumnStyleMaximumForce.DataStyle.EditFormat.ReadOnly = false;
            this.textBoxColumnStyleMaximumForce.DataStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleRight;
            this.textBoxColumnStyleMaximumForce.DataStyle.ToolTipText = null;
            this.textBoxColumnStyleMaximumForce.DisplayEnableMapping = "Visible";
            this.textBoxColumnStyleMaximumForce.HeaderStyle.ToolTipText = null;
            this.textBoxColumnStyleMaximumForce.MappingName = "BasicData.MaximumForce";
            this.textBoxColumnStyleMaximumForce.Width = 80;
            // 
            // textBoxColumnStyleMaximumForceUnit
            // 
            this.textBoxColumnStyleMaximumForceUnit.Caption = "Einheit";
            this.textBoxColumnStyleMaximumForceUnit.DataStyle.DisplayFormat.ReadOnly = false;
            this.textBoxColumnStyleMaximumForceUnit.DataStyle.EditFormat.ReadOnly = false;
            this.textBoxColumnStyleMaximumForceUnit.DataStyle.ToolTipText = null;
            this.textBoxColumnStyleMaximumForceUnit.DisplayEnableMapping = "Visible";
            this.textBoxColumnStyleMaximumForceUnit.Editable = false;
            this.textBoxColumnStyleMaximumForceUnit.HeaderStyle.ToolTipText = null;
            this.textBoxColumnStyleMaximumForceUnit.MappingName = "BasicData.MaximumForce";
            this.textBoxColumnStyleMaximumForceUnit.Width = 40;
            // 
            // textBoxColumnStyleMaximumDistance
            // 
            this.textBoxColumnStyleMaximumDistance.Caption = "Max\\.\\ Weg\\n\\[mm]";
            this.textBoxColumnStyleMaximumDistance.DataStyle.DisplayFormat.ReadOnly = false;
            this.textBoxColumnStyleMaximumDistance.DataStyle.EditFormat.ReadOnly = false;
            this.textBoxColumnStyleMaximumDistance.DataStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleRight;
            this.textBoxColumnStyleMaximumDistance.DataStyle.ToolTipText = null;
            this.textBoxColumnStyleMaximumDistance.DisplayEnableMapping = "Visible";
            this.textBoxColumnStyleMaximumDistance.HeaderStyle.ToolTipText = null;
            this.textBoxColumnStyleMaximumDistance.MappingName = "BasicData.MaximumDistance";
            this.textBoxColumnStyleMaximumDistance.Width = 72;
            // 
            // textBoxColumnStyleMaximumDistanceUnit
            // 
            this.textBoxColumnStyleMaximumDistanceUnit.Caption = "Einheit";
            this.textBoxColumnStyleMaximumDistanceUnit.DataStyle.DisplayFormat.ReadOnly = false;
            this.textBoxColumnStyleMaximumDistanceUnit.DataStyle.EditFormat.ReadOnly = false;
            this.textBoxColumnStyleMaximumDistanceUnit.DataStyle.ToolTipText = null;
            this.textBoxColumnStyleMaximumDistanceUnit.DisplayEnableMapping = "Visible";
            this.textBoxColumnStyleMaximumDistanceUnit.Editable = false;
            this.textBoxColumnStyleMaximumDistanceUnit.HeaderStyle.ToolTipText = null;
            this.textBoxColumnStyleMaximumDistanceUnit.MappingName = "BasicData.MaximumDistance";
            this.textBoxColumnStyleMaximumDistanceUnit.Width = 40;
            // 
            // textBoxColumnStyleMaximumOffset
            // 
            this.textBoxColumnStyleMaximumOffset.Caption = "Max\\.\\ \\nRegelabw\\.";
            this.textBoxColumnStyleMaximumOffset.DataStyle.DisplayFormat.ReadOnly = false;
            this.textBoxColumnStyleMaximumOffset.DataStyle.EditFormat.ReadOnly = false;
            this.textBoxColumnStyleMaximumOffset.DataStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleRight;
            this.textBoxColumnStyleMaximumOffset.DataStyle.ToolTipText = null;
            this.textBoxColumnStyleMaximumOffset.DisplayEnableMapping = "Visible";
            this.textBoxColumnStyleMaximumOffset.HeaderStyle.ToolTipText = null;
            this.textBoxColumnStyleMaximumOffset.MappingName = "BasicData.MaximumOffset";
            this.textBoxColumnStyleMaximumOffset.Width = 72;
            // 
            // textBoxColumnStyleMaximumOffsetUnit
            // 
            this.textBoxColumnStyleMaximumOffsetUnit.Caption = "Einheit";
            this.textBoxColumnStyleMaximumOffsetUnit.DataStyle.DisplayFormat.ReadOnly = false;
            this.textBoxColumnStyleMaximumOffsetUnit.DataStyle.EditFormat.ReadOnly = false;
            this.textBoxColumnStyleMaximumOffsetUnit.DataStyle.ToolTipText = null;
            this.textBoxColumnStyleMaximumOffsetUnit.DisplayEnableMapping = "Visible";
            this.textBoxColumnStyleMaximumOffsetUnit.Editable = false;
            this.textBoxColumnStyleMaximumOffsetUnit.HeaderStyle.ToolTipText = null;
            this.textBoxColumnStyleMaximumOffsetUnit.MappingName = "BasicData.MaximumOffset";
            this.textBoxColumnStyleMaximumOffsetUnit.Width = 40;
            // 
            // textBoxColumnStyleComment
            // 
            this.textBoxColumnStyleComment.Caption = "Kommentar";
            this.textBoxColumnStyleComment.DataStyle.DisplayFormat.ReadOnly = false;
            this.textBoxColumnStyleComment.DataStyle.EditFormat.ReadOnly = false;
            this.textBoxColumnStyleComment.DataStyle.ToolTipText = null;
            this.textBoxColumnStyleComment.DisplayEnableMapping = "Visible";
            this.textBoxColumnStyleComment.HeaderStyle.ToolTipText = null;
            this.textBoxColumnStyleComment.MappingName = "Comment";
            this.textBoxColumnStyleComment.Width = 100;
            // 
            // BasicDataLimitsPage
            // 
            this.AutoScroll = false;
            this.Controls.Add(this.recordTable);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "BasicDataLimitsPage";
            this.Size = new System.Drawing.Size(1500, 629);
            this.Controls.SetChildIndex(this.recordTable, 0);
            ((System.ComponentModel.ISupportInitialize)(this.recordTable)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
