/*
 * Shows a temperature option card's channel list in a grid with a name, a suppress-sensor-error
 * check box and a comment column for each channel. The constructor builds the controls and the
 * help bookmark and file. InitSP, after the base initialisation, replaces the designer captions of
 * the check-box column and the row header with translation IDs and binds the grid to the card's
 * channel list. ResizeInternal runs on every resize and stretches the grid to the card, keeping it
 * at least as tall as the card picture and wide enough to reach the default-info box's right edge.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zallevia.Common.Translation;
using Zallevia.Common.Hmi.DataProviders;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Hmi.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.ServerCodesys;
using Params = Zallevia.TORNETOR.PlugInImplementation.CMXR.CMXRC2VarsT;

#region Namespace
namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Panels.Cards
{
#endregion
    /// <summary>
    /// Summary description for TemperatureCardP1.
    /// </summary>
    public class TemperatureCardP1 : BaseCard
    {
        private DrivesTable table;
        private Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle textBoxColumnStyle1;
        private Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle textBoxColumnStyle2;
        private Zallevia.EditorSDK.Forms.Grid.CheckBoxColumnStyle columnSensorError;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Temperature card constructor.
        /// </summary>
        /// <param name="cardConfiguration"></param>
        public TemperatureCardP1(OptionCardConfiguration cardConfiguration)
          :base(cardConfiguration)
        {
          InitializeComponent();

          // Add context sensitive help topic...
          table.HelpInfo.Bookmark = table.Name;

          // Set HelpFile...
          HelpInfo.HelpFile = this.GetType().Name;
        }

        /// <summary>
        /// This method is part of a bad framework decision and will not be removed because
        /// we are released to customers and removing the method from the BaseCard class will
        /// totally break all executables we have shipped and all future executables will not be
        /// in sync with old executables.
        /// </summary>
        protected override void InitSP()
        {
          base.InitSP();

          // The designer captions are overwritten with the translation keys' IDs; both the
          // check-box column and the row header are marked Translate in the designer.
          this.columnSensorError.Caption = Translations.OptionCardColumnSuppressSensorError.ID;
          this.table.DataSource = CardVariable.Temperature.ChannelList;
          this.table.RowHeaderColumn.Caption = Translations.TemperatureColumnChannel.ID;
        }

        protected override void OnResize(EventArgs e)
        {
          ResizeInternal();
          base.OnResize(e);
        }

        /// <summary>
        /// Sizes the grid like the I/O card does, without the selector case: with the table at (72,
        /// 100), a 700 by 400 client area gives 620 by 292 before the clamps below. The table is
        /// null until InitializeComponent runs, so any earlier resize does nothing.
        /// </summary>
        private void ResizeInternal()
        {
          if(table != null)
          {
            int width  = this.ClientRectangle.Width  - table.Location.X - 8;
            int height = this.ClientRectangle.Height - table.Location.Y - 8;

            if(height < cardPicture.Height)
            {
              height = cardPicture.Height;
            }

            int width0 = ghostBoxDefaultInfo.Location.X + ghostBoxDefaultInfo.Width
                       - table.Location.X;

            if(width < width0)
            {
              width = width0;
            }

            table.Size = new Size(width, height);

            table.OnUpdateSize();
          }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
          if(disposing && components != null)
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
            this.table = new Zallevia.TORNETOR.PlugInBase.Drives.Forms.DrivesTable();
            this.textBoxColumnStyle1 = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
            this.columnSensorError = new Zallevia.EditorSDK.Forms.Grid.CheckBoxColumnStyle();
            this.textBoxColumnStyle2 = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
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
            this.textBoxColumnStyle1,
            this.columnSensorError,
            this.textBoxColumnStyle2});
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
            this.table.RowHeaderColumn.Caption = "Channel";
            this.table.RowHeaderColumn.DataStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleLeft;
            this.table.RowHeaderColumn.DataStyle.ToolTipText = null;
            this.table.RowHeaderColumn.Editable = false;
            this.table.RowHeaderColumn.HeaderStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleLeft;
            this.table.RowHeaderColumn.HeaderStyle.ToolTipText = null;
            this.table.RowHeaderColumn.Translate = true;
            this.table.RowHeaderColumn.Width = 70;
            this.table.SelectedRowIndexVarName = null;
            this.table.Size = new System.Drawing.Size(542, 169);
            this.table.SizeMode = Zallevia.TORNETOR.PlugInBase.Drives.Forms.DrivesTable.SizeModeType.AutoSize;
            this.table.SmallImageList = null;
            this.table.SpecialKeys = ((SourceGrid2.GridSpecialKeys)(((((((((((SourceGrid2.GridSpecialKeys.Ctrl_C | SourceGrid2.GridSpecialKeys.Ctrl_X) 
            | SourceGrid2.GridSpecialKeys.Ctrl_V) 
            | SourceGrid2.GridSpecialKeys.Delete) 
            | SourceGrid2.GridSpecialKeys.Arrows) 
            | SourceGrid2.GridSpecialKeys.Tab) 
            | SourceGrid2.GridSpecialKeys.PageDownUp) 
            | SourceGrid2.GridSpecialKeys.Enter) 
            | SourceGrid2.GridSpecialKeys.Escape) 
            | SourceGrid2.GridSpecialKeys.Control) 
            | SourceGrid2.GridSpecialKeys.Shift)));
            this.table.TabIndex = 4;
            this.textBoxColumnStyle1.Caption = "Name";
            this.textBoxColumnStyle1.DataStyle.ToolTipText = null;
            this.textBoxColumnStyle1.HeaderStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleLeft;
            this.textBoxColumnStyle1.HeaderStyle.ToolTipText = null;
            this.textBoxColumnStyle1.MappingName = "Name";
            this.textBoxColumnStyle1.Translate = true;
            this.textBoxColumnStyle1.Width = 170;
            this.columnSensorError.Caption = "Suppress\\ Sensor\\ Error";
            this.columnSensorError.DataStyle.ToolTipText = null;
            this.columnSensorError.HeaderStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleLeft;
            this.columnSensorError.HeaderStyle.ToolTipText = null;
            this.columnSensorError.MappingName = "SuppressSensorError";
            this.columnSensorError.Translate = true;
            this.columnSensorError.Width = 150;
            this.textBoxColumnStyle2.Caption = "Comment";
            this.textBoxColumnStyle2.DataStyle.ToolTipText = null;
            this.textBoxColumnStyle2.HeaderStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleLeft;
            this.textBoxColumnStyle2.HeaderStyle.ToolTipText = null;
            this.textBoxColumnStyle2.MappingName = "Comment";
            //
            // TemperatureCardP1
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.table);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "TemperatureCardP1";
            this.Size = new System.Drawing.Size(1470, 668);
            this.Controls.SetChildIndex(this.ghostBoxDefaultInfo, 0);
            this.Controls.SetChildIndex(this.table, 0);
            this.Controls.SetChildIndex(this.cardPicture, 0);
            ((System.ComponentModel.ISupportInitialize)(this.cardPicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.table)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
