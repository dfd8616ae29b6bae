/*
 * Shows an I/O option card's name list as a grid with one row per digital input or output, or, for
 * an interface card, an advice label in place of the grid. The constructor only builds the
 * controls. InitSP binds the operating-mode radio buttons, sets translation keys and help
 * bookmarks, decides whether the operating-mode selector is shown, and fills the grid between
 * BeginInit and EndInit. ResizeInternal reads the selector flag that InitSP stores, stretches the
 * grid to the card, and never lets it shrink past the right edge of the selector box or the
 * default-info box.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zallevia.Common.Hmi;
using Zallevia.Common.Hmi.Events;
using Zallevia.Common.Hmi.DataProviders;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms.Grid;
using Zallevia.EditorSDK.Forms.Tree;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.Interfaces.PlugInInterface;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Hmi.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.ServerCodesys;
using Params = Zallevia.TORNETOR.PlugInImplementation.CMXR.CMXRC2VarsT;


using Zallevia.TORNETOR.PlugInBase.Drives.Forms.Grid.DataModels;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms.Tree.BindingSource;

#region Namespace
namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Panels.Cards
{
#endregion
    /// <summary>
    /// Summary description for IoCard.
    /// </summary>
    public class IoCard : BaseCard
    {
        /// <summary>
        /// Is the inputs/outputs option card selector visible or not?
        /// </summary>
        private bool operationModeSelectorVisible = false;

        /// <summary>
        /// Created in InitializeComponent and null until then, which is why ResizeInternal checks
        /// it before use.
        /// </summary>
        private DrivesTable table;
        private TextBoxColumnStyle textBoxColumnStyle1;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxControlInterface;
        private Zallevia.EditorSDK.Forms.RadioButton radioButtonIo;
        private Zallevia.EditorSDK.Forms.RadioButton radioButtonProfibus;
        private TextBoxColumnStyle textBoxColumnStyle2;
        private Zallevia.EditorSDK.Forms.Label labelAdvice;
        private CheckBoxColumnStyle checkBoxColumnStyle1;

        /// <summary>
        /// Only ShowTable writes this flag; InitSP hides the grid for interface cards through
        /// table.Visible directly and leaves this flag unchanged.
        /// </summary>
        private bool showTable = true;
        /// <summary>
        /// Gets or sets a boolean value indicating wether a table is visible or not.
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

        protected override void OnResize(EventArgs e)
        {
            ResizeInternal();
            base.OnResize(e);
        }

        private void ResizeInternal()
        {
          if(table != null)
          {
            // The grid fills the client area to the right of and below its location, less an
            // 8-pixel margin; with the designer location (72, 100) and a 700 by 400 client area
            // this gives 620 by 292.
            int Width  = this.ClientRectangle.Width  - table.Location.X - 8;
            int Height = this.ClientRectangle.Height - table.Location.Y - 8;

            if(Height < cardPicture.Height)
            {
              Height = cardPicture.Height;
            }

            int MinWidth = 0;
            // The minimum width reaches the right edge of whichever box is shown at the top: with
            // the selector it is 424 + 240 - 72 = 592 from the designer values, so a
            // 600-pixel-wide client (width 520) is widened to 592.
            if(operationModeSelectorVisible == true)
            {
              MinWidth = groupBoxControlInterface.Location.X + groupBoxControlInterface.Width
                       - table.Location.X;
            }
            else
            {
              MinWidth = ghostBoxDefaultInfo.Location.X + ghostBoxDefaultInfo.Width
                       - table.Location.X;
            }

            if(Width < MinWidth)
            {
              Width = MinWidth;
            }

            table.Size = new Size(Width, Height);

            table.OnUpdateSize();
          }
        }

        /// <summary>
        /// Builds only the controls, the help file and the radio group keys; variable links,
        /// translations and grid content are set in InitSP.
        /// </summary>
        public IoCard(OptionCardConfiguration cardConfiguration)
          :base(cardConfiguration)
        {
          InitializeComponent();

          // Set HelpFile...
          HelpInfo.HelpFile = this.GetType().Name;

          radioButtonProfibus.GroupIndex = 0; // this is the key of the radioButtons group ...
          radioButtonIo.GroupIndex = 1;       // must be unique for each radiobuttons group ...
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

          // Both buttons share one link to the operating-mode variable and so form one group over
          // its value.
          radioButtonIo.GroupVarLink = Params.Cmxr.Configuration.OperatingMode;
          radioButtonProfibus.GroupVarLink = Params.Cmxr.Configuration.OperatingMode;

          // Set the translation key for...
          groupBoxControlInterface.TranslationKey = Translations.OptionCardsIoGroupBoxOperatingMode.ID;
          radioButtonIo.TranslationKey = Translations.OptionCardsIoWithIoCard.ID;
          radioButtonProfibus.TranslationKey = Translations.OptionCardsIoWithProfibus.ID;
          labelAdvice.TranslationKey = Translations.OptionCardsIoInterfaceCardAdviceText.ID;

          // Add context sensitive help topic...
          table.HelpInfo.Bookmark    = table.Name;
          radioButtonIo.HelpInfo.Bookmark = Translations.OptionCardsIoWithIoCard.ID;
          radioButtonProfibus.HelpInfo.Bookmark = Translations.OptionCardsIoWithProfibus.ID;

          // Cell edits until EndInit are batched. EndInit is reached on both branches below.
          table.BeginInit();

          // These two flags pick the layout: a default card gets a read-only name column and
          // highlighted fixed rows, and an interface card gets the advice label instead of the
          // grid.
          bool isDefaultCard = CardVariable.IsDefaultCard.Value;
          bool isInterfaceCard = CardVariable.IsInterfaceCard.Value;

          CMXRC2VarsT.ControllerInterfaceEnum profibus = Params.Cmxr.Configuration.ControllerInterface.Value;
          // The selector appears only when the controller interface is IOProfibus on a default
          // card that is not an interface card; the stored flag must be set before ResizeInternal
          // runs at the end so the minimum width uses the right box.
          if((profibus == CMXRC2VarsT.ControllerInterfaceEnum.IOProfibus) && isDefaultCard &&
              !isInterfaceCard)
          {
            operationModeSelectorVisible = groupBoxControlInterface.Visible = true;
          }
          else
          {
            operationModeSelectorVisible = groupBoxControlInterface.Visible = false;
          }

          if(isDefaultCard)
          {
            // make Name column readonly ...
            CardNameEditable = false;
          }

          // An interface card shows only the advice label, which occupies the grid's designer
          // rectangle; EndInit still closes the BeginInit above, and no resize is done on this
          // branch.
          if(isInterfaceCard)
          {
            table.Visible = false;
            labelAdvice.Visible = true;
            table.EndInit();
          }
          else
          {
            table.DataSource = CardVariable.Io.NameList.GetVar().FullName;

            // Each entry's row is the sum of both counters plus one, so it follows the entry's
            // position in the list. nOutgoingCnt counts Input and InputFixed entries as DI:0, DI:1
            // and so on, and nIncomingCnt counts Output and OutputFixed entries as DO:0, DO:1 and
            // so on. Entries of any other type advance neither counter, and input rows also have
            // editing turned off in column 2.
            int nOutgoingCnt = 0;
            int nIncomingCnt = 0;

            CMXRC2VarsT.TypeCardT.IoT.INameListT nameList = CardVariable.Io.NameList;
            foreach(CMXRC2VarsT.TypeCardT.IoT.NameListT.IEntryT entry in nameList)
            {
              switch(entry.Type.Value)
              {
                case CMXRC2VarsT.NameListEntryTypeEnum.Input:
                case CMXRC2VarsT.NameListEntryTypeEnum.InputFixed:
                  table[nOutgoingCnt+nIncomingCnt+1, 0].Value = "DI:" + nOutgoingCnt;
                  table[nOutgoingCnt+nIncomingCnt+1, 2].DataModel.EnableEdit = false;
                  ++nOutgoingCnt;
                  break;
                case CMXRC2VarsT.NameListEntryTypeEnum.Output:
                case CMXRC2VarsT.NameListEntryTypeEnum.OutputFixed:
                  table[nOutgoingCnt+nIncomingCnt+1, 0].Value = "DO:" + nIncomingCnt;
                  ++nIncomingCnt;
                  break;
              }
            }

            if(!isInterfaceCard)
            {
              if(isDefaultCard)
              {
                // Copies the style of cell (1, 1) so the Cornsilk background is set on the copy,
                // which is then shared by the cells of every fixed entry.
                SourceGrid2.VisualModels.IVisualModel FixedBoxStyleEx = (SourceGrid2.VisualModels.IVisualModel) table[1, 1].VisualModel.Clone(false);
                FixedBoxStyleEx.BackColor = Color.Cornsilk;

                // On a default card, fixed entries lose their data model in columns 1 and 2,
                // leaving those cells display-only in the highlighted style; the row is the entry
                // index plus one, matching the labelling loop.
                for(int pos = 0; pos < nameList.GetCount(); ++pos)
                {
                  CMXRC2VarsT.TypeCardT.IoT.NameListT.IEntryT entry = nameList[pos];
                  switch(entry.Type.Value)
                  {
                    case CMXRC2VarsT.NameListEntryTypeEnum.InputFixed:
                    case CMXRC2VarsT.NameListEntryTypeEnum.OutputFixed:
                      table[pos + 1, 1].VisualModel = FixedBoxStyleEx;
                      table[pos + 1, 2].VisualModel = FixedBoxStyleEx;
                      table[pos + 1, 1].DataModel = null;
                      table[pos + 1, 2].DataModel = null;
                      break;
                  }
                }
              }
            }

            // Make empty table row between input and output...
            if ((nOutgoingCnt > 0) && (nIncomingCnt > 0))
            {
              table.Rows.Insert(nOutgoingCnt+1);
              table.Rows[nOutgoingCnt+1].Height = 5;
            }

            this.textBoxColumnStyle2.Width = 150;

            // EndInit closes the batch before ResizeInternal sizes the filled grid.
            table.EndInit();
            ResizeInternal();
          }

        }

        #region Component Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.table = new Zallevia.TORNETOR.PlugInBase.Drives.Forms.DrivesTable();
            this.textBoxColumnStyle1 = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
            this.checkBoxColumnStyle1 = new Zallevia.EditorSDK.Forms.Grid.CheckBoxColumnStyle();
            this.textBoxColumnStyle2 = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
            this.groupBoxControlInterface = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.radioButtonProfibus = new Zallevia.EditorSDK.Forms.RadioButton(this.components);
            this.radioButtonIo = new Zallevia.EditorSDK.Forms.RadioButton(this.components);
            this.labelAdvice = new Zallevia.EditorSDK.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.cardPicture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.table)).BeginInit();
            this.groupBoxControlInterface.SuspendLayout();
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
            this.checkBoxColumnStyle1,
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
            this.table.RowHeaderColumn.Caption = "Bit";
            this.table.RowHeaderColumn.DataStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleLeft;
            this.table.RowHeaderColumn.DataStyle.ToolTipText = null;
            this.table.RowHeaderColumn.Editable = false;
            this.table.RowHeaderColumn.HeaderStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleLeft;
            this.table.RowHeaderColumn.HeaderStyle.ToolTipText = null;
            this.table.RowHeaderColumn.Width = 50;
            this.table.SelectedRowIndexVarName = null;
            this.table.Size = new System.Drawing.Size(384, 256);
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
            this.table.TabIndex = 1;
            this.textBoxColumnStyle1.Caption = "Name";
            this.textBoxColumnStyle1.DataStyle.ToolTipText = null;
            this.textBoxColumnStyle1.HeaderStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleLeft;
            this.textBoxColumnStyle1.HeaderStyle.ToolTipText = null;
            this.textBoxColumnStyle1.MappingName = "Name";
            this.textBoxColumnStyle1.Width = 150;
            this.checkBoxColumnStyle1.Caption = "OptionCard_Column_RCVisible";
            this.checkBoxColumnStyle1.DataStyle.ToolTipText = null;
            this.checkBoxColumnStyle1.HeaderStyle.ToolTipText = null;
            this.checkBoxColumnStyle1.MappingName = "RCVisible";
            this.checkBoxColumnStyle1.Width = 35;
            this.textBoxColumnStyle2.Caption = "Comment";
            this.textBoxColumnStyle2.DataStyle.ToolTipText = null;
            this.textBoxColumnStyle2.HeaderStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleLeft;
            this.textBoxColumnStyle2.HeaderStyle.ToolTipText = null;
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
            this.groupBoxControlInterface.TranslationKey = null;
            // 
            // radioButtonProfibus
            // 
            this.radioButtonProfibus.Location = new System.Drawing.Point(16, 16);
            this.radioButtonProfibus.Name = "radioButtonProfibus";
            this.radioButtonProfibus.Size = new System.Drawing.Size(216, 24);
            this.radioButtonProfibus.TabIndex = 0;
            this.radioButtonProfibus.Text = "radioButtonProfibus";
            this.radioButtonProfibus.TranslationKey = null;
            // 
            // radioButtonIo
            // 
            this.radioButtonIo.Location = new System.Drawing.Point(16, 40);
            this.radioButtonIo.Name = "radioButtonIo";
            this.radioButtonIo.Size = new System.Drawing.Size(216, 24);
            this.radioButtonIo.TabIndex = 1;
            this.radioButtonIo.Text = "radioButtonIo";
            this.radioButtonIo.TranslationKey = null;
            // 
            // labelAdvice
            // 
            this.labelAdvice.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAdvice.Location = new System.Drawing.Point(72, 100);
            this.labelAdvice.Name = "labelAdvice";
            this.labelAdvice.Size = new System.Drawing.Size(384, 256);
            this.labelAdvice.TabIndex = 5;
            this.labelAdvice.Text = "labelAdvice";
            this.labelAdvice.TextVarLink = null;
            this.labelAdvice.TextWrap = true;
            this.labelAdvice.Visible = false;
            // 
            // IoCard
            // 
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.labelAdvice);
            this.Controls.Add(this.groupBoxControlInterface);
            this.Controls.Add(this.table);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "IoCard";
            this.Controls.SetChildIndex(this.ghostBoxDefaultInfo, 0);
            this.Controls.SetChildIndex(this.cardPicture, 0);
            this.Controls.SetChildIndex(this.table, 0);
            this.Controls.SetChildIndex(this.groupBoxControlInterface, 0);
            this.Controls.SetChildIndex(this.labelAdvice, 0);
            ((System.ComponentModel.ISupportInitialize)(this.cardPicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.table)).EndInit();
            this.groupBoxControlInterface.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        #region Disposing
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container is released only on managed disposal; base disposal runs in
            // both cases.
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
    }
}
