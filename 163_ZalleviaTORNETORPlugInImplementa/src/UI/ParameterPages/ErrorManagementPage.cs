/*
 * Shows the controller's error groups in an editable grid with one row per group: the number, a
 * translated description, three radio columns for the error type, a motion-end combo box and two
 * check boxes. SetupGridModels binds one of three orderings of the groups to the grid and then
 * attaches per-cell data and visual models. Those models decide visibility, editability and
 * drawing from each row's group and the ErrorGroupMapping. UpdateTranslations must run after every
 * rebuild to fill the description cells that the rebuild recreates. UpdateErrorType keeps
 * OutputStage in line with error type and motion end while the page is selected.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Forms.Grid;
using Zallevia.EditorSDK.Forms.Grid.ColumnStyles;
using Zallevia.EditorSDK.Forms.Grid.Models;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInBase.Drives.CopyPaste;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Classes;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.ErrorManagement.Filters;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Managers;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util;
using SourceGrid2;
using SourceGrid2.Cells;
using SourceGrid2.DataModels;
using SourceGrid2.VisualModels;
using CMMOBaseVarsT = Zallevia.TORNETOR.PlugInImplementation.CmmoBase.CMMOBaseVarsT;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.ParameterPages
{
    /// <summary>
    /// Parameter page to manage the different error handling mechanisms, which are described in the according document.
    /// The page consists of a table with all error handling mechanisms combined by groups.
    /// </summary>    
    public class ErrorManagementPage : CmmoBaseMainPage
    {
        #region ** inner classes **

        /// <summary>
        /// This visual model is used for the Error Number columns.
        /// It sets the hexadecimal representation of the error number to the strings and positions it accordingly.
        /// </summary>
        public class VisualModelErrorNumber : VModelHeader
        {
            /// <summary>
            /// Reads the error number from the cell's SimpleVar and draws it as hexadecimal text in
            /// place of the decimal value, keeping the base model's image, alignment, border and
            /// colours.
            /// </summary>
            protected override void DrawCell_ImageAndText(ICellVirtual cell, Position cellPosition, PaintEventArgs e, Rectangle clientRectangle)
            {
                int errorNumberDec = ((SimpleVar)(SimpleVar)cell.GetValue(cellPosition)).Value.IntValue;
                // "X2" pads to at least two upper-case hex digits, so 10 becomes "0x0A" and 300
                // becomes "0x12C".
                string errorNumberHex = "0x" + errorNumberDec.ToString("X2", CultureInfo.CurrentCulture);

                GridPaint.DrawImageAndText(e.Graphics, clientRectangle, base.Image, base.ImageAlignment, base.ImageStretch, 
                                           errorNumberHex, base.StringFormat, base.AlignTextToImage, base.Border, base.ForeColor, GetCellFont(cell));
            }
        }

        /// <summary>
        /// This visual model is used for the Error Type column.
        /// It sets the visibility of the radioButtons which depend on the errorNumber to the hidden state
        /// (radioButton arrangement was predefined in table creation, visual properties only determine buttons behaviour in displayed columns).
        /// </summary>
        public class VisualModelErrorType : VModelRadioButton
        {
            /// <summary>
            /// Mapping from error number to group, used to look up the allowed error-type range for
            /// a row.
            /// </summary>
            private readonly CmmoBaseErrorGroupMapping _errorGroupMapping;

            /// <summary>
            /// Initializes a new instance of the VisualModelErrorType class. The constructor requieres a
            /// CmmoBaseErrorGroupMapping.
            /// </summary>
            /// <param name="errorGroupMapping"></param>
            public VisualModelErrorType(CmmoBaseErrorGroupMapping errorGroupMapping)
            {
                _errorGroupMapping = errorGroupMapping;
            }


            /// <summary>
            /// Column 0 of the row holds the error number, which picks the group. A radio column is
            /// visible only when its GroupIndex lies between MaximumErrorType and MinimumErrorType
            /// inclusive. Rows whose number has no group show all three buttons.
            /// </summary>
            public override bool IsVisible(ICellVirtual cell, Position position)
            {
                DrivesTable grid = (DrivesTable)cell.Grid;

                int currentErrorNumber = ((SimpleVar)(SimpleVar)grid[position.Row, 0].Value).Value.IntValue;
                CmmoBaseErrorGroup curGroup = _errorGroupMapping[currentErrorNumber];
                if (curGroup != null)
                {
                    RadioButtonColumnStyle curStyle = (RadioButtonColumnStyle)grid.GetColStyle(position.Column);
                    int c = curStyle.GroupIndex;
                    int min = (int)curGroup.MinimumErrorType;
                    int max = (int)curGroup.MaximumErrorType;

                    // Example: with MaximumErrorType 0 and MinimumErrorType 1, the Error (0) and
                    // Warning (1) columns show and Ignore (2) is hidden. The GroupIndex values
                    // come from SetupDataBinding.
                    return (c <= min && c >= max);
                }
                return true;
                
            }

            /// <summary>
            /// Handles the drawing of the default cell border.
            /// </summary>
            protected override void DrawCell_Border(ICellVirtual cell, Position cellPosition, PaintEventArgs e, Rectangle clientRectangle)
            {
                // Hidden radio cells still get the plain base border, so the grid lines stay
                // continuous where no button is drawn.
                if (this.IsVisible(cell, cellPosition))
                {
                    base.DrawCell_Border(cell, cellPosition, e, clientRectangle);
                }
                else
                {
                    GridPaint.DrawBorder(e.Graphics, clientRectangle, base.Border);
                }
            }
        }

        /// <summary>
        /// This data model is used for the Error Type column.
        /// It sets the editable attribute of the radioButtons which depend on the errorNumber to false
        /// (radioButton arrangement was predefined in table creation, data properties only determine buttons behaviour in displayed columns).
        /// </summary>
        public class DataModelErrorType : DModelRadioButton
        {
            /// <summary>
            /// The same group lookup as in VisualModelErrorType, so editability and visibility
            /// follow one range rule.
            /// </summary>
            private readonly CmmoBaseErrorGroupMapping _errorGroupMapping;
            /// <summary>
            /// Initializes a new instance of the DataModelErrorType class. 
            /// Due to the way the grids ColumnStyles are outsourced, this class needs an empty initialization method.
            /// </summary>
            public DataModelErrorType(Type type) : base(type)
            {
                // With an empty mapping, every lookup finds no group and every radio cell stays
                // editable.
                _errorGroupMapping = new CmmoBaseErrorGroupMapping();
            }

            /// <summary>
            /// Initializes a new instance of the DataModelErrorType class. The constructor requieres a
            /// CmmoBaseErrorGroupMapping.
            /// </summary>
            /// <param name="errorGroupMapping"></param>
            public DataModelErrorType(CmmoBaseErrorGroupMapping errorGroupMapping) : this(typeof (object))
            {
                // Chains to the Type constructor, which first assigns an empty mapping; this
                // assignment then replaces it with the given one.
                _errorGroupMapping = errorGroupMapping;
            }

            /// <summary>
            /// Same range test as VisualModelErrorType.IsVisible, so a button hidden for a row also
            /// cannot be changed by editing. Numbers without a group are editable in all three
            /// columns.
            /// </summary>
            public override bool IsEditable(ICellVirtual cell, Position position)
            {
                DrivesTable grid = (DrivesTable)cell.Grid;

                int currentErrorNumber = ((SimpleVar)(SimpleVar)grid[position.Row, 0].Value).Value.IntValue;
                CmmoBaseErrorGroup curGroup = _errorGroupMapping[currentErrorNumber];
                if (curGroup != null)
                {
                    RadioButtonColumnStyle curStyle = (RadioButtonColumnStyle)grid.GetColStyle(position.Column);
                    int c = curStyle.GroupIndex;

                    int min = (int)curGroup.MinimumErrorType;
                    int max = (int)curGroup.MaximumErrorType;

                    return (c <= min && c >= max);
                } 

                return true;
            }
        }

        /// <summary>
        /// This VModel for MotionEnd column adds the motion end for disabled a frame cell color if the mapping is not valid
        /// </summary>
        public class VisualMotionEnd : VModelComboBox
        {
            /// <summary>
            /// The check that decides whether a group's motion end may be changed; the page passes
            /// IsComboBoxEditable.
            /// </summary>
            public delegate bool IsEditableHandler(CMMOBaseVarsT.CmmoBaseT.DataT.ControllerT.ErrorManagementT.ErrorGroupsT.IItemT currentItem);
            private readonly IsEditableHandler _isEditable;
            /// <summary>
            /// The array bound to the grid. Grid row r shows member r - 1 because row 0 is the
            /// header, so this must be the same array the grid is bound to.
            /// </summary>
            private ArrayVar _currentDataSource;
          
            public VisualMotionEnd(ArrayVar currentSource, IsEditableHandler isEditableHandler)
            {
                _currentDataSource = currentSource;
                _isEditable = isEditableHandler;
            }

            protected override void DrawCell_Border(ICellVirtual cell, Position cellPosition, PaintEventArgs e, Rectangle clientRectangle)
            {
                //check if the column is display -> if not display the cell data is not update
                DataCell dataCell = cell as DataCell;
                // A red two-pixel border marks a cell that is displayed, editable for its group
                // and holds an invalid value. Every other cell gets the normal border.
                if ((dataCell != null && dataCell.DisplayEnable) && _isEditable((CMMOBaseVarsT.CmmoBaseT.DataT.ControllerT.ErrorManagementT.ErrorGroupsT.IItemT)_currentDataSource.Members[cellPosition.Row - 1]) && !dataCell.Valid)
                {
                    GridPaint.DrawBorder(e.Graphics, clientRectangle, new RectangleBorder(new Border(System.Drawing.Color.Red, 2)));
                }
                else
                {
                    GridPaint.DrawBorder(e.Graphics, clientRectangle, base.Border);
                }
            }

            protected override void DrawCell_Background(ICellVirtual cell, Position cellPosition, PaintEventArgs e, Rectangle clientRectangle)
            {
                // Non-editable rows get a light grey background instead of the normal one.
                if (!_isEditable((CMMOBaseVarsT.CmmoBaseT.DataT.ControllerT.ErrorManagementT.ErrorGroupsT.IItemT) _currentDataSource.Members[cellPosition.Row - 1]))
                {
                    e.Graphics.FillRectangle(System.Drawing.Brushes.LightGray, clientRectangle);
                }
                else
                {
                    base.DrawCell_Background(cell, cellPosition, e, clientRectangle);    
                }                                
            }

            protected override void DrawCell_ImageAndText(ICellVirtual cell, Position cellPosition, PaintEventArgs e, Rectangle clientRectangle)
            {
                // Non-editable rows draw no text or image, so their cell appears empty.
                if (!_isEditable((CMMOBaseVarsT.CmmoBaseT.DataT.ControllerT.ErrorManagementT.ErrorGroupsT.IItemT)_currentDataSource.Members[cellPosition.Row - 1]))
                {
                    return;
                }
                else
                {
                    base.DrawCell_ImageAndText(cell, cellPosition, e, clientRectangle);
                }
            }
        }

        /// <summary>
        /// This VModel for OutputStage column adds a frame cell color and check box disable behaviour depending on the input mapping
        /// </summary>
        public class VisualOutputStage : VModelCheckBox
        {
            /// <summary>
            /// The check also takes the cell position because IsCheckBoxEditable writes the result
            /// into that cell's EnableEdit.
            /// </summary>
            public delegate bool IsEditableHandler(CMMOBaseVarsT.CmmoBaseT.DataT.ControllerT.ErrorManagementT.ErrorGroupsT.IItemT currentItem, Position cellPosition);
            private readonly IsEditableHandler _isEditable;
            private ArrayVar _currentDataSource;

            public VisualOutputStage(ArrayVar currentSource, IsEditableHandler isEditableHandler)
            {
                _currentDataSource = currentSource;
                _isEditable = isEditableHandler;
            }

            protected override void DrawCell_Border(ICellVirtual cell, Position cellPosition, PaintEventArgs e, Rectangle clientRectangle)
            {
                //check if the column is display -> if not display the cell data is not update
                DataCell dataCell = cell as DataCell;

                // Row - 1 maps the grid row to the data member, skipping the header row.
                CMMOBaseVarsT.CmmoBaseT.DataT.ControllerT.ErrorManagementT.ErrorGroupsT.IItemT currentItem =
                    (CMMOBaseVarsT.CmmoBaseT.DataT.ControllerT.ErrorManagementT.ErrorGroupsT.IItemT)_currentDataSource.Members[cellPosition.Row - 1];

                // Each border paint calls IsCheckBoxEditable, which also updates the cell's
                // EnableEdit, so repainting refreshes editability. The red border means displayed,
                // editable and invalid.
                if ((dataCell != null && dataCell.DisplayEnable) && _isEditable(currentItem, cellPosition) && !dataCell.Valid)
                {
                    GridPaint.DrawBorder(e.Graphics, clientRectangle, new RectangleBorder(new Border(System.Drawing.Color.Red, 2)));
                }
                else
                {
                    GridPaint.DrawBorder(e.Graphics, clientRectangle, base.Border);
                }
            }

            protected override void DrawCell_Background(ICellVirtual cell, Position cellPosition, PaintEventArgs e, Rectangle clientRectangle)
            {
                CMMOBaseVarsT.CmmoBaseT.DataT.ControllerT.ErrorManagementT.ErrorGroupsT.IItemT currentItem = (CMMOBaseVarsT.CmmoBaseT.DataT.ControllerT.ErrorManagementT.ErrorGroupsT.IItemT)_currentDataSource.Members[cellPosition.Row - 1];
                if (!_isEditable(currentItem, cellPosition))
                {                    
                    base.DrawCell_Background(cell, cellPosition, e, clientRectangle);
                }
                else
                {
                    base.DrawCell_Background(cell, cellPosition, e, clientRectangle);
                }
            }

            protected override void DrawCell_ImageAndText(ICellVirtual cell, Position cellPosition, PaintEventArgs e, Rectangle clientRectangle)
            {
                base.DrawCell_ImageAndText(cell, cellPosition, e, clientRectangle);
            }
        }

        /// <summary>
        /// This comparer class sorts error group complexVar by Index
        /// </summary>
        public class IndexComparerClass : IComparer
        {
            /// <summary>
            /// Orders two error-group items by FaultNumber. Passing anything other than these items
            /// fails at the cast.
            /// </summary>
            int IComparer.Compare(object x, object y)
            {
                CMMOBaseVarsT.CmmoBaseT.DataT.ControllerT.ErrorManagementT.ErrorGroupsT.IItemT item1 = (CMMOBaseVarsT.CmmoBaseT.DataT.ControllerT.ErrorManagementT.ErrorGroupsT.IItemT)x;
                CMMOBaseVarsT.CmmoBaseT.DataT.ControllerT.ErrorManagementT.ErrorGroupsT.IItemT item2 = (CMMOBaseVarsT.CmmoBaseT.DataT.ControllerT.ErrorManagementT.ErrorGroupsT.IItemT)y;

                // ArrayList.Sort is not stable, so groups with equal fault numbers may end up in
                // any order.
                return item1.FaultNumber.CompareTo(item2.FaultNumber);
            }
        }

        #endregion

        #region ** controls variables **

        /// <summary>
        /// The array currently bound to errorGroupTable. It is null when no configuration is
        /// present, and the per-row visual models hold the same reference.
        /// </summary>
        private ArrayVar _currentDataSource;
        /// <summary>
        /// The error groups in their stored order, copied by InitializeArrayViews; used when the
        /// sorting selection is 1.
        /// </summary>
        private ArrayVar _affiliationSortedArray;
        /// <summary>
        /// The error groups ordered by FaultNumber; used when the sorting selection is 0.
        /// </summary>
        private ArrayVar _indexSortedArray;
        private DrivesTable errorGroupTable;
        private RadioButtonColumnStyle radioButtonColumnStyleError;
        private RadioButtonColumnStyle radioButtonColumnStyleWarning;
        private RadioButtonColumnStyle radioButtonColumnStyleIgnore;
        private ComboBoxColumnStyle comboBoxColumnStyleMotionEnd;
        private CheckBoxColumnStyle checkBoxColumnStyleSaveDiagnosis;
        private LabelColumnStyle labelColumnStyleFaultMessage;
        private CheckBoxColumnStyle checkBoxColumnStyleOutputStage;
        private ComboPanel comboPanelSorting;
        private Zallevia.EditorSDK.Forms.Button buttonDefault;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private NewConfigurationInfoPanel newConfigurationInfoPanel1;

        /// <summary>
        /// Gets the mapping of the error numbers to their error groups from the data manager.
        /// </summary>
        private CmmoBaseErrorGroupMapping ErrorGroupMapping
        {
            // Casts the service provider to the data manager, so the page only works when hosted
            // by a CmmoBaseDataManager.
            get { return ((CmmoBaseDataManager)ServiceProvider).ErrorGroupMapping; }
        }

        #endregion

        #region ** public functions **
        /// <summary>
        /// Initializes a new instance of the ErrorManagementPage class, by initializing the base class - CmmoBaseMainPage. 
        /// </summary>
        public ErrorManagementPage()
		{
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        protected override void SetupDataBinding()
        {
            // Binds the sorting combo box to the stored Sorting variable. Its SelectedIndex then
            // chooses the row order in SetupGridModels.
            comboPanelSorting.ValueVarLink = Params.CmmoBase.Data.Controller.ErrorManagement.Sorting;
            // These indexes must match the column order Error, Warning, Ignore, because the
            // error-type models compare them with each group's error-type range.
            radioButtonColumnStyleError.GroupIndex = 0;
            radioButtonColumnStyleWarning.GroupIndex = 1;
            radioButtonColumnStyleIgnore.GroupIndex = 2;
            //generate the necessary indexSortedArray and affiliationSortedArray
            InitializeArrayViews();
            SetupGridModels();
        }

        protected override void SetupTranslations()
        {
            // Column captions receive translation keys rather than text, replacing the fixed
            // designer captions.
            comboPanelSorting.LabelTranslationKey = Translations.ParameterPageErrorManagementSorting.ID;
            buttonDefault.TranslationKey = Translations.ParameterPageErrorManagementDefaultValues.ID;
            errorGroupTable.RowHeaderColumn.Caption = Translations.ParameterPageErrorManagementTableHeaderNumber.ID;
            labelColumnStyleFaultMessage.Caption = Translations.ParameterPageErrorManagementTableHeaderErrorText.ID;
            radioButtonColumnStyleError.Caption = Translations.ParameterPageErrorManagementTableHeaderError.ID;
            radioButtonColumnStyleWarning.Caption = Translations.ParameterPageErrorManagementTableHeaderWarning.ID;
            radioButtonColumnStyleIgnore.Caption = Translations.ParameterPageErrorManagementTableHeaderIgnore.ID;
            comboBoxColumnStyleMotionEnd.Caption = Translations.ParameterPageErrorManagementTableHeaderReactionOnError.ID;            
            checkBoxColumnStyleOutputStage.Caption = Translations.ParameterPageErrorManagementTableHeaderOutputStageOn.ID;
            checkBoxColumnStyleSaveDiagnosis.Caption = Translations.ParameterPageErrorManagementTableHeaderDiagnosisSave.ID;
        }

        protected override void SetupHelp()
        {
            // Help topic for the page, with one bookmark per control.
            HelpInfo.HelpFile = "ErrorManagement";
            comboPanelSorting.HelpInfo.Bookmark = "Sorting";
            buttonDefault.HelpInfo.Bookmark = "DefaultValues";
            errorGroupTable.HelpInfo.Bookmark = "ErrorGroupTable";
        }
        #endregion

        #region internal functions

        /// <summary>
        /// Registers the command that rebuilds the views and subscribes to language, offline and
        /// configuration changes. It then brings the translations and the enabled state up to date
        /// once.
        /// </summary>
        protected override void InitSP()
        {
            base.InitSP();
            ServiceProvider.RegCommandHandler("UpdateErrorManagementViews", UpdateErrorManagementViews);
            Translations.LanguageChanged += TranslationsLanguageChanged;
            Params.Drives.Device.Status.Offline.ValueChanged += Offline_ValueChanged;
            Params.CmmoBase.Runtime.Configuration.Present.ValueChanged += ConfigurationPresent_ValueChanged;

            UpdateTranslations();
            UpdateControls();
        }

        /// <summary>
        /// Removes exactly what InitSP added, in mirrored order, before the base cleanup.
        /// </summary>
        protected override void CleanupSP()
        {
            Translations.LanguageChanged -= TranslationsLanguageChanged;
            Params.Drives.Device.Status.Offline.ValueChanged -= Offline_ValueChanged;
            Params.CmmoBase.Runtime.Configuration.Present.ValueChanged -= ConfigurationPresent_ValueChanged;

            ServiceProvider.UnregCommandHandler("UpdateErrorManagementViews", UpdateErrorManagementViews);

            base.CleanupSP();
        }

        #region ServiceProvider events

        /// <summary>
        /// A new row order recreates the description cells, so the translations must be filled
        /// again.
        /// </summary>
        private void ComboPanelSortingSelectedIndexChanged(object sender, EventArgs e)
        {
            SetupGridModels();
            UpdateTranslations();
        }

        private void TranslationsLanguageChanged(object sender, EventArgs e)
        {
            UpdateTranslations();
        }

        /// <summary>
        /// Going online or offline changes whether the sorting may be changed.
        /// </summary>
        private void Offline_ValueChanged(object sender, System.EventArgs e)
        {
            UpdateControls();
        }

        /// <summary>
        /// A configuration appearing or disappearing switches the grid between no data and the
        /// group array. Size and painting are refreshed to match.
        /// </summary>
        private void ConfigurationPresent_ValueChanged(object sender, EventArgs e)
        {
            SetupGridModels();
            UpdateTranslations();
            errorGroupTable.OnUpdateSize();
            Invalidate();
        }
        
        /// <summary>
        /// Any change below ErrorManagement re-applies the OutputStage rules. The subscription
        /// exists only while the page is selected.
        /// </summary>
        private void ErrorGroupItem_ValueChanged(object sender, EventArgs e)
        {
            UpdateErrorType();
        }

        /// <summary>
        /// Resets every group to its defaults with the change handler detached, so UpdateErrorType
        /// does not run for each value the reset writes. The grid is unbound first so it does not
        /// draw from arrays being reset. UpdateErrorType then runs once on the reset values.
        /// </summary>
        private void ButtonDefault_Click(object sender, EventArgs e)
        {
            Params.CmmoBase.Data.Controller.ErrorManagement.GetVar().ValueChanged -= ErrorGroupItem_ValueChanged;
            errorGroupTable.DataSource = null;
            _affiliationSortedArray = _currentDataSource = null;
            ServiceProvider.SendCommand("ResetErrorManagement", CommandEventArgs.Empty);
            Params.CmmoBase.Data.Controller.ErrorManagement.GetVar().ValueChanged += ErrorGroupItem_ValueChanged;
            UpdateErrorType();
        }

        #endregion

        #region private functions

        /// <summary>
        /// Builds both row orders from the current ErrorGroups. It must run again whenever the set
        /// of groups changes, as UpdateErrorManagementViews does.
        /// </summary>
        private void InitializeArrayViews()
        {
            _affiliationSortedArray = new ArrayVar();
            foreach (CMMOBaseVarsT.CmmoBaseT.DataT.ControllerT.ErrorManagementT.ErrorGroupsT.IItemT it in Params.CmmoBase.Data.Controller.ErrorManagement.ErrorGroups.GetVar())
            {
                _affiliationSortedArray.Add(it.GetVar());
            }

            _indexSortedArray = new ArrayVar();
            // Sorts a separate ArrayList copy, so the stored order of ErrorGroups is untouched.
            ArrayList tmp = new ArrayList(Params.CmmoBase.Data.Controller.ErrorManagement.ErrorGroups.GetVar());
            IComparer myComparer = new IndexComparerClass();
            tmp.Sort(myComparer);

            foreach (CMMOBaseVarsT.CmmoBaseT.DataT.ControllerT.ErrorManagementT.ErrorGroupsT.IItemT it in tmp)
            {
                _indexSortedArray.Add(it.GetVar());
            }
        }

        /// <summary>
        /// Writes a description into column 1 of every data row. Row 0 is the header. A number not
        /// found in the mapping gets the translated "unknown error" message.
        /// </summary>
        private void UpdateTranslations()
        {
            //translate the fault messages
            for (int i = 1; i < errorGroupTable.RowsCount; i++)
            {
                //catch cell with no description
                //-> Unknown Error
                string mapping = Translations[Constants.Errors.Unknown.TranslationKey].TranslatedMsg;
                // The number is read back from column 0, which SetupGridModels filled, so this
                // must run after SetupGridModels.
                int currentErrorNumber = ((SimpleVar)(SimpleVar)errorGroupTable[i, 0].Value).Value.IntValue;
                if (ErrorGroupMapping.Contains(currentErrorNumber))
                {
                    CmmoBaseErrorGroup curGroup = ErrorGroupMapping[currentErrorNumber];
                    mapping = Translations[curGroup.DescriptionTranslationKey].TranslatedMsg;
                }

                errorGroupTable[i, 1].Value = mapping;
            }



        }

        /// <summary>
        /// Update the controls status to its actual values.
        /// </summary>
        private void UpdateControls()
        {
            // The sorting can only be changed while the device is offline.
            bool isOffline = Params.Drives.Device.Status.Offline.Value;
            comboPanelSorting.Enabled = isOffline;
        }

        /// <summary>
        /// Command handler: rebuilds the sorted arrays from the current groups, rebinds the grid,
        /// retranslates, resizes and repaints, in that order.
        /// </summary>
        private void UpdateErrorManagementViews(string s, CommandEventArgs e)
        {
            InitializeArrayViews();
            SetupGridModels();
            UpdateTranslations();
            errorGroupTable.OnUpdateSize();
            Invalidate();
        }

        /// <summary>
        /// This function sets the OutputStage Var to true if the errorType is Warning or Ignore.
        /// </summary>
        private void UpdateErrorType()
        {
            // The loop starts at 0, so every group is adjusted here, like the copy loop below
            // that also starts at 0.
            for (int i = 0; i < Params.CmmoBase.Data.Controller.ErrorManagement.Count.Value; i++)
            {
                // The first exception ends the whole loop, so groups after the failing index keep
                // their OutputStage unchanged.
                try
                {
                    CMMOBaseVarsT.CmmoBaseT.DataT.ControllerT.ErrorManagementT.ErrorGroupsT.IItemT currentRow = Params.CmmoBase.Data.Controller.ErrorManagement.ErrorGroups[i].GetVar();
                    IntVar motionEnd = currentRow.MotionEnd;
                    // Warning or Ignore always forces OutputStage on. Error with MotionEnd 1
                    // forces it off. Error with any other motion end leaves the user's choice.
                    if (currentRow.ErrorType.Value != CMMOBaseVarsT.ErrorTypesEnum.Error)
                    {
                        currentRow.OutputStage.Value = true;
                    }
                    else if (motionEnd.Value == 1)
                    {
                        currentRow.OutputStage.Value = false;
                    }
                }
                catch (Exception)
                {
                    //this happens if OutputStage is not enabled
                    return;
                }
            }
        }

        /// <summary>
        /// Rebinds the grid and then sets the per-cell models of every data row. The sorted arrays
        /// must be non-null whenever a configuration is present and selection 0 or 1 is active.
        /// UpdateTranslations has to follow to fill the new description cells.
        /// </summary>
        private void SetupGridModels()
        {
            //clear datasource
            errorGroupTable.BeginInit();
            // Unbinding inside BeginInit drops the old rows before a new source is chosen.
            errorGroupTable.DataSource = null;
 
            //check if configuration is present - if not default empty dataSource was applied and no data models and styles must be generated
            if (!Params.CmmoBase.Runtime.Configuration.Present.Value)
            {
                _currentDataSource = null;
            }
            else if (comboPanelSorting.SelectedIndex == 0 && _indexSortedArray.Count > 0)
            {
                // Selection 0 with a non-empty index array shows the groups by fault number. An
                // empty array falls through to the raw ErrorGroups.
                _currentDataSource = _indexSortedArray;
            }
            else if (comboPanelSorting.SelectedIndex == 1 && _affiliationSortedArray.Count > 0)
            {
                _currentDataSource = _affiliationSortedArray;
            }
            else
            {
                _currentDataSource = Params.CmmoBase.Data.Controller.ErrorManagement.ErrorGroups.GetVar();
            }

            errorGroupTable.DataSource = _currentDataSource;
            // The per-cell models below are set after EndInit, because binding the source rebuilds
            // the cells with their default models.
            errorGroupTable.EndInit(false);
            
            //table configuration was petrified due to BeginInit/EndInit methods
            
            //re-set spezialized data and visual models for first column
            VisualModelErrorNumber errorNumberColVisualModel = new VisualModelErrorNumber();
            // One error-type visual model and one data model are shared by all rows and all three
            // radio columns. They find each row's group from column 0 when asked.
            VisualModelErrorType errorTypeColumnVisualModel = new VisualModelErrorType(ErrorGroupMapping);
            DataModelErrorType errorTypeColumnDataModel = new DataModelErrorType(ErrorGroupMapping);
            
            // Grid row i shows data member i - 1, because row 0 is the header.
            for (int i = 1; i < errorGroupTable.RowsCount; i++)
            {
                CMMOBaseVarsT.CmmoBaseT.DataT.ControllerT.ErrorManagementT.ErrorGroupsT.IItemT curErrorGroup = (CMMOBaseVarsT.CmmoBaseT.DataT.ControllerT.ErrorManagementT.ErrorGroupsT.IItemT)_currentDataSource.Members[i-1];
                // Column 0 holds the FaultNumber variable itself, which the hex visual model and
                // the error-type models read back.
                errorGroupTable[i, 0].Value = curErrorGroup.FaultNumber;
                ((ICellVirtual)errorGroupTable[i, 0]).VisualModel = errorNumberColVisualModel;

                // Column 1 gets a fresh cell with its own StringVar, which UpdateTranslations
                // fills. The old cell is disposed only after it has been replaced in the grid.
                StringVar descriptionStringVar = new StringVar("ErrorDescription");
                IDisposable toDispose = errorGroupTable[i, 1] as IDisposable;
                errorGroupTable[i, 1] = new DataCell(descriptionStringVar);                
                if (toDispose != null)
                    toDispose.Dispose();

                //set column model of errortype
                ((ICellVirtual)errorGroupTable[i, 2]).DataModel = errorTypeColumnDataModel;
                ((ICellVirtual)errorGroupTable[i, 2]).VisualModel = errorTypeColumnVisualModel;
                ((ICellVirtual)errorGroupTable[i, 3]).DataModel = errorTypeColumnDataModel;
                ((ICellVirtual)errorGroupTable[i, 3]).VisualModel = errorTypeColumnVisualModel;
                ((ICellVirtual)errorGroupTable[i, 4]).DataModel = errorTypeColumnDataModel;
                ((ICellVirtual)errorGroupTable[i, 4]).VisualModel = errorTypeColumnVisualModel;
                
                //preparing fitler-PreconditionsPreValues from database and categories
                //categories are: - complexVar from database (groupIndex) which errorGroup contains the actual row
                //                - Preconditions is an index which contains the actual soft- and hardware restrictions

                FilteredDModelComboBox motionEndColumnDataModel = new FilteredDModelComboBox(typeof (Int32),
                                                                          _currentDataSource, new MotionEndComboBoxFilter(curErrorGroup), IsComboBoxEditable);

                // Each row gets its own combo data model, because MotionEndComboBoxFilter is built
                // for that row's group.
                errorGroupTable[i, 5].Value = (int)curErrorGroup.MotionEnd.Value;
                ((ICellVirtual)errorGroupTable[i, 5]).DataModel = motionEndColumnDataModel;
                VisualMotionEnd motionEndColumnVisualModel =
                    new VisualMotionEnd(_currentDataSource, IsComboBoxEditable);

                ((ICellVirtual)errorGroupTable[i, 5]).VisualModel = motionEndColumnVisualModel;

                // Column 6 edit permission is computed once here. VisualOutputStage updates it
                // again on every border paint.
                Position curPos = new Position(i, 6);
                VisualOutputStage outputStageColumnVisualModel = new VisualOutputStage(_currentDataSource, IsCheckBoxEditable);
                ((ICellVirtual)errorGroupTable[i, 6]).VisualModel = outputStageColumnVisualModel;
                ((ICellVirtual) errorGroupTable[i, 6]).DataModel.EnableEdit = IsCheckBoxEditable(curErrorGroup, curPos);                
                ((ICellVirtual) errorGroupTable[i, 7]).DataModel.EnableEdit = curErrorGroup.DiagnosisSaveAllowed.Value;
            }
        }

        /// <summary>
        /// The motion end can be edited only for groups of type Error with a non-zero
        /// ErrorReactionSum.
        /// </summary>
        private bool IsComboBoxEditable(CMMOBaseVarsT.CmmoBaseT.DataT.ControllerT.ErrorManagementT.ErrorGroupsT.IItemT currentItem)
        {
            return (currentItem.ErrorReactionSum.Value != 0) && (currentItem.ErrorType.Value == CMMOBaseVarsT.ErrorTypesEnum.Error);
        }

        /// <summary>
        /// Starts editable when both bits of mask 18 are set in ErrorReactionSum; masks 36 and 72
        /// also make it editable. MotionEnd 1 or a non-Error type then always overrides to false.
        /// Example: sum 20 gives 20 &amp; 18 = 16, 20 &amp; 36 = 4 and 20 &amp; 72 = 0, so not
        /// editable.
        /// </summary>
        private bool IsCheckBoxEditable(CMMOBaseVarsT.CmmoBaseT.DataT.ControllerT.ErrorManagementT.ErrorGroupsT.IItemT currentItem, Position cellPosition)
        {
            IntVar sumVar = currentItem.ErrorReactionSum;
            IntVar motionEndVar = currentItem.MotionEnd;
            bool editable = (sumVar.Value & 18) == 18;
     
            if ((sumVar.Value & 36) == 36)
            {
                editable = true;
            }

            if ((sumVar.Value & 72) == 72)
            {
                editable = true;
            }

            if (motionEndVar.Value == 1)
            {
                editable = false;
            }

            if (currentItem.ErrorType.Value != CMMOBaseVarsT.ErrorTypesEnum.Error)
            {
                editable = false;
            }

           
            // Side effect: stores the result in the given cell's EnableEdit, so callers at draw
            // time also change what the user may edit.
            errorGroupTable[cellPosition.Row, cellPosition.Column].DataModel.EnableEdit = editable;
            return editable;
        }

        #endregion        

        #region CopyPasteVariables

        /// <summary>
        /// Create a list of the variables which pastability of this page depends on.
        /// </summary>
        /// <returns>A list of copy- and paste variables represented as <see cref="CopyPasteVariable"/>.</returns>
        public override CopyPasteVariable[] GetCopyVariables()
        {
            // Collects the Sorting value followed by 16 variables per group, each as its full name
            // and current string value. Three groups therefore give 49 entries.
            ArrayList variables = new ArrayList();

            string variableName = Params.CmmoBase.Data.Controller.ErrorManagement.Sorting.FullName;
            variables.Add(new CopyPasteVariable(variableName, ServiceProvider.GlobalVariables[variableName].Value.StringValue));

            for (int i = 0; i < Params.CmmoBase.Data.Controller.ErrorManagement.Count.Value; i++)
            {
                variableName = Params.CmmoBase.Data.Controller.ErrorManagement.ErrorGroups[i].DefaultMotionEnd.FullName;
                variables.Add(new CopyPasteVariable(variableName, ServiceProvider.GlobalVariables[variableName].Value.StringValue));

                variableName = Params.CmmoBase.Data.Controller.ErrorManagement.ErrorGroups[i].DiagnosisSave.FullName;
                variables.Add(new CopyPasteVariable(variableName, ServiceProvider.GlobalVariables[variableName].Value.StringValue));

                variableName = Params.CmmoBase.Data.Controller.ErrorManagement.ErrorGroups[i].DiagnosisSaveAllowed.FullName;
                variables.Add(new CopyPasteVariable(variableName, ServiceProvider.GlobalVariables[variableName].Value.StringValue));

                variableName = Params.CmmoBase.Data.Controller.ErrorManagement.ErrorGroups[i].ErrorAllowed.FullName;
                variables.Add(new CopyPasteVariable(variableName, ServiceProvider.GlobalVariables[variableName].Value.StringValue));

                variableName = Params.CmmoBase.Data.Controller.ErrorManagement.ErrorGroups[i].ErrorReactionSum.FullName;
                variables.Add(new CopyPasteVariable(variableName, ServiceProvider.GlobalVariables[variableName].Value.StringValue));

                variableName = Params.CmmoBase.Data.Controller.ErrorManagement.ErrorGroups[i].ErrorType.FullName;
                variables.Add(new CopyPasteVariable(variableName, ServiceProvider.GlobalVariables[variableName].Value.StringValue));

                variableName = Params.CmmoBase.Data.Controller.ErrorManagement.ErrorGroups[i].FaultMessage.FullName;
                variables.Add(new CopyPasteVariable(variableName, ServiceProvider.GlobalVariables[variableName].Value.StringValue));

                variableName = Params.CmmoBase.Data.Controller.ErrorManagement.ErrorGroups[i].FaultNumber.FullName;
                variables.Add(new CopyPasteVariable(variableName, ServiceProvider.GlobalVariables[variableName].Value.StringValue));

                variableName = Params.CmmoBase.Data.Controller.ErrorManagement.ErrorGroups[i].FaultNumberHex.FullName;
                variables.Add(new CopyPasteVariable(variableName, ServiceProvider.GlobalVariables[variableName].Value.StringValue));

                variableName = Params.CmmoBase.Data.Controller.ErrorManagement.ErrorGroups[i].IgnoreAllowed.FullName;
                variables.Add(new CopyPasteVariable(variableName, ServiceProvider.GlobalVariables[variableName].Value.StringValue));

                variableName = Params.CmmoBase.Data.Controller.ErrorManagement.ErrorGroups[i].MinFirmwareVersion.Major.FullName;
                variables.Add(new CopyPasteVariable(variableName, ServiceProvider.GlobalVariables[variableName].Value.StringValue));

                variableName = Params.CmmoBase.Data.Controller.ErrorManagement.ErrorGroups[i].MinFirmwareVersion.Minor.FullName;
                variables.Add(new CopyPasteVariable(variableName, ServiceProvider.GlobalVariables[variableName].Value.StringValue));

                variableName = Params.CmmoBase.Data.Controller.ErrorManagement.ErrorGroups[i].MotionEnd.FullName;
                variables.Add(new CopyPasteVariable(variableName, ServiceProvider.GlobalVariables[variableName].Value.StringValue));

                variableName = Params.CmmoBase.Data.Controller.ErrorManagement.ErrorGroups[i].OutputStage.FullName;
                variables.Add(new CopyPasteVariable(variableName, ServiceProvider.GlobalVariables[variableName].Value.StringValue));

                variableName = Params.CmmoBase.Data.Controller.ErrorManagement.ErrorGroups[i].OutputStageAllowed.FullName;
                variables.Add(new CopyPasteVariable(variableName, ServiceProvider.GlobalVariables[variableName].Value.StringValue));

                variableName = Params.CmmoBase.Data.Controller.ErrorManagement.ErrorGroups[i].WarningAllowed.FullName;
                variables.Add(new CopyPasteVariable(variableName, ServiceProvider.GlobalVariables[variableName].Value.StringValue));
            }

            return (CopyPasteVariable[])variables.ToArray(typeof(CopyPasteVariable));
        }

        /// <summary>
        /// Paste a list of variables which contained information for this page.
        /// </summary>
        /// <param name="pastedVariables">A list of copy- and paste variables.</param>
        public override void PasteVariables(CopyPasteVariable[] pastedVariables)
        {

            // Nothing is written unless the pasted list passes IsPastePossible.
            if (!IsPastePossible(pastedVariables))
                return;

            // After writing the values, the grid is rebound and retranslated so it shows the
            // pasted data. The sorted arrays are not rebuilt here.
            PasteValuesIntoVariables(pastedVariables);
            SetupGridModels();
            UpdateTranslations();
        }
        #endregion

        /// <summary>
        /// Builds a new adapter on each read, with one synchronisation unit per error group,
        /// indexed from 0. The upload and download are named by fixed command strings.
        /// </summary>
        public override CommunicationAdapter CommunicationAdapter
        {
            get
            {
                List<SynchronisationUnit> syncUnits = new List<SynchronisationUnit>();

                // Uses GetCount of ErrorGroups, while UpdateErrorType and GetCopyVariables use the
                // Count variable.
                int errorGrpsCount = Params.CmmoBase.Data.Controller.ErrorManagement.ErrorGroups.GetCount();
                for (int i = 0; i < errorGrpsCount; i++)
                {
                    syncUnits.Add(new SynchronisationUnitMessage(i, Params, Translations));
                }

                return new CommunicationAdapter(Translations.ParameterPageErrorManagement.ID, new[] { "UploadErrorHandling" },
                                                                      new[] { "DownloadErrorHandling" }, syncUnits.ToArray());
            }
        }

        public override bool IsValid()
        {
            // The page is valid exactly when the ErrorGroups variable reports itself valid.
            return Params.CmmoBase.Data.Controller.ErrorManagement.ErrorGroups.GetVar().Valid;
        }

        public override void OnSelection()
        {
            // Applies the OutputStage rules before subscribing, so the writes made here do not
            // call the handler.
            base.OnSelection();
            UpdateErrorType();
            Params.CmmoBase.Data.Controller.ErrorManagement.GetVar().ValueChanged += ErrorGroupItem_ValueChanged;
        }

        public override void OnDeselection()
        {
            // Unsubscribing on deselection keeps changes made while another page is shown from
            // calling UpdateErrorType.
            Params.CmmoBase.Data.Controller.ErrorManagement.GetVar().ValueChanged -= ErrorGroupItem_ValueChanged;
            base.OnDeselection();
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on explicit disposal, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.errorGroupTable = new Zallevia.TORNETOR.PlugInBase.Drives.Forms.DrivesTable();
            this.labelColumnStyleFaultMessage = new Zallevia.EditorSDK.Forms.Grid.LabelColumnStyle();
            this.radioButtonColumnStyleError = new Zallevia.EditorSDK.Forms.Grid.ColumnStyles.RadioButtonColumnStyle();
            this.radioButtonColumnStyleWarning = new Zallevia.EditorSDK.Forms.Grid.ColumnStyles.RadioButtonColumnStyle();
            this.radioButtonColumnStyleIgnore = new Zallevia.EditorSDK.Forms.Grid.ColumnStyles.RadioButtonColumnStyle();
            this.comboBoxColumnStyleMotionEnd = new Zallevia.EditorSDK.Forms.Grid.ComboBoxColumnStyle();
            this.checkBoxColumnStyleOutputStage = new Zallevia.EditorSDK.Forms.Grid.CheckBoxColumnStyle();
            this.checkBoxColumnStyleSaveDiagnosis = new Zallevia.EditorSDK.Forms.Grid.CheckBoxColumnStyle();
            this.comboPanelSorting = new Zallevia.EditorSDK.Forms.ComboPanel();
            this.buttonDefault = new Zallevia.EditorSDK.Forms.Button();
            this.newConfigurationInfoPanel1 = new Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls.NewConfigurationInfoPanel();
            ((System.ComponentModel.ISupportInitialize)(this.errorGroupTable)).BeginInit();
            this.SuspendLayout();
            // 
            // errorGroupTable
            // 
            this.errorGroupTable.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.errorGroupTable.Autosort = false;
            this.errorGroupTable.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.errorGroupTable.ColumnScaleMode = Zallevia.EditorSDK.Forms.Grid.ColScaleModes.All;
            this.errorGroupTable.ColumnStyles.AddRange(new Zallevia.EditorSDK.Forms.Grid.ColumnStyle[] {
            this.labelColumnStyleFaultMessage,
            this.radioButtonColumnStyleError,
            this.radioButtonColumnStyleWarning,
            this.radioButtonColumnStyleIgnore,
            this.comboBoxColumnStyleMotionEnd,
            this.checkBoxColumnStyleOutputStage,
            this.checkBoxColumnStyleSaveDiagnosis});
            this.errorGroupTable.ContextMenuStyle = SourceGrid2.ContextMenuStyle.None;
            this.errorGroupTable.DistanceBorderBottom = 5;
            this.errorGroupTable.DistanceBorderRight = 5;
            this.errorGroupTable.EnableClearRow = true;
            this.errorGroupTable.EnableDefaults = false;
            this.errorGroupTable.GridToolTipActive = true;
            this.errorGroupTable.HighlightSelColHeader = true;
            this.errorGroupTable.HighlightSelRowHeader = true;
            this.errorGroupTable.Location = new System.Drawing.Point(12, 96);
            this.errorGroupTable.Name = "errorGroupTable";
            this.errorGroupTable.PositionTableNumbersOffset = 1;
            this.errorGroupTable.RowHeaderColumn.Comparer = null;
            this.errorGroupTable.RowHeaderColumn.DataStyle.ToolTipText = null;
            this.errorGroupTable.RowHeaderColumn.Editable = false;
            this.errorGroupTable.RowHeaderColumn.HeaderHeight = 40;
            this.errorGroupTable.RowHeaderColumn.HeaderStyle.ToolTipText = null;
            this.errorGroupTable.RowHeaderColumn.Width = 40;
            this.errorGroupTable.SelectedRowIndexVarName = null;
            this.errorGroupTable.Size = new System.Drawing.Size(1022, 702);
            this.errorGroupTable.SizeMode = Zallevia.TORNETOR.PlugInBase.Drives.Forms.DrivesTable.SizeModeType.OptimalHeight;
            this.errorGroupTable.SmallImageList = null;
            this.errorGroupTable.SpecialKeys = SourceGrid2.GridSpecialKeys.Default;
            this.errorGroupTable.TabIndex = 3;
            // 
            // labelColumnStyleFaultMessage
            // 
            this.labelColumnStyleFaultMessage.Caption = "Fehlertext";
            this.labelColumnStyleFaultMessage.Comparer = null;
            this.labelColumnStyleFaultMessage.DataStyle.ToolTipText = null;
            this.labelColumnStyleFaultMessage.Editable = false;
            this.labelColumnStyleFaultMessage.HeaderStyle.ToolTipText = null;
            this.labelColumnStyleFaultMessage.MappingName = "FaultMessage";
            this.labelColumnStyleFaultMessage.Translate = true;
            this.labelColumnStyleFaultMessage.Width = 280;
            // 
            // radioButtonColumnStyleError
            // 
            this.radioButtonColumnStyleError.Caption = "Fehler";
            this.radioButtonColumnStyleError.Comparer = null;
            this.radioButtonColumnStyleError.DataStyle.ToolTipText = null;
            this.radioButtonColumnStyleError.HeaderStyle.ToolTipText = null;
            this.radioButtonColumnStyleError.MappingName = "ErrorType";
            this.radioButtonColumnStyleError.Width = 70;
            // 
            // radioButtonColumnStyleWarning
            // 
            this.radioButtonColumnStyleWarning.Caption = "Warnung";
            this.radioButtonColumnStyleWarning.Comparer = null;
            this.radioButtonColumnStyleWarning.DataStyle.ToolTipText = null;
            this.radioButtonColumnStyleWarning.HeaderStyle.ToolTipText = null;
            this.radioButtonColumnStyleWarning.MappingName = "ErrorType";
            this.radioButtonColumnStyleWarning.Width = 70;
            // 
            // radioButtonColumnStyleIgnore
            // 
            this.radioButtonColumnStyleIgnore.Caption = "Ignorieren";
            this.radioButtonColumnStyleIgnore.Comparer = null;
            this.radioButtonColumnStyleIgnore.DataStyle.ToolTipText = null;
            this.radioButtonColumnStyleIgnore.HeaderStyle.ToolTipText = null;
            this.radioButtonColumnStyleIgnore.MappingName = "ErrorType";
            this.radioButtonColumnStyleIgnore.Width = 70;
            // 
            // comboBoxColumnStyleMotionEnd
            // 
            this.comboBoxColumnStyleMotionEnd.Caption = "Bewegungs-Ende";
            this.comboBoxColumnStyleMotionEnd.Comparer = null;
            this.comboBoxColumnStyleMotionEnd.DataStyle.Mode = Zallevia.EditorSDK.Forms.Grid.ComboBoxCellStyle.Behavior.Simple;
            this.comboBoxColumnStyleMotionEnd.DataStyle.ToolTipText = null;
            this.comboBoxColumnStyleMotionEnd.HeaderStyle.ToolTipText = null;
            this.comboBoxColumnStyleMotionEnd.MappingName = "MotionEnd";
            this.comboBoxColumnStyleMotionEnd.Translate = true;
            this.comboBoxColumnStyleMotionEnd.Width = 120;
            // 
            // checkBoxColumnStyleOutputStage
            // 
            this.checkBoxColumnStyleOutputStage.Caption = "Endstufe\\ an";
            this.checkBoxColumnStyleOutputStage.Comparer = null;
            this.checkBoxColumnStyleOutputStage.DataStyle.ToolTipText = null;
            this.checkBoxColumnStyleOutputStage.HeaderStyle.ToolTipText = null;
            this.checkBoxColumnStyleOutputStage.MappingName = "OutputStage";
            this.checkBoxColumnStyleOutputStage.Width = 75;
            // 
            // checkBoxColumnStyleSaveDiagnosis
            // 
            this.checkBoxColumnStyleSaveDiagnosis.Caption = "Diagnose\\ speichern";
            this.checkBoxColumnStyleSaveDiagnosis.Comparer = null;
            this.checkBoxColumnStyleSaveDiagnosis.DataStyle.ToolTipText = null;
            this.checkBoxColumnStyleSaveDiagnosis.HeaderStyle.ToolTipText = null;
            this.checkBoxColumnStyleSaveDiagnosis.MappingName = "DiagnosisSave";
            this.checkBoxColumnStyleSaveDiagnosis.Width = 75;
            // 
            // comboPanelSorting
            // 
            this.comboPanelSorting.ComboBoxFilter = null;
            this.comboPanelSorting.Command = null;
            this.comboPanelSorting.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPanelSorting.LabelText = "Sortierung:";
            this.comboPanelSorting.LabelWidth = 80;
            this.comboPanelSorting.LinkedVar = null;
            this.comboPanelSorting.Location = new System.Drawing.Point(12, 66);
            this.comboPanelSorting.Name = "comboPanelSorting";
            this.comboPanelSorting.SelectedIndex = -1;
            this.comboPanelSorting.SelectedItem = null;
            this.comboPanelSorting.SelectedValue = null;
            this.comboPanelSorting.Size = new System.Drawing.Size(250, 24);
            this.comboPanelSorting.TabIndex = 1;
            this.comboPanelSorting.SelectedIndexChanged += new System.EventHandler(this.ComboPanelSortingSelectedIndexChanged);
            // 
            // buttonDefault
            // 
            this.buttonDefault.Command = null;
            this.buttonDefault.Location = new System.Drawing.Point(325, 66);
            this.buttonDefault.MouseDownCommand = null;
            this.buttonDefault.MouseUpCommand = null;
            this.buttonDefault.Name = "buttonDefault";
            this.buttonDefault.Size = new System.Drawing.Size(194, 23);
            this.buttonDefault.TabIndex = 2;
            this.buttonDefault.Text = "Standardwerte";
            this.buttonDefault.UseVisualStyleBackColor = true;
            this.buttonDefault.Click += new System.EventHandler(this.ButtonDefault_Click);
            // 
            // newConfigurationInfoPanel1
            // 
            this.newConfigurationInfoPanel1.BackColor = System.Drawing.SystemColors.Control;            
            this.newConfigurationInfoPanel1.Command = null;            
            this.newConfigurationInfoPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.newConfigurationInfoPanel1.LinkedVar = null;
            this.newConfigurationInfoPanel1.Location = new System.Drawing.Point(0, 0);
            this.newConfigurationInfoPanel1.Margin = new System.Windows.Forms.Padding(10);
            this.newConfigurationInfoPanel1.Name = "newConfigurationInfoPanel1";
            this.newConfigurationInfoPanel1.Size = new System.Drawing.Size(1363, 52);
            this.newConfigurationInfoPanel1.TabIndex = 0;
            // 
            // ErrorManagementPage
            // 
            this.Controls.Add(this.newConfigurationInfoPanel1);
            this.Controls.Add(this.errorGroupTable);            
            this.Controls.Add(this.buttonDefault);
            this.Controls.Add(this.comboPanelSorting);            
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "ErrorManagementPage";
            this.Size = new System.Drawing.Size(1363, 530);
            ((System.ComponentModel.ISupportInitialize)(this.errorGroupTable)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
