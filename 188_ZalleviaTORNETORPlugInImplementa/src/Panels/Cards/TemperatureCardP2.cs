/*
 * Builds the settings page for a temperature option card. The page has an operation-mode drop-down
 * list above a grid of channels, with columns for name, type, a suppress-sensor-error check box
 * and comment. InitSP binds the list to the operation-mode card variable, binds the grid to the
 * channel list, and sets the translated captions. On each resize, the grid is stretched to fill
 * the card down to an 8-pixel margin, but it never becomes shorter than the card picture or
 * narrower than needed to reach the right edge of the default info box.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Zallevia.Common;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms.Grid;
using Zallevia.TORNETOR.Interfaces.PlugInInterface;
using Zallevia.TORNETOR.Interfaces.PlugInInterface.Drive;
using Zallevia.TORNETOR.Interfaces.Gui;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;


namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Panels.Cards
{
  public class TemperatureCardP2 : BaseCard
  {
    private DrivesTable table;
    private TextBoxColumnStyle textBoxColumnStyle1;
    private Zallevia.EditorSDK.Forms.ComboPanel comboPanelOperationMode;
    private ComboBoxColumnStyle comboBoxColumnStyle1;
    private Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle textBoxColumnStyle2;
    private Zallevia.EditorSDK.Forms.Grid.CheckBoxColumnStyle columnSensorError;
    private Container components = null;

    public TemperatureCardP2(OptionCardConfiguration cardConfiguration) : base(cardConfiguration)
    {
      InitializeComponent();

      // The bookmark is the grid's designer name, "table".
      table.HelpInfo.Bookmark = table.Name;
      HelpInfo.HelpFile = this.GetType().Name;
    }

    protected override void InitSP()
    {
      base.InitSP();
      this.comboPanelOperationMode.ValueVarLink = CardVariable.Temperature.OperationMode;
      table.DataSource = CardVariable.Temperature.ChannelList;
      this.table.RowHeaderColumn.Caption = Translations.TemperatureColumnChannel.ID;
      this.comboPanelOperationMode.LabelTranslationKey = Translations.TemperatureOperatingMode.ID;
      // The help bookmark reuses the label's translation key, so this line must follow the line
      // that assigns that key.
      this.comboPanelOperationMode.HelpInfo.Bookmark = this.comboPanelOperationMode.LabelTranslationKey;
      this.columnSensorError.Caption = Translations.OptionCardColumnSuppressSensorError.ID;
    }

    protected override void OnResize(EventArgs e)
    {
      ResizeInternal();
      base.OnResize(e);
    }

    private void ResizeInternal()
    {
      // Resize events can arrive before InitializeComponent has created the grid, so the method
      // does nothing until the field is set.
      if (table == null)
      {
        return;
      }

      // For a 1470 by 566 client area and the grid at (68, 130), the width is 1470 − 68 − 8 = 1394
      // and the height is 566 − 130 − 8 = 428, leaving an 8-pixel gap on the right and bottom.
      int width = this.ClientRectangle.Width - table.Location.X - 8;
      int height = this.ClientRectangle.Height - table.Location.Y - 8;

      // The height is never less than the card picture's height, even if this makes the grid
      // extend past the client area.
      if (height < this.cardPicture.Height)
      {
        height = this.cardPicture.Height;
      }

      // The minimum width makes the grid's right edge line up with the right edge of the default
      // info box.
      int minWidth = this.ghostBoxDefaultInfo.Location.X + this.ghostBoxDefaultInfo.Width - this.table.Location.X;
      if (width < minWidth)
      {
        width = minWidth;
      }

      table.Size = new Size(width, height);
      // The grid is told to update its layout only after its new size has been applied.
      table.OnUpdateSize();      
    }

    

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

    #region Component Designer generated code
    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.table = new Zallevia.TORNETOR.PlugInBase.Drives.Forms.DrivesTable();
      this.textBoxColumnStyle1 = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
      this.comboBoxColumnStyle1 = new Zallevia.EditorSDK.Forms.Grid.ComboBoxColumnStyle();
      this.columnSensorError = new Zallevia.EditorSDK.Forms.Grid.CheckBoxColumnStyle();
      this.textBoxColumnStyle2 = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
      this.comboPanelOperationMode = new Zallevia.EditorSDK.Forms.ComboPanel();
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
                                                                                       this.comboBoxColumnStyle1,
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
      this.table.Location = new System.Drawing.Point(68, 130);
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
      this.table.SizeMode = Zallevia.TORNETOR.PlugInBase.Drives.Forms.DrivesTable.SizeModeType.Container;
      this.table.SmallImageList = null;
      this.table.SpecialKeys = ((SourceGrid2.GridSpecialKeys)(((((((((SourceGrid2.GridSpecialKeys.Arrows | SourceGrid2.GridSpecialKeys.PageDownUp) 
        | SourceGrid2.GridSpecialKeys.Enter) 
        | SourceGrid2.GridSpecialKeys.Escape) 
        | SourceGrid2.GridSpecialKeys.Tab) 
        | SourceGrid2.GridSpecialKeys.Space) 
        | SourceGrid2.GridSpecialKeys.Home) 
        | SourceGrid2.GridSpecialKeys.End) 
        | SourceGrid2.GridSpecialKeys.Control_A)));
      this.table.TabIndex = 4;
      // 
      // textBoxColumnStyle1
      // 
      this.textBoxColumnStyle1.Caption = "Name";
      this.textBoxColumnStyle1.DataStyle.DisplayFormat.ReadOnly = false;
      this.textBoxColumnStyle1.DataStyle.EditFormat.ReadOnly = false;
      this.textBoxColumnStyle1.DataStyle.ToolTipText = null;
      this.textBoxColumnStyle1.HeaderStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleLeft;
      this.textBoxColumnStyle1.HeaderStyle.ToolTipText = null;
      this.textBoxColumnStyle1.MappingName = "Name";
      this.textBoxColumnStyle1.Translate = true;
      this.textBoxColumnStyle1.Width = 170;
      // 
      // comboBoxColumnStyle1
      // 
      this.comboBoxColumnStyle1.Caption = "Type";
      this.comboBoxColumnStyle1.DataStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleCenter;
      this.comboBoxColumnStyle1.DataStyle.ToolTipText = null;
      this.comboBoxColumnStyle1.HeaderStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleLeft;
      this.comboBoxColumnStyle1.HeaderStyle.ToolTipText = null;
      this.comboBoxColumnStyle1.MappingName = "Type";
      this.comboBoxColumnStyle1.Translate = true;
      this.comboBoxColumnStyle1.Width = 90;
      // 
      // columnSensorError
      // 
      this.columnSensorError.Caption = "Suppress\\ Sensor\\ Error";
      this.columnSensorError.DataStyle.ToolTipText = null;
      this.columnSensorError.HeaderStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleLeft;
      this.columnSensorError.HeaderStyle.ToolTipText = null;
      this.columnSensorError.MappingName = "SuppressSensorError";
      this.columnSensorError.Width = 150;
      // 
      // textBoxColumnStyle2
      // 
      this.textBoxColumnStyle2.Caption = "Comment";
      this.textBoxColumnStyle2.DataStyle.DisplayFormat.ReadOnly = false;
      this.textBoxColumnStyle2.DataStyle.EditFormat.ReadOnly = false;
      this.textBoxColumnStyle2.DataStyle.ToolTipText = null;
      this.textBoxColumnStyle2.HeaderStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleLeft;
      this.textBoxColumnStyle2.HeaderStyle.ToolTipText = null;
      this.textBoxColumnStyle2.MappingName = "Comment";
      // 
      // comboPanelOperationMode
      // 
      this.comboPanelOperationMode.ComboBoxFilter = null;
      this.comboPanelOperationMode.Command = null;
      this.comboPanelOperationMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboPanelOperationMode.LabelText = "OperationMode";
      this.comboPanelOperationMode.LabelWidth = 144;
      this.comboPanelOperationMode.LinkedVar = null;
      this.comboPanelOperationMode.Location = new System.Drawing.Point(72, 102);
      this.comboPanelOperationMode.Name = "comboPanelOperationMode";
      this.comboPanelOperationMode.SelectedIndex = -1;
      this.comboPanelOperationMode.SelectedItem = null;
      this.comboPanelOperationMode.SelectedValue = null;
      this.comboPanelOperationMode.Size = new System.Drawing.Size(344, 24);
      this.comboPanelOperationMode.TabIndex = 6;
      // 
      // TemperatureCardP2
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.comboPanelOperationMode);
      this.Controls.Add(this.table);
      this.HelpInfo.Bookmark = "";
      this.HelpInfo.HelpFile = null;
      this.Name = "TemperatureCardP2";
      this.Size = new System.Drawing.Size(1470, 566);
      this.Controls.SetChildIndex(this.ghostBoxDefaultInfo, 0);
      this.Controls.SetChildIndex(this.cardPicture, 0);
      this.Controls.SetChildIndex(this.table, 0);
      this.Controls.SetChildIndex(this.comboPanelOperationMode, 0);
      ((System.ComponentModel.ISupportInitialize)(this.cardPicture)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.table)).EndInit();
      this.ResumeLayout(false);

    }
    #endregion


  }
}
