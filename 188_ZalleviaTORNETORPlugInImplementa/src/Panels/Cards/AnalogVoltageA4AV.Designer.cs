using System.ComponentModel;
using System.Windows.Forms;

using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms.Grid;
using Zallevia.TORNETOR.PlugInBase.Project.DataItems.Translations;
using Zallevia.TORNETOR.PlugInBase.Project.DataItems.VarDefinitions;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Panels.Cards
{
    public class AnalogVoltageA4AV : BaseCard
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public AnalogVoltageA4AV(OptionCardConfiguration cardConfiguration)
            : base(cardConfiguration)
        {
            InitializeComponent();
            table.HelpInfo.Bookmark = table.Name;
            HelpInfo.HelpFile = "AnalogVoltageCard";
        }
        #region Additional Initialization

        protected override void InitSP()
        {
            base.InitSP();
            columnName.Caption = Translations.OptionCardColumnName.ID;
            columnMode.Caption = Translations.OptionCardColumnMode.ID;
            columnComment.Caption = Translations.OptionCardColumnComment.ID;
            SetupTable();
        }

        private void SetupTable()
        {
            table.BeginInit();
            table.DataSource = CardVariable.AnalogVoltage.ConfigList.GetVar().FullName;
            int lenConfigListIn = 0;
            int lenConfigListOut = 0;
            foreach (CMXRC2VarsT.TypeCardT.AnalogVoltageT.ConfigListT.IEntryT entry in CardVariable.AnalogVoltage.ConfigList)
            {
                switch (entry.Type.Value)
                {
                    case CMXRC2VarsT.AnalogEntryTypeEnum.Input:
                        table[lenConfigListIn + lenConfigListOut + 1, 0].Value = "AI:" + lenConfigListIn;
                        table[lenConfigListIn + lenConfigListOut + 1, 4].DataModel.EnableEdit = false;
                        lenConfigListIn += 1;
                        break;
                    case CMXRC2VarsT.AnalogEntryTypeEnum.Output:
                        table[lenConfigListIn + lenConfigListOut + 1, 0].Value = "AO:" + lenConfigListOut;
                        table[lenConfigListIn + lenConfigListOut + 1, 2].DataModel = null;
                        lenConfigListOut += 1;
                        break;
                }
            }
            if (lenConfigListIn > 0 && lenConfigListOut > 0)
            {
                table.Rows.Insert(lenConfigListIn + 1);
                table.Rows[lenConfigListIn + 1].Height = 5;
            }
            columnComment.Width = 150;

            table.EndInit();
            table.OnUpdateSize();

        }

        protected override void OnResize(System.EventArgs e)
        {
            if (table != null)
            {
                table.OnUpdateSize();
            }
            base.OnResize(e);
        }
        #endregion
        #region Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.table = new DrivesTable();
            this.columnName = new TextBoxColumnStyle();
            this.columnMode = new ComboBoxColumnStyle();
            this.checkBoxColumnStyle1 = new CheckBoxColumnStyle();
            this.columnComment = new TextBoxColumnStyle();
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
            this.table.ColumnScaleMode = Zallevia.EditorSDK.Forms.Grid.ColScaleModes.Percentage;
            this.table.ColumnStyles.AddRange(new Zallevia.EditorSDK.Forms.Grid.ColumnStyle[] {
            this.columnName,
            this.columnMode,
            this.checkBoxColumnStyle1,
            this.columnComment});
            this.table.ContextMenuStyle = SourceGrid2.ContextMenuStyle.None;
            this.table.DistanceBorderBottom = 5;
            this.table.DistanceBorderRight = 5;
            this.table.EnableClearRow = false;
            this.table.EnableDefaults = false;
            this.table.FixedColumns = 0;
            this.table.GridToolTipActive = true;
            this.table.HighlightSelColHeader = true;
            this.table.HighlightSelRowHeader = true;
            this.table.Location = new System.Drawing.Point(72, 100);
            this.table.Name = "table";
            this.table.PositionTableNumbersOffset = 1;
            this.table.RowHeaderColumn.DataStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleRight;
            this.table.RowHeaderColumn.DataStyle.ToolTipText = null;
            this.table.RowHeaderColumn.HeaderStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleRight;
            this.table.RowHeaderColumn.HeaderStyle.ToolTipText = null;
            this.table.RowHeaderColumn.Width = 50;
            this.table.SelectedRowIndexVarName = null;
            this.table.Size = new System.Drawing.Size(504, 360);
            this.table.SizeMode = Zallevia.TORNETOR.PlugInBase.Drives.Forms.DrivesTable.SizeModeType.Proportional;
            this.table.SmallImageList = null;
            this.table.SpecialKeys = SourceGrid2.GridSpecialKeys.Default;
            this.table.TabIndex = 1;
            // 
            // columnName
            // 
            this.columnName.Caption = "Name";
            this.columnName.DataStyle.DisplayFormat.ReadOnly = false;
            this.columnName.DataStyle.EditFormat.ReadOnly = false;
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
            this.columnMode.Width = 75;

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
            this.columnComment.DataStyle.DisplayFormat.ReadOnly = false;
            this.columnComment.DataStyle.EditFormat.ReadOnly = false;
            this.columnComment.DataStyle.ToolTipText = null;
            this.columnComment.HeaderStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleLeft;
            this.columnComment.HeaderStyle.ToolTipText = null;
            this.columnComment.MappingName = "Comment";
            this.columnComment.Translate = true;
            // 
            // AnalogVoltageA4AV
            // 
            this.Controls.Add(this.table);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "AnalogVoltageA4AV";
            this.Size = new System.Drawing.Size(1227, 816);
            this.Controls.SetChildIndex(this.ghostBoxDefaultInfo, 0);
            this.Controls.SetChildIndex(this.cardPicture, 0);
            this.Controls.SetChildIndex(this.table, 0);
            ((System.ComponentModel.ISupportInitialize)(this.cardPicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.table)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DrivesTable table;
        private TextBoxColumnStyle columnName;
        private ComboBoxColumnStyle columnMode;
        private TextBoxColumnStyle columnComment;
        private CheckBoxColumnStyle checkBoxColumnStyle1;
    }
}
