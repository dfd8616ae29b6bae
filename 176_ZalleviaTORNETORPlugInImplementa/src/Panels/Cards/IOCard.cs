/*
 * Shows an I/O option card: the common card fields from BaseCard, a grid of the card's I/O name
 * list and, in some configurations, a choice of operating mode. The constructor sets translation
 * keys and bindings after the designer code, and InitSP then reads the live configuration through
 * ServiceProvider. InitSP picks the card picture, shows the mode group box only for the default
 * card when the controller interface is IOProfibus and the card is not an interface card, and
 * either replaces the grid with an advice label or fills it. When it fills the grid, it labels
 * each row as digital input or output and marks fixed entries on a default card, then inserts a
 * thin separator row. ResizeInternal stretches the grid over the remaining client area, with a
 * minimum width that depends on whether the mode selector is shown.
 */
using System;
using System.Drawing;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Forms.Grid;
using SourceGrid2;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Panels.Cards
{
  public class IOCard : BaseCard
  {
    /// <summary>
    /// A separate container from the one in BaseCard (that one is private there); each class
    /// disposes its own in Dispose.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private DrivesTable table;
    private TextBoxColumnStyle textBoxColumnStyle1;
    private GroupBox groupBoxControlInterface;
    private RadioButton radioButtonIo;
    private RadioButton radioButtonProfibus;
    private TextBoxColumnStyle textBoxColumnStyle2;
    private Label labelAdvice;
    /// <summary>
    /// Written only in InitSP and read in ResizeInternal; it is false until InitSP runs, so earlier
    /// resizes use the info box as the width limit.
    /// </summary>
    private bool operationModeSelectorVisible;

    /// <summary>
    /// Shows or hides only the grid; InitSP hides the grid for an interface card no matter what
    /// this holds.
    /// </summary>
    public bool ShowTable
    {
      get { return showTable; }
      set
      {
        showTable = value;
        table.Visible = value;
      }
    }

    #region Resizing
    /// <summary>
    /// Resizes the grid before the base handler so that anything reacting to the resize sees the
    /// new grid size.
    /// </summary>
    protected override void OnResize(EventArgs e)
    {
      ResizeInternal();
      base.OnResize(e);
    }

    /// <summary>
    /// The Size assignment in BaseCard's designer code can raise OnResize before this class's
    /// InitializeComponent has created the table, hence the null check.
    /// </summary>
    private void ResizeInternal()
    {
      // too early to resize!
      if (table != null)
      {
        int x, y, minWidth;
        // The grid fills the client area to the right and below its own location, with an 8-pixel
        // margin; with a 1085×569 client area and the table at (72,100) this gives 1005×461.
        x = ClientRectangle.Width - table.Location.X - 8;
        y = ClientRectangle.Height - table.Location.Y - 8;
        // The height never drops below the card picture's height (225 from the designer), so the
        // grid at least matches the picture beside it.
        if (y < cardPicture.Height) y = cardPicture.Height;
        // The minimum width reaches the right edge of the mode group box when it is shown
        // (424+240−72 = 592) and otherwise the right edge of the info box (8+408−72 = 344).
        if (operationModeSelectorVisible)
          minWidth = groupBoxControlInterface.Location.X + groupBoxControlInterface.Width - table.Location.X;
        else
          minWidth = ghostBoxDefaultInfo.Location.X + ghostBoxDefaultInfo.Width - table.Location.X;
        if (x < minWidth) x = minWidth;
        table.Size = new Size(x, y);
        // Lets the grid recompute its column layout for the new size.
        table.OnUpdateSize();
      }
    }
    #endregion

    #region Fields
    /// <summary>
    /// Defaults to true, matching the grid being visible after the designer code.
    /// </summary>
    private bool showTable = true;
    #endregion

    #region Constructor
    public IOCard(OptionCardConfiguration cardConfiguration)
      : base(cardConfiguration)
    {
      // BaseCard has already bound the card fields; this builds the controls of this class.
      InitializeComponent();

      // Keys are set after InitializeComponent, which assigns null to these TransKey properties.
      groupBoxControlInterface.TransKey = "OptionCards_Io_GroupBoxOperatingMode";
      radioButtonIo.TransKey = "OptionCards_Io_WithIoCard";
      radioButtonProfibus.TransKey = "OptionCards_Io_WithProfibus";
      labelAdvice.TranslationKey = "OptionCards_Io_InterfaceCardAdviceText";

      // Both buttons use the same operating mode variable, and the GroupIndex values below
      // (Profibus 0, IO 1) tell the two buttons apart.
      radioButtonIo.GroupVar = Constants.Params.Cmxr.Configuration.OperatingMode.Fullname;
      radioButtonProfibus.GroupVar = Constants.Params.Cmxr.Configuration.OperatingMode.Fullname;

      table.HelpInfo.Bookmark = table.Name;
      radioButtonIo.HelpInfo.Bookmark = "OptionCards_Io_WithIoCard";
      radioButtonProfibus.HelpInfo.Bookmark = "OptionCards_Io_WithProfibus";
      // Must follow InitializeComponent, which sets HelpFile to null; the help file is named after
      // the runtime type.
      HelpInfo.HelpFile = GetType().Name;

      radioButtonProfibus.GroupIndex = 0;
      radioButtonIo.GroupIndex = 1;
    }

    #endregion

    #region MainPage
    protected override void InitSP()
    {
      // The base initialization runs first; everything below reads the configuration through
      // ServiceProvider.
      base.InitSP();

      // Card types other than IO8, IO14 and IO16 leave PictureResource unset, so no picture is
      // shown.
      switch (Constants.Params.Cmxr.Configuration.OptionCards[CardIndex].Type.GetValue(ServiceProvider))
      {
        case Constants.Enums.OptionCardType.IO8:
          PictureResource = "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Card.IO.InOut.bmp";
          break;
        case Constants.Enums.OptionCardType.IO14:
          PictureResource = "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Card.IO.Out.bmp";
          break;
        case Constants.Enums.OptionCardType.IO16:
          PictureResource = "Zallevia.TORNETOR.PlugInImplementation.CMXR.EmbeddedResources.Card.IO.In.bmp";
          break;
      }

      // Every path below pairs this with exactly one table.EndInit, in both the interface card
      // branch and the grid branch.
      table.BeginInit();

      bool isDefaultCard = Constants.Params.Cmxr.Configuration.OptionCards[CardIndex].IsDefaultCard.GetValue(ServiceProvider);
      bool isInterfaceCard = Constants.Params.Cmxr.Configuration.OptionCards[CardIndex].IsInterfaceCard.GetValue(ServiceProvider);
      Constants.Enums.ControllerInterface controllerInterface = Constants.Params.Cmxr.Configuration.ControllerInterface.GetValue(ServiceProvider);
      // The mode selector appears only when all three conditions hold, and the flag is kept for
      // ResizeInternal.
      if((controllerInterface == Constants.Enums.ControllerInterface.IOProfibus) && isDefaultCard && !isInterfaceCard)
        groupBoxControlInterface.Visible = operationModeSelectorVisible = true;
      else
        groupBoxControlInterface.Visible = operationModeSelectorVisible = false;

      // The name of a default card is locked; otherwise the name panel keeps its designer setting.
      if (isDefaultCard)
        CardNameEditable = false;

      // An interface card has no grid: the advice label, which has the same bounds as the table,
      // shows in its place.
      if (isInterfaceCard)
      {
        table.Visible = false;
        labelAdvice.Visible = true;
        table.EndInit();
      }
      else
      {
        table.DataSource = Constants.Params.Cmxr.Configuration.OptionCards[CardIndex].Io.NameList.Fullname;

        int outputCounter = 0;
        int inputCounter = 0;
        // The same name list the grid uses as its data source, read as an array of structured
        // entries so the Type field of each entry can be inspected.
        ArrayVar nameList = ServiceProvider.GlobalVariables[Constants.Params.Cmxr.Configuration.OptionCards[CardIndex].Io.NameList.Fullname] as ArrayVar;
        // Rows are labelled in list order, and row 0 is the header, hence the +1; for the types
        // Input, Input, Output the rows 1 to 3 become DI:0, DI:1 and DO:0. Entries of any other
        // type get no label and do not advance either counter.
        foreach (ComplexVar entry in nameList)
        {
          switch ((Constants.Enums.NameListEntryType)entry["Type"].Value.IntValue)
          {
            case Constants.Enums.NameListEntryType.InputFixed:
            case Constants.Enums.NameListEntryType.Input:
              table[inputCounter + outputCounter + 1, 0].Value = "DI:" + (inputCounter++);
              break;
            case Constants.Enums.NameListEntryType.OutputFixed:
            case Constants.Enums.NameListEntryType.Output:
              table[inputCounter + outputCounter + 1, 0].Value = "DO:" + (outputCounter++);
              break;
          }
        }
        // On a default card, the Name and Comment cells of fixed entries get a shared cornsilk
        // look and no data model, so they cannot be edited.
        if (!isInterfaceCard)
        {
          if (isDefaultCard)
          {
            // fixed I/Os (null data model, cornsilk visual model)
            SourceGrid2.VisualModels.IVisualModel fixedVisualModel = (SourceGrid2.VisualModels.IVisualModel)table[1, 1].VisualModel.Clone(false);
            fixedVisualModel.BackColor = System.Drawing.Color.Cornsilk;
  
            // Row i+1 matches list entry i because the separator row is not inserted until after
            // this loop.
            for (int i = 0; i < nameList.Count; i++)
            {
              ComplexVar entry = (ComplexVar)nameList[i];
              switch ((Constants.Enums.NameListEntryType)entry["Type"].Value.IntValue)
              {
                case Constants.Enums.NameListEntryType.OutputFixed:
                case Constants.Enums.NameListEntryType.InputFixed:
                  table[i + 1, 1].VisualModel = fixedVisualModel; table[i + 1, 2].VisualModel = fixedVisualModel;
                  table[i + 1, 1].DataModel = null; table[i + 1, 2].DataModel = null;
                  break;
              }
            }
          }
        }
        // A 5-pixel separator goes in only when both kinds exist, at row inputCounter+1: with two
        // inputs it lands at row 3, right after DI:1. It falls between inputs and outputs only
        // when every input precedes every output in the list.
        if ((inputCounter > 0) && (outputCounter > 0))
        {
          table.Rows.Insert(inputCounter + 1);
          table.Rows[inputCounter + 1].Height = 5;
        }
        // Sets the Comment column width again once the grid has been filled.
        textBoxColumnStyle2.Width = 150;
        table.EndInit();
        // Run once the grid is filled and the mode box visibility is known, since the minimum
        // width depends on operationModeSelectorVisible.
        ResizeInternal();
      }
    }
    #endregion

    /// <summary>
    /// Disposes this class's own container, then lets BaseCard dispose its own.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
        components.Dispose();
      base.Dispose(disposing);
    }

    #region Designer
    private void InitializeComponent ( )
    {
      this.components = new System.ComponentModel.Container();
      this.table = new Zallevia.TORNETOR.PlugInBase.Drives.Forms.DrivesTable();
      this.textBoxColumnStyle1 = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
      this.textBoxColumnStyle2 = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
      this.groupBoxControlInterface = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
      this.radioButtonProfibus = new Zallevia.EditorSDK.Forms.RadioButton(this.components);
      this.radioButtonIo = new Zallevia.EditorSDK.Forms.RadioButton(this.components);
      this.labelAdvice = new Zallevia.EditorSDK.Forms.Label();
      ((System.ComponentModel.ISupportInitialize)(this.table)).BeginInit();
      this.groupBoxControlInterface.SuspendLayout();
      this.SuspendLayout();
      // 
      // cardPicture
      // 
      this.cardPicture.HelpInfo.Bookmark = "";
      this.cardPicture.HelpInfo.Events.MouseDownEvent = true;
      this.cardPicture.HelpInfo.HelpFile = null;
      this.cardPicture.Name = "cardPicture";
      // 
      // ghostBoxDefaultInfo
      // 
      this.ghostBoxDefaultInfo.Name = "ghostBoxDefaultInfo";
      this.ghostBoxDefaultInfo.TabIndex = 0;
      // 
      // table
      // 
      this.table.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      // Column 0 is the row header column captioned Bit; the Name and Comment styles follow as
      // columns 1 and 2, which InitSP addresses by index.
      this.table.ColumnScaleMode = Zallevia.EditorSDK.Forms.Grid.ColScaleModes.Rectangle;
      this.table.ColumnStyles.AddRange(new Zallevia.EditorSDK.Forms.Grid.ColumnStyle[] {
            this.textBoxColumnStyle1,
            this.textBoxColumnStyle2});
      this.table.ContextMenuStyle = SourceGrid2.ContextMenuStyle.None;
      this.table.DistanceBorderBottom = 5;
      this.table.DistanceBorderRight = 5;
      this.table.EnableClearRow = true;
      this.table.EnableDefaults = false;
      this.table.GridToolTipActive = true;
      this.table.HighlightSelColHeader = true;
      this.table.HighlightSelRowHeader = true;
      this.table.Location = new System.Drawing.Point(72, 100);
      this.table.Name = "table";
      // This offset, like the +1 row indexing in InitSP, accounts for the header row.
      this.table.PositionTableNumbersOffset = 1;
      this.table.RowHeaderColumn.Caption = "Bit";
      this.table.RowHeaderColumn.DataStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleCenter;
      this.table.RowHeaderColumn.Editable = false;
      this.table.RowHeaderColumn.HeaderStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleCenter;
      this.table.RowHeaderColumn.Width = 50;
      this.table.SelectedRowIndexVarName = null;
      this.table.Size = new System.Drawing.Size(384, 256);
      this.table.SizeMode = Zallevia.TORNETOR.PlugInBase.Drives.Forms.DrivesTable.SizeModeType.FillAllColumns;
      this.table.SpecialKeys = SourceGrid2.GridSpecialKeys.Default;
      this.table.TabIndex = 1;
      // 
      // textBoxColumnStyle1
      // 
      this.textBoxColumnStyle1.Caption = "Name";
      this.textBoxColumnStyle1.HeaderStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleCenter;
      this.textBoxColumnStyle1.MappingName = "Name";
      this.textBoxColumnStyle1.Width = 150;
      // 
      // textBoxColumnStyle2
      // 
      this.textBoxColumnStyle2.Caption = "Comment";
      this.textBoxColumnStyle2.HeaderStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleCenter;
      this.textBoxColumnStyle2.MappingName = "Comment";
      this.textBoxColumnStyle2.Width = 150;
      // 
      // groupBoxControlInterface
      // 
      this.groupBoxControlInterface.ComponentsEnabled = true;
      this.groupBoxControlInterface.Controls.Add(this.radioButtonProfibus);
      this.groupBoxControlInterface.Controls.Add(this.radioButtonIo);
      this.groupBoxControlInterface.Location = new System.Drawing.Point(424, 8);
      this.groupBoxControlInterface.Name = "groupBoxControlInterface";
      this.groupBoxControlInterface.Size = new System.Drawing.Size(240, 72);
      this.groupBoxControlInterface.TabIndex = 1;
      this.groupBoxControlInterface.TabStop = false;
      this.groupBoxControlInterface.Text = "groupBoxControlInterface";
      this.groupBoxControlInterface.TransKey = null;
      // 
      // radioButtonProfibus
      // 
      this.radioButtonProfibus.Location = new System.Drawing.Point(16, 16);
      this.radioButtonProfibus.Name = "radioButtonProfibus";
      this.radioButtonProfibus.Size = new System.Drawing.Size(216, 24);
      this.radioButtonProfibus.TabIndex = 0;
      this.radioButtonProfibus.Text = "radioButtonProfibus";
      this.radioButtonProfibus.TransKey = null;
      // 
      // radioButtonIo
      // 
      this.radioButtonIo.Location = new System.Drawing.Point(16, 40);
      this.radioButtonIo.Name = "radioButtonIo";
      this.radioButtonIo.Size = new System.Drawing.Size(216, 24);
      this.radioButtonIo.TabIndex = 1;
      this.radioButtonIo.Text = "radioButtonIo";
      this.radioButtonIo.TransKey = null;
      // 
      // labelAdvice
      // 
      this.labelAdvice.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      // Same location and size as the table, so the label covers the grid's place when InitSP
      // shows it.
      this.labelAdvice.Location = new System.Drawing.Point(72, 100);
      this.labelAdvice.Name = "labelAdvice";
      this.labelAdvice.Size = new System.Drawing.Size(384, 256);
      this.labelAdvice.TabIndex = 5;
      this.labelAdvice.Text = "labelAdvice";
      this.labelAdvice.TextWrap = true;
      this.labelAdvice.Visible = false;
      // 
      // IOCard
      // 
      this.BackColor = System.Drawing.SystemColors.Control;
      this.Controls.Add(this.labelAdvice);
      this.Controls.Add(this.groupBoxControlInterface);
      this.Controls.Add(this.table);
      this.HelpInfo.Bookmark = "";
      this.HelpInfo.HelpFile = null;
      this.Name = "IOCard";
      this.Size = new System.Drawing.Size(1085, 569);
      // Each call moves a control to the top of the z-order, so the final order from front to back
      // is labelAdvice, the group box, the table, the picture and the info box.
      this.Controls.SetChildIndex(this.ghostBoxDefaultInfo, 0);
      this.Controls.SetChildIndex(this.cardPicture, 0);
      this.Controls.SetChildIndex(this.table, 0);
      this.Controls.SetChildIndex(this.groupBoxControlInterface, 0);
      this.Controls.SetChildIndex(this.labelAdvice, 0);
      ((System.ComponentModel.ISupportInitialize)(this.table)).EndInit();
      this.groupBoxControlInterface.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion
  }
}
