/*
 * Shows an option card's analog current channels in a grid. The constructor builds the controls
 * and sets help data. InitSP first runs the base card setup, then sets the translated column
 * captions and calls SetupTable. SetupTable binds the grid to the card's config list, labels one
 * row per entry as an input or an output, and separates the two groups with a thin row. OnResize
 * keeps the grid sized to the page.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Zallevia.EditorSDK.Forms.Grid;
using Zallevia.TORNETOR.PlugInBase.BackEnd.Forms;
using Zallevia.TORNETOR.PlugInBase.BackEnd.Helper;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Services.Model;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Services.Mvc;
using CMXRC2VarsT = Zallevia.TORNETOR.PlugInImplementation.CMXR.CMXRC2VarsT;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Panels.Cards
{
    /// <summary>
    /// Option card page for analog current inputs and outputs.
    /// </summary>
    public class AnalogCurrentCard : BaseCard
    {
        #region controls

        private DrivesTable table;
        private TextBoxColumnStyle columnName;
        private ComboBoxColumnStyle columnMode;
        private CheckBoxColumnStyle columnSensorError;
        private TextBoxColumnStyle columnComment;
        private IContainer components = null;
        private CheckBoxColumnStyle checkBoxColumnStyle1;

        #endregion

        /// <summary>
        /// Constructor for option card
        /// </summary>
        /// <param name="cardConfiguration">Card configuration from option cards main page</param>
        public AnalogCurrentCard(OptionCardConfiguration cardConfiguration) : base(cardConfiguration)
        {
            InitializeComponent();

            // The grid's help bookmark is its control name, which InitializeComponent sets to
            // "table".
            table.HelpInfo.Bookmark = table.Name;

            // The help file is named after the runtime type, so each card class gets its own help
            // file.
            HelpInfo.HelpFile = this.GetType().Name;
        }

        /// <summary>
        /// Card initialization
        /// </summary>
        protected override void InitSP()
        {
            base.InitSP();

            columnName.Caption = Translations.OptionCardColumnName.ID;
            columnMode.Caption = Translations.OptionCardColumnMode.ID;
            columnSensorError.Caption = Translations.OptionCardColumnSuppressSensorError.ID;
            columnComment.Caption = Translations.OptionCardColumnComment.ID;

            SetupTable();
        }

        /// <summary>
        /// Labels rows from the config list after the grid is bound to it. Data rows start at index
        /// 1, and cntIn + cntOut is the number of rows labelled so far. Example: entries Input,
        /// Input, Output give "AI:0" in row 1, "AI:1" in row 2 and "AO:0" in row 3. A separator row
        /// of height 5 is then inserted at row 3, which moves "AO:0" to row 4.
        /// </summary>
        private void SetupTable()
        {
            table.BeginInit();
            // The grid is bound by the variable's full name, not by the variable object.
            table.DataSource = CardVariable.AnalogCurrent.ConfigList.GetVar().FullName;

            int cntIn = 0, cntOut = 0;
            CMXRC2VarsT.TypeCardT.AnalogCurrentT.IConfigListT lst = CardVariable.AnalogCurrent.ConfigList;
            foreach (CMXRC2VarsT.TypeCardT.AnalogCurrentT.ConfigListT.IEntryT elm in lst)
            {
                switch (elm.Type.Value)
                {
                    case CMXRC2VarsT.AnalogEntryTypeEnum.Input: // read only
                        table[cntIn + cntOut + 1, 0].Value = "AI:" + cntIn;
                        // Column index 4 is locked on input rows only; output rows keep their
                        // default edit state.
                        table[cntIn + cntOut + 1, 4].DataModel.EnableEdit = false;
                        cntIn++;
                        break;
                    case CMXRC2VarsT.AnalogEntryTypeEnum.Output: // editable
                        // The post-increment puts the current output count into the label and then
                        // advances it. Entries of any other type change neither counter and get no
                        // label.
                        table[cntIn + cntOut + 1, 0].Value = "AO:" + cntOut++;
                        break;
                }
            }
            // The separator goes after the first cntIn data rows. It lies between the groups only
            // when every input comes before every output in the list.
            if (cntIn > 0 && cntOut > 0)
            {
                table.Rows.Insert(cntIn + 1);
                table.Rows[cntIn + 1].Height = 5;
            }
            columnComment.Width = 150;

            table.EndInit();
            // Runs after EndInit, so the size is recomputed with the inserted rows.
            table.OnUpdateSize();
        }
        
        /// <summary>
        /// Event handler for table resizing
        /// </summary>
        /// <param name="e"></param>
        protected override void OnResize(System.EventArgs e)
        {
            // Resize can fire while the base constructor lays out its controls, before this
            // class's InitializeComponent has created the grid.
            if (table != null) // while initialization, this handler is called
                table.OnUpdateSize();
            base.OnResize(e);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if ((components != null))
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.table = new Zallevia.TORNETOR.PlugInBase.Drives.Forms.DrivesTable();
            this.columnName = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
            this.columnMode = new Zallevia.EditorSDK.Forms.Grid.ComboBoxColumnStyle();
            this.columnSensorError = new Zallevia.EditorSDK.Forms.Grid.CheckBoxColumnStyle();
            this.checkBoxColumnStyle1 = new Zallevia.EditorSDK.Forms.Grid.CheckBoxColumnStyle();
            this.columnComment = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
            ((System.ComponentModel.ISupportInitialize)(this.cardPicture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.table)).BeginInit();
            this.SuspendLayout();
            // 
            // cardPicture
            // 
            this.cardPicture.HelpInfo.Bookmark = "";
            this.cardPicture.HelpInfo.Events.MouseDownEvent = true;
            this.cardPicture.HelpInfo.HelpFile = null;
            // 
            // table
            // 
            this.table.Autosort = false;
            this.table.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.table.ColumnScaleMode = Zallevia.EditorSDK.Forms.Grid.ColScaleModes.Linear;
            this.table.ColumnStyles.AddRange(new Zallevia.EditorSDK.Forms.Grid.ColumnStyle[] {
            this.columnName,
            this.columnMode,
            this.columnSensorError,
            this.checkBoxColumnStyle1,
            this.columnComment});
            this.table.ContextMenuStyle = SourceGrid2.ContextMenuStyle.None;
            this.table.DistanceBorderBottom = 5;
            this.table.DistanceBorderRight = 5;
            this.table.EnableClearRow = false;
            this.table.EnableDefaults = false;
            this.table.GridToolTipActive = true;
            this.table.HighlightSelColHeader = true;
            this.table.HighlightSelRowHeader = true;
            this.table.Location = new System.Drawing.Point(72, 100);
            this.table.Name = "table";
            this.table.PositionTableNumbersOffset = 1;
            this.table.RowHeaderColumn.DataStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleLeft;
            this.table.RowHeaderColumn.DataStyle.ToolTipText = null;
            this.table.RowHeaderColumn.HeaderStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleLeft;
            this.table.RowHeaderColumn.HeaderStyle.ToolTipText = null;
            this.table.RowHeaderColumn.Width = 50;
            this.table.SelectedRowIndexVarName = null;
            this.table.Size = new System.Drawing.Size(504, 360);
            this.table.SizeMode = Zallevia.TORNETOR.PlugInBase.Drives.Forms.DrivesTable.SizeModeType.Adjust;
            this.table.SmallImageList = null;
            this.table.SpecialKeys = SourceGrid2.GridSpecialKeys.Default;
            this.table.TabIndex = 1;
            // 
            // columnName
            // 
            this.columnName.Caption = "Name";
            this.columnName.DataStyle.ToolTipText = null;
            this.columnName.HeaderStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleLeft;
            this.columnName.HeaderStyle.ToolTipText = null;
            this.columnName.MappingName = "Name";
            this.columnName.Translate = true;
            this.columnName.Width = 100;
            // 
            // columnMode
            // 
            this.columnMode.Caption = "Mode";
            this.columnMode.DataStyle.Mode = Zallevia.EditorSDK.Forms.Grid.ComboBoxCellStyle.Behavior.Default;
            this.columnMode.DataStyle.ToolTipText = null;
            this.columnMode.HeaderStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleLeft;
            this.columnMode.HeaderStyle.ToolTipText = null;
            this.columnMode.MappingName = "Mode";
            this.columnMode.Translate = true;
            // 
            // columnSensorError
            // 
            this.columnSensorError.Caption = "Suppress\\ Sensor\\ Error";
            this.columnSensorError.DataStyle.ToolTipText = null;
            this.columnSensorError.HeaderStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleLeft;
            this.columnSensorError.HeaderStyle.ToolTipText = null;
            this.columnSensorError.MappingName = "SuppressSensorError";
            this.columnSensorError.Translate = true;
            this.columnSensorError.Width = 150;
            // 
            // checkBoxColumnStyle1
            // 
            this.checkBoxColumnStyle1.Caption = "OptionCard_Column_RCVisible";
            this.checkBoxColumnStyle1.DataStyle.ToolTipText = null;
            this.checkBoxColumnStyle1.HeaderStyle.ToolTipText = null;
            this.checkBoxColumnStyle1.MappingName = "RCVisible";
            this.checkBoxColumnStyle1.Width = 35;
            // 
            // columnComment
            // 
            this.columnComment.Caption = "Comment";
            this.columnComment.DataStyle.ToolTipText = null;
            this.columnComment.HeaderStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleLeft;
            this.columnComment.HeaderStyle.ToolTipText = null;
            this.columnComment.MappingName = "Comment";
            this.columnComment.Translate = true;
            // 
            // AnalogCurrentCard
            // 
            this.Controls.Add(this.table);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "AnalogCurrentCard";
            this.Controls.SetChildIndex(this.ghostBoxDefaultInfo, 0);
            this.Controls.SetChildIndex(this.cardPicture, 0);
            this.Controls.SetChildIndex(this.table, 0);
            ((System.ComponentModel.ISupportInitialize)(this.cardPicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.table)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
