/*
 * Shows one axis's position list as an editable grid, with a button that starts or stops
 * positioning to the selected entry and a button that toggles direct positioning mode. The grid is
 * bound by variable name to the position list, and its selected row is written to the plugin's
 * position-list index. OnSelection, OnDeselection and the grid's own events use that index.
 * Changes to the moving, positioning, movement-allowed and homing states all lead to
 * UpdateButtonEnable, which works out whether the positioning button is enabled and active. InitSP
 * wires the grid and per-cell models, and CleanupSP removes the handlers InitSP added to the
 * grid's validation event and the encoder setting. The choices in the sequence column are rebuilt
 * whenever the encoder setting changes.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Forms.Grid;
using Zallevia.EditorSDK.Data;
using Zallevia.Common.Translation;
using Zallevia.TORNETOR.PlugInBase.Communication.CommunicationObjectsInterface;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Dialogs;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.SyncUnits;
using SourceGrid2.DataModels;
using SourceGrid2.Cells;
using SourceGrid2.Cells.Real;
using SourceGrid2.VisualModels;
using SourceGrid2;
using SourceLibrary.Drawing;
using Reflection = System.Reflection;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Panels.Controller.PositionSetTable
{
    public class PositionListPanel : AxisPage
    {
        private System.ComponentModel.IContainer components = null; 
        
        private Zallevia.EditorSDK.Forms.Button buttonDirectPositioningMode;
        private TextBoxColumnStyle commentColumn;
        private TextBoxColumnStyle destinationColumn;
        private ComboBoxColumnStyle modeColumn;
        private ComboBoxColumnStyle nextColumn;
        /// <summary>
        /// Grid bound to the position list; its column order follows the ColumnStyles range in
        /// InitializeComponent, after the row-header column.
        /// </summary>
        private PositionTable positionTable;
        private ComboBoxColumnStyle profileColumn;
        private ComboBoxColumnStyle sequenceColumn;
        private TextBoxColumnStyle valueColumn;

        /// <summary>
        /// Leaves the designer captions, the empty help file and the unit type "Position"
        /// unchanged, because translation keys, bookmarks and the axis unit type are only set by
        /// the other constructor.
        /// </summary>
        public PositionListPanel()
        {
            this.InitializeComponent();
        }

        public PositionListPanel(AxisPageConfiguration configuration)
            : base(configuration)
        {
            this.InitializeComponent();

            this.SetTranslationKeys();
            this.SetBookmarks();

            // Must follow InitializeComponent, which creates valueColumn; replaces the designer's
            // fixed "Position" unit type with the one for this axis.
            this.valueColumn.DataStyle.UnitType = UnitTypeManager.GetPositionUnitType(this.AxisIndex);
        }

        public override CommunicationAdapter CommunicationAdapter
        {
            // Builds a new adapter on each access, with 63 synchronisation units for indices 0 to
            // 62, and one upload and one download method name for this axis.
            get
            {
                ArrayList synchronisationUnits = new ArrayList();
                for (int i = 0; i < 63; i++)
                {
                    synchronisationUnits.Add(new SyncUnitPosition(this.ServiceProvider, i));
                }
                return new AxisCommunicationAdapter(this.AxisIndex, Translations.TreeViewPositionSetPanel.ID,
                    new String[] { CommunicationMethodsManager.GetMethodUploadPagePositionSetTablePositions(AxisIndex) }, 
                    new String[] { CommunicationMethodsManager.GetMethodDownloadPagePositionSetTablePositions(AxisIndex) },
                    (SynchronisationUnit[])synchronisationUnits.ToArray(typeof(SynchronisationUnit)));
            }
        }

        public override void OnSelection()
        {
            Params.Runtime.Device.State.Mode.Moving.AsyncValueChanged += ButtonEnableValueChanged;
            Params.Runtime.Device.State.MovementAllowed.AsyncValueChanged += ButtonEnableValueChanged;
            // Every handler added here is removed in OnDeselection; without the matching removal,
            // a page that is selected again would run each update once more per change.
            Params.Cmmx.Axis.Controller.PositionTable.PositionList.GetVar().AsyncValueChanged += ButtonEnableValueChanged;
            Params.Cmmx.Axis.Device.State.HomingValid.AsyncValueChanged += HomingValidValueChanged;

            // Index 0 selects the first entry, so the button state is worked out against a real
            // row as soon as the page is shown.
            Params.Cmmx.Axis.Plugin.PositionListIndex.Value = 0;
            Params.Cmmx.Axis.Plugin.PositionTableSelected.Value = true;

            this.UpdateButtonEnable();
        }

        public override void OnDeselection()
        {
            Params.Runtime.Device.State.Mode.Moving.AsyncValueChanged -= ButtonEnableValueChanged;
            Params.Runtime.Device.State.MovementAllowed.AsyncValueChanged -= ButtonEnableValueChanged;
            Params.Cmmx.Axis.Controller.PositionTable.PositionList.GetVar().AsyncValueChanged -= ButtonEnableValueChanged;
            Params.Cmmx.Axis.Device.State.HomingValid.AsyncValueChanged -= HomingValidValueChanged;

            // Setting the index to -1 makes any later UpdateButtonEnable call fall into its
            // disabled branch.
            Params.Cmmx.Axis.Plugin.PositionListIndex.Value = -1;
            Params.Cmmx.Axis.Plugin.PositionTableSelected.Value = false;

            // Stop the profile generator
            if (Params.Runtime.Device.State.Mode.Positioning.Value)
            {
                // A stop is sent only while positioning is active; otherwise leaving the page
                // sends no command.
                this.ServiceProvider.SendCommand("StopCommand", new CommandEventArgs(null));
            }
        }

        public override bool IsValid()
        {
            // The page counts as valid exactly when the whole position-list variable reports
            // Valid.
            return Params.Cmmx.Axis.Controller.PositionTable.PositionList.GetVar().Valid;
        }

        protected override void InitSP()
        {
            base.InitSP();

            // Explicitly disable AutoScroll
            this.AutoScroll = false;

            // The grid is bound by the variable's full name, not by an object reference.
            this.positionTable.DataSource = Params.Cmmx.Axis.Controller.PositionTable.PositionList.GetVar().FullName;

            // Install event handlers
            this.positionTable.UpdatePositioningButton += DataGridUpdatePositioningButton;
            this.positionTable.PositioningClick += DataGridPositioningClick;
            this.positionTable.ClearRow += PositionTableClearRow;

            // Binds the grid selection to the index variable read by UpdateButtonEnable and
            // PositionTableDoubleClick.
            this.positionTable.SelectedRowIndexVarName = Params.Cmmx.Axis.Plugin.PositionListIndex.FullName;

            // One visual and one data model instance per column are shared by every row, each
            // built with its own filter.
            CustomVModel sourceGridCustomerVisualModel = 
                new CustomVModel(this.ServiceProvider, new ComboBoxEnableFilterDestination());
            CustomDModelTextBox sourceGridCustomerDataModelTextBox =
                new CustomDModelTextBox(this.ServiceProvider, new ComboBoxEnableFilterDestination(), typeof(int));

            CustomVModel sourceGridCustomerVisualModel2 =
                new CustomVModel(this.ServiceProvider, new ComboBoxEnableFilterNext());
            CustomDModelComboBox sourceGridCustomerDataModelComboBox =
                new CustomDModelComboBox(this.ServiceProvider, new ComboBoxEnableFilterNext(), typeof(int));

            // Row 0 is the header row. Counting the row header as column 0, columns 5 and 6 are
            // the destination and next styles: the text-box model goes to the text-box column and
            // the combo-box model to the combo-box column.
            for (int row = 1; row < this.positionTable.RowsCount; row++)
            {
                this.positionTable[row, 5].VisualModel = sourceGridCustomerVisualModel;
                this.positionTable[row, 5].DataModel = sourceGridCustomerDataModelTextBox;

                this.positionTable[row, 6].VisualModel = sourceGridCustomerVisualModel2;
                this.positionTable[row, 6].DataModel = sourceGridCustomerDataModelComboBox;
            }

            this.positionTable.CellValidated += DataModelCellValidated;
            Params.Cmmx.Axis.Configuration.Motor.IsEncoderInstalled.ValueChanged += EncoderInstalledValueChanged;

            // Sets the direct-mode button image and the sequence choices once at start; after
            // this, they change only on a click or on an encoder setting change.
            this.UpdateControls();
            this.UpdateSequenceEnums();
        }

        protected override void CleanupSP()
        {
            this.positionTable.CellValidated -= DataModelCellValidated;
            Params.Cmmx.Axis.Configuration.Motor.IsEncoderInstalled.ValueChanged -= EncoderInstalledValueChanged;

            base.CleanupSP();
        }

        protected void SetTranslationKeys()
        {
            this.modeColumn.Caption = Translations.PositionMode.ID;
            this.valueColumn.Caption = Translations.PositionValue.ID;
            this.profileColumn.Caption = Translations.PositionProfile.ID;
            this.commentColumn.Caption = Translations.PositionComment.ID;
            this.positionTable.RowHeaderColumn.Caption = Translations.PositionNumber.ID;

            this.sequenceColumn.Caption = Translations.PositionSequence.ID;
            this.destinationColumn.Caption = Translations.PositionDestination.ID;
            this.nextColumn.Caption = Translations.PositionNext.ID;
        }

        protected void SetBookmarks()
        {
            // GetType returns the runtime type, so a derived panel gets a help file named after
            // itself.
            this.HelpInfo.HelpFile = this.GetType().Name;
            this.positionTable.HelpInfo.Bookmark = "PositionTable";
            this.buttonDirectPositioningMode.HelpInfo.Bookmark = "DirectPositioningMode";
        }

        private void HomingValidValueChanged(object sender, EventArgs e)
        {
            this.UpdateButtonEnable();
        }

        void ButtonEnableValueChanged(object sender, EventArgs e)
        {
            this.UpdateButtonEnable();
        }

        #region Event handling

        private void DataGridUpdatePositioningButton(object sender, EventArgs e)
        {
            this.UpdateButtonEnable();
        }

        void DataGridPositioningClick(object sender, EventArgs e)
        {
            // The one grid button works as a toggle: while positioning it sends StopCommand,
            // otherwise it starts positioning.
            this.ServiceProvider.SendCommand(Params.Runtime.Device.State.Mode.Positioning.Value ? "StopCommand" : "Positioning", 
                new CommandEventArgs((object)null));
        }

        void PositionTableClearRow(object sender, EventArgs e)
        {
            // Event arguments of any other type are ignored, and so are rows whose DisplayEnable
            // is false; arg.Row is used directly as the list index.
            PositionTableRowEventArgs arg = e as PositionTableRowEventArgs;
            if (arg != null)
            {
                if (Params.Cmmx.Axis.Controller.PositionTable.PositionList[arg.Row].DisplayEnable.Value)
                {
                    this.ServiceProvider.SendCommand("ClearPositionTableEntry",
                        new AxisCommandEventArgs(arg.Row));
                }
            }
        }

        void DataModelCellValidated(object sender, SourceGrid2.CellEventArgs e)
        {
            SourceGrid2.Cells.Real.Cell cell = (SourceGrid2.Cells.Real.Cell)e.Cell;

            // Column 0 is the row header and gets no defaults. Grid rows start after the header,
            // so grid row 3 maps to list entry 2.
            if (cell.Column >= 1)
            {
                AxisDataManager.SetDefaultsForRowIfRequired(this.ServiceProvider, this.AxisIndex, 
                    cell.Row - 1, cell.Column);
            }
        }

        void PositionTableDoubleClick(object sender, EventArgs e)
        {
            // Opens the detail dialog for the entry held in the shared index variable, which
            // follows the grid selection.
            PositionListEntryDialog.ShowDialog(this.ServiceProvider, this.AxisIndex,
                Params.Cmmx.Axis.Plugin.PositionListIndex.Value);
        }
        #endregion

        void ButtonDirectPositioningModeClick(object sender, EventArgs e)
        {
            // Flips the stored mode through the global variable table, then UpdateControls reads
            // the parameter again to choose the image.
            Variable virtualParameter =
                this.ServiceProvider.GlobalVariables[Params.Cmmx.Axis.Plugin.DirectPositioningMode.FullName];
            virtualParameter.Value = !virtualParameter.Value.BoolValue;

            this.UpdateControls();
        }

        /// <summary>
        /// Update the course program command sequence list if the encoder changes.
        /// </summary>
        void EncoderInstalledValueChanged(object sender, EventArgs e)
        {
            this.UpdateSequenceEnums();
        }

        #region UI update

        /// <summary>
        /// Update the enable state of the positioning button dependant on the positioning mode
        /// </summary>
        void UpdateButtonEnable()
        {
            // Value-change events may arrive off the UI thread, so the call is posted to the
            // parent form's thread and returns. With no parent form, it runs on the current
            // thread.
            if (this.ParentForm != null && this.ParentForm.InvokeRequired)
            {
                this.ParentForm.BeginInvoke(new MethodInvoker(this.UpdateButtonEnable));
                return;
            }

            if (this.ServiceProvider == null)
            {
                return;
            }

            // Four outcomes. Moving without positioning: disabled. Moving while positioning:
            // enabled and active, so a click stops. Not moving with a selected row: enabled only
            // if movement is allowed, the entry is valid and shown, and homing is valid. Not
            // moving with no row (index -1): disabled.
            if (Params.Runtime.Device.State.Mode.Moving.Value)
            {
                if (!Params.Runtime.Device.State.Mode.Positioning.Value)
                {
                    // Moving with external reference; we cannot stop that
                    this.positionTable.PositioningButtonEnable = false;
                    this.positionTable.PositioningButtonActive = false;
                }
                else
                {
                    // Positioning with exact target; stop is possible at any time.
                    this.positionTable.PositioningButtonEnable = true;
                    this.positionTable.PositioningButtonActive = true;
                }
            }
            else
            {
                int index = Params.Cmmx.Axis.Plugin.PositionListIndex.Value;

                if (index >= 0)
                {
                    bool isReady = Params.Runtime.Device.State.MovementAllowed.Value;
                    bool isHomed = Params.Cmmx.Axis.Device.State.HomingValid.Value;
                    bool isValid = Params.Cmmx.Axis.Controller.PositionTable.PositionList[index].GetVar().Valid;
                    bool isDisplayable = Params.Cmmx.Axis.Controller.PositionTable.PositionList[index].DisplayEnable.Value;

                    // For example, a valid, shown entry with homing valid but movement not allowed
                    // leaves the button disabled.
                    this.positionTable.PositioningButtonEnable = isReady && isValid && isDisplayable && isHomed;
                    this.positionTable.PositioningButtonActive = false;
                }
                else
                {
                    this.positionTable.PositioningButtonEnable = false;
                    this.positionTable.PositioningButtonActive = false;
                }
            }
        }

        void UpdateControls()
        {
            // The old bitmap is detached before it is disposed, so the button never holds a
            // disposed image; disposing it releases its resources before a new one is loaded each
            // time.
            if (this.buttonDirectPositioningMode.Image != null)
            {
                Image oldImage = this.buttonDirectPositioningMode.Image;
                this.buttonDirectPositioningMode.Image = null;
                oldImage.Dispose();
            }

            if (Params.Cmmx.Axis.Plugin.DirectPositioningMode.Value)
            {
                Bitmap navBmp = (Bitmap)Image.FromStream(
                    Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(
                    "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.PositioningModeDirect.bmp"));
                // Magenta pixels in the embedded bitmap are drawn as transparent.
                navBmp.MakeTransparent(Color.Magenta );
                this.buttonDirectPositioningMode.Image = (Image)navBmp;
            }
            else
            {
                Bitmap navBmp = (Bitmap)Image.FromStream(
                    Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(
                    "Zallevia.TORNETOR.PlugInImplementation.CmmxBase.EmbeddedResources.PositioningModeSimulated.bmp"));
                navBmp.MakeTransparent(Color.Magenta);
                this.buttonDirectPositioningMode.Image = (Image)navBmp;
            }
        }

        /// <summary>
        /// Restricts the opitons of the course program command depending on the usage of an encoder
        /// </summary>
        void UpdateSequenceEnums()
        {
            CMMXBaseVarsT.ITypePositionListT positionList = Params.Cmmx.Axis.Controller.PositionTable.PositionList;
            bool isEncoderInstalled = Params.Cmmx.Axis.Configuration.Motor.IsEncoderInstalled.Value;

            // Each entry's choice list is cleared and filled again, so repeated calls do not add
            // duplicate choices.
            for (int i = 0; i < positionList.GetCount(); i++)
            {
                CMMXBaseVarsT.TypeCourseProgramCommandT courseProgramCommand = positionList[i].CourseProgramCommand;

                // Value-changed events are held while the list is empty and half built, so no
                // handler runs against the intermediate list.
                courseProgramCommand.SuspendValueChangedEvent();
                courseProgramCommand.EnumEntries.Clear();
                courseProgramCommand.EnumEntries.Add(Translations.CourseProgramCommandEndOfProgram.ID, 0);
                courseProgramCommand.EnumEntries.Add(Translations.CourseProgramCommandMotionComplete.ID, 1);
                if (isEncoderInstalled)
                {
                    // Value 4 is offered only with an encoder installed; the other values are
                    // always offered, in ascending order.
                    courseProgramCommand.EnumEntries.Add(Translations.CourseProgramCommandHalt.ID, 4);
                }
                courseProgramCommand.EnumEntries.Add(Translations.CourseProgramCommandTime.ID, 5);
                courseProgramCommand.EnumEntries.Add(Translations.CourseProgramCommandRisingNextImmediate.ID, 6);
                courseProgramCommand.EnumEntries.Add(Translations.CourseProgramCommandFallingNextImmediate.ID, 7);
                courseProgramCommand.EnumEntries.Add(Translations.CourseProgramCommandRisingNext.ID, 9);
                courseProgramCommand.EnumEntries.Add(Translations.CourseProgramCommandFallingNext.ID, 10);
                courseProgramCommand.ResumeValueChangedEvent(false);
            }

        }
        #endregion

        #region Auto generated code

        protected override void Dispose(bool disposing)
        {
            // Disposes only the designer container; the base class handles the rest.
            if (disposing)
            {
                if (null != this.components)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The order of the ColumnStyles range sets the order of the grid columns that InitSP
        /// addresses by index, so reordering it would move the models in InitSP onto other columns.
        /// The captions set here are later replaced by translation keys in the configuration
        /// constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.modeColumn = new ComboBoxColumnStyle();
            this.valueColumn = new TextBoxColumnStyle();
            this.profileColumn = new ComboBoxColumnStyle();
            this.commentColumn = new TextBoxColumnStyle();
            this.positionTable = new PositionTable();
            this.sequenceColumn = new ComboBoxColumnStyle();
            this.destinationColumn = new TextBoxColumnStyle();
            this.nextColumn = new ComboBoxColumnStyle();
            this.buttonDirectPositioningMode = new Zallevia.EditorSDK.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.positionTable)).BeginInit();
            this.SuspendLayout();
            // 
            // modeColumn
            // 
            this.modeColumn.Caption = "modeColumn";
            this.modeColumn.Comparer = null;
            this.modeColumn.DataStyle.Mode = Zallevia.EditorSDK.Forms.Grid.ComboBoxCellStyle.Behavior.ComboBox;
            this.modeColumn.MappingName = "Mode";
            this.modeColumn.Translate = true;
            // 
            // valueColumn
            // 
            this.valueColumn.Caption = "valueColumn";
            this.valueColumn.Comparer = null;
            this.valueColumn.DataStyle.DisplayFormat.ReadOnly = false;
            this.valueColumn.DataStyle.EditFormat.ReadOnly = false;
            this.valueColumn.DataStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleRight;
            this.valueColumn.DataStyle.UnitType = "Position";
            this.valueColumn.DisplayEnableMapping = "DisplayEnable";
            this.valueColumn.MappingName = "Position";
            this.valueColumn.Width = 80;
            // 
            // profileColumn
            // 
            this.profileColumn.Caption = "profileColumn";
            this.profileColumn.Comparer = null;
            this.profileColumn.DataStyle.Mode = Zallevia.EditorSDK.Forms.Grid.ComboBoxCellStyle.Behavior.ComboBox;
            this.profileColumn.DataStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleRight;
            this.profileColumn.DisplayEnableMapping = "DisplayEnable";
            this.profileColumn.MappingName = "Profile";
            this.profileColumn.Width = 60;
            // 
            // commentColumn
            // 
            this.commentColumn.Caption = "commentColumn";
            this.commentColumn.Comparer = null;
            this.commentColumn.DataStyle.DisplayFormat.ReadOnly = false;
            this.commentColumn.DataStyle.EditFormat.ReadOnly = false;
            this.commentColumn.DisplayEnableMapping = "DisplayEnable";
            this.commentColumn.MappingName = "Comment";
            this.commentColumn.Width = 180;
            // 
            // positionTable
            // 
            this.positionTable.Autosort = false;
            this.positionTable.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.positionTable.ColumnScaleMode = Zallevia.EditorSDK.Forms.Grid.ColScaleModes.Manual;
            this.positionTable.ColumnStyles.AddRange(new Zallevia.EditorSDK.Forms.Grid.ColumnStyle[] {
            this.modeColumn,
            this.valueColumn,
            this.profileColumn,
            this.sequenceColumn,
            this.destinationColumn,
            this.nextColumn,
            this.commentColumn});
            this.positionTable.ContextMenuStyle = SourceGrid2.ContextMenuStyle.CopyPasteSelection;
            this.positionTable.DistanceBorderBottom = 5;
            this.positionTable.DistanceBorderRight = 5;
            this.positionTable.EnableClearRow = true;
            this.positionTable.EnableDefaults = false;
            this.positionTable.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.positionTable.GridToolTipActive = true;
            this.positionTable.HighlightSelColHeader = true;
            this.positionTable.HighlightSelRowHeader = true;
            this.positionTable.Location = new System.Drawing.Point(48, 8);
            this.positionTable.Name = "positionTable";
            this.positionTable.PositioningButtonActive = false;
            this.positionTable.PositioningButtonCommandActive = null;
            this.positionTable.PositioningButtonCommandInactive = null;
            this.positionTable.PositioningButtonEnable = false;
            this.positionTable.PositioningButtonEnabledVar = null;
            this.positionTable.PositionTableNumbersOffset = 1;
            this.positionTable.RowHeaderColumn.Comparer = null;
            this.positionTable.RowHeaderColumn.DisplayEnableMapping = "DisplayEnable";
            this.positionTable.RowHeaderColumn.HeaderHeight = 40;
            this.positionTable.RowHeaderColumn.Width = 40;
            this.positionTable.SelectedRowIndexVarName = null;
            this.positionTable.ShowPositioningButton = true;
            this.positionTable.Size = new System.Drawing.Size(680, 264);
            this.positionTable.SizeMode = Zallevia.TORNETOR.PlugInBase.Drives.Forms.DrivesTable.SizeModeType.ShowCompleteTable;
            this.positionTable.SmallImageList = null;
            this.positionTable.SpecialKeys = SourceGrid2.GridSpecialKeys.Default;
            this.positionTable.TabIndex = 0;
            this.positionTable.ShowDetails += PositionTableDoubleClick;
            // 
            // sequenceColumn
            // 
            this.sequenceColumn.Caption = "sequenceColumn";
            this.sequenceColumn.Comparer = null;
            this.sequenceColumn.DataStyle.Mode = Zallevia.EditorSDK.Forms.Grid.ComboBoxCellStyle.Behavior.ComboBox;
            this.sequenceColumn.DisplayEnableMapping = "DisplayEnable";
            this.sequenceColumn.MappingName = "CourseProgramCommand";
            this.sequenceColumn.Translate = true;
            this.sequenceColumn.Width = 65;
            // 
            // destinationColumn
            // 
            this.destinationColumn.Caption = "destinationColumn";
            this.destinationColumn.Comparer = null;
            this.destinationColumn.DataStyle.DisplayFormat.ReadOnly = false;
            this.destinationColumn.DataStyle.EditFormat.ReadOnly = false;
            this.destinationColumn.DataStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleRight;
            this.destinationColumn.DisplayEnableMapping = "DisplayEnable";
            this.destinationColumn.MappingName = "CourseProgramPosition";
            this.destinationColumn.Width = 60;
            // 
            // nextColumn
            // 
            this.nextColumn.Caption = "nextColumn";
            this.nextColumn.Comparer = null;
            this.nextColumn.DataStyle.Mode = Zallevia.EditorSDK.Forms.Grid.ComboBoxCellStyle.Behavior.ComboBox;
            this.nextColumn.DisplayEnableMapping = "DisplayEnable";
            this.nextColumn.MappingName = "CourseProgramNext";
            this.nextColumn.Translate = true;
            this.nextColumn.Width = 60;
            // 
            // buttonDirectPositioningMode
            // 
            this.buttonDirectPositioningMode.Command = null;
            this.buttonDirectPositioningMode.Location = new System.Drawing.Point(12, 12);
            this.buttonDirectPositioningMode.MouseDownCommand = null;
            this.buttonDirectPositioningMode.MouseUpCommand = null;
            this.buttonDirectPositioningMode.Name = "buttonDirectPositioningMode";
            this.buttonDirectPositioningMode.Size = new System.Drawing.Size(32, 32);
            this.buttonDirectPositioningMode.TabIndex = 1;
            this.buttonDirectPositioningMode.Click += ButtonDirectPositioningModeClick;
            // 
            // PositionListPanel
            // 
            this.Controls.Add(this.buttonDirectPositioningMode);
            this.Controls.Add(this.positionTable);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "PositionListPanel";
            this.Size = new System.Drawing.Size(1419, 760);
            ((System.ComponentModel.ISupportInitialize)(this.positionTable)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
