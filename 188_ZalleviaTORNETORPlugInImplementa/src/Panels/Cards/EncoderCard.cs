/*
 * Builds an encoder option-card panel with a latch-input-type combo box and a grid whose cells are
 * bound to the rows and columns of a VarDataTable made from the card's encoder list variable.
 * InitSP binds the combo, builds the table, sizes the grid, creates the cells and writes the
 * headers, in that order. The grid is transposed: each data-table row becomes a grid column and
 * each data-table column becomes a grid row. mappingTable links each data column to the cells that
 * show it, so a value change repaints only those cells. CleanupSP removes the two event handlers
 * that InitSP adds.
 */
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Forms.Grid;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using SourceGrid2;
using SourceGrid2.Cells;
using SourceGrid2.Cells.Real;
using SourceGrid2.Cells.Virtual;
using SourceGrid2.DataModels;
using SourceGrid2.VisualModels;
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Panels.Cards
{
	/// <summary>
	/// Kartentypspezifischer Code für option card Encoder. </summary>
	public class EncoderCard : BaseCard
	{
		#region Konstruktor

		/// <summary>
		/// Konstruktor mit der Konfiguration der Optionskarte. </summary>
		#region --> EncoderCard()
		public EncoderCard( OptionCardConfiguration cardConfiguration ) : base( cardConfiguration )
		{
			InitializeComponent();

			#region Hilfedateiname ermitteln

			// Uses the runtime type name, so a subclass would get its own help file name, not
			// "EncoderCard".
			this.HelpInfo.HelpFile = this.GetType().Name;

			#endregion
		}

		#endregion

		/// <summary>
		/// Built in InitSP from the encoder list variable, and the source of every bound cell in
		/// the grid.
		/// </summary>
		private VarDataTable dataTable;
		/// <summary>
		/// Maps each DataColumn to an ArrayList of the grid cells bound to it, and is filled only
		/// by SetupGridTable.
		/// </summary>
		private Hashtable mappingTable;
		#endregion

		protected override void InitSP()
		{
			base.InitSP();

			#region latchinputtype

			comboPanelLatchInputType.ValueVar = CardVariable.Encoder.LatchInputType.FullName;
			comboPanelLatchInputType.LabelTranslationKey = Translations.EncoderLatchInputType.ID;
			// The help bookmark reuses the label's translation key, so both point to the same
			// entry.
			comboPanelLatchInputType.HelpInfo.Bookmark = comboPanelLatchInputType.LabelTranslationKey;

			#endregion

			#region drives table

			this.gridTable.HelpInfo.Bookmark = gridTable.Name;
			#endregion

			// The filter hides the Invalid enum entry, so it is never offered in the drop-down.
			comboPanelLatchInputType.ComboBoxFilter = new LatchTypeComboBoxFilter();

			// Headers are retranslated on every language switch, and CleanupSP removes this
			// handler again.
			ServiceProvider.TransTable.LanguageChanged +=new EventHandler(TransTable_LanguageChanged);

			CMXRC2VarsT.TypeCardT.EncoderT.IEncoderListT encoderList = CardVariable.Encoder.EncoderList;

			this.dataTable = new VarDataTable(encoderList.GetVar());

			this.dataTable.ColumnChanged += new DataColumnChangeEventHandler(dataTable_ColumnChanged);

			// Because the grid is transposed, grid rows = data columns + 1 and grid columns = data
			// rows + 1, with the extra one for headers. For example, 8 data columns and 2 encoder
			// rows give a 9 × 3 grid.
			gridTable.Redim(this.dataTable.Columns.Count + 1,this.dataTable.Rows.Count + 1);


			// SetupGridTable must run first because it creates the header cells that SetupHeaders
			// fills and that the lines below change.
			this.SetupGridTable();
			this.SetupHeaders();

			// Move only
			gridTable[0, 1].Behaviors.Clear();
			gridTable[0, 1].Behaviors.Add(new SourceGrid2.BehaviorModels.Unselectable());
			gridTable[0, 2].Behaviors.Clear();
			gridTable[0, 2].Behaviors.Add(new SourceGrid2.BehaviorModels.Unselectable());

			// Move not possible
			gridTable.RowHeaderColumn.DataStyle.AllowResizeHeight = false;
			gridTable.RowHeaderColumn.DataStyle.AllowResizeWidth = false;

			gridTable.RowHeaderColumn.HeaderStyle.AllowSort = false;

			// Cells in column 0 are the property-name row headers, and making them unselectable
			// keeps focus on the data cells.
			foreach (ICell cell in gridTable.Columns[0].Cells)
			{
				cell.Behaviors.Clear();
				cell.Behaviors.Add(SourceGrid2.BehaviorModels.Unselectable.Default);
			}
		}

		protected override void CleanupSP()
		{
		    // Removing a new delegate instance works because delegates compare equal by target and
		    // method.
		    this.ServiceProvider.TransTable.LanguageChanged -= new EventHandler(this.TransTable_LanguageChanged);
			this.dataTable.ColumnChanged -= new DataColumnChangeEventHandler(this.dataTable_ColumnChanged);
			base.CleanupSP();
		}

		/// <summary>
		/// Looks up the cells bound to the changed column and redraws only those. When the event
		/// arrives off the UI thread, BeginInvoke queues each Invalidate on the control's thread
		/// instead of calling it directly.
		/// </summary>
		private void dataTable_ColumnChanged(object sender, DataColumnChangeEventArgs e)
		{
			ArrayList arr = (ArrayList) this.mappingTable[e.Column];

			foreach (SourceGrid2.Cells.Real.Cell cell in arr)
			{
				if (InvokeRequired == true)
				{
					BeginInvoke(new MethodInvoker(cell.Invalidate));
				}
				else
				{
					cell.Invalidate();
				}
			}
		}

		private void TransTable_LanguageChanged(object sender, EventArgs e)
		{
			SetupHeaders();
		}

		private void SetupGridTable()
		{
			// Rebuilt on each call, so the map only holds cells from the latest setup.
			this.mappingTable = new Hashtable();

			ArrayList cellList = new ArrayList();

			for(int j = 1; j < gridTable.Columns.Count; j++)
			{
				SourceGrid2.Cells.Real.ColumnHeader cell = new SourceGrid2.Cells.Real.ColumnHeader();

				gridTable.SetCell(0,j, cell);
			}

			for(int i = 1; i < gridTable.Rows.Count; i++) 
			{
				RowHeader cell = new RowHeader();

				cell.TextAlignment =SourceLibrary.Drawing.ContentAlignment.MiddleLeft;

				gridTable.SetCell(i,0, cell);
			}

			// Data column k goes to grid row k + 1, and data row i goes to grid column i + 1.
			// Columns 0, 4, 5 and 6 use text boxes, columns 1 to 3 use combo boxes, and column 7
			// uses a check box, so the table needs at least 8 columns.
			for(int i = 0; i < this.dataTable.Rows.Count; i++)
			{
				DataCell cell = new DataCell(this.dataTable.Rows[i], this.dataTable.Columns[0]);

				cell.DataModel = new DModelTextBox(typeof(object));
				cell.VisualModel = new VModelText();

				gridTable.SetCell(1, i + 1, cell);
				cellList.Add(cell);
			}

			// A clone is stored because cellList is reused and cleared after each column, which
			// would otherwise empty the stored list.
			this.mappingTable.Add(this.dataTable.Columns[0], cellList.Clone());

			cellList.Clear();

			for(int i = 0; i < this.dataTable.Rows.Count; i++)
			{
				DataCell cell = new DataCell(this.dataTable.Rows[i], this.dataTable.Columns[1]);

				cell.DataModel = new DModelComboBox(typeof(object));
				cell.VisualModel = new VModelComboBox();

				gridTable.SetCell(2, i + 1, cell);
				cellList.Add(cell);
			}

			this.mappingTable.Add(this.dataTable.Columns[1], cellList.Clone());

			cellList.Clear();

			for(int i = 0; i < this.dataTable.Rows.Count; i++)
			{
				DataCell cell = new DataCell(this.dataTable.Rows[i], this.dataTable.Columns[2]);

				cell.DataModel = new DModelComboBox(typeof(object));
				cell.VisualModel = new VModelComboBox();

				gridTable.SetCell(3, i + 1, cell);
				cellList.Add(cell);
			}

			this.mappingTable.Add(this.dataTable.Columns[2], cellList.Clone());

			cellList.Clear();

			for(int i = 0; i < this.dataTable.Rows.Count; i++)
			{
				DataCell cell = new DataCell(this.dataTable.Rows[i], this.dataTable.Columns[3]);

				cell.DataModel = new DModelComboBox(typeof(object));
				cell.VisualModel = new VModelComboBox();

				gridTable.SetCell(4, i + 1, cell);
				cellList.Add(cell);
			}

			this.mappingTable.Add(this.dataTable.Columns[3], cellList.Clone());

			cellList.Clear();

			for(int i = 0; i < this.dataTable.Rows.Count; i++)
			{
				DataCell cell = new DataCell(this.dataTable.Rows[i], this.dataTable.Columns[4]);

				cell.DataModel = new DModelTextBox(typeof(object));
				cell.VisualModel = new VModelText();

				gridTable.SetCell(5, i + 1, cell);
				cellList.Add(cell);
			}

			this.mappingTable.Add(this.dataTable.Columns[4], cellList.Clone());

			cellList.Clear();

			for(int i = 0; i < this.dataTable.Rows.Count; i++)
			{
				DataCell cell = new DataCell(this.dataTable.Rows[i], this.dataTable.Columns[5]);

				cell.DataModel = new DModelTextBox(typeof(object));
				cell.VisualModel = new VModelText();

				gridTable.SetCell(6, i + 1, cell);
				cellList.Add(cell);
			}

			this.mappingTable.Add(this.dataTable.Columns[5], cellList.Clone());

			cellList.Clear();
			for(int i = 0; i < this.dataTable.Rows.Count; i++)
			{
				DataCell cell = new DataCell(this.dataTable.Rows[i], this.dataTable.Columns[6]);

				cell.DataModel = new DModelTextBox(typeof(object));
				cell.VisualModel = new VModelText();

				gridTable.SetCell(7, i + 1, cell);
				cellList.Add(cell);
			}

			this.mappingTable.Add(this.dataTable.Columns[6], cellList.Clone());

			cellList.Clear();

			for(int i = 0; i < this.dataTable.Rows.Count; i++)
			{
				CheckBoxCell cell = new CheckBoxCell(this.dataTable.Rows[i], this.dataTable.Columns[7]);

				gridTable.SetCell(8, i + 1, cell);
				cellList.Add(cell);
			}

			this.mappingTable.Add(this.dataTable.Columns[7], cellList.Clone());

			cellList.Clear();

			// EndInit and OnUpdateSize let the grid take its layout from the new cells.
			gridTable.EndInit();
			gridTable.OnUpdateSize();
		}

		/// <summary>
		/// Row 0 holds the encoder captions above each data column. Column 0 holds the translated
		/// property names, in the same order as the data rows built in SetupGridTable.
		/// </summary>
		private void SetupHeaders()
		{
			// Wrapping the writes in BeginInit and EndInit groups the header updates into one.
			gridTable.BeginInit();

			gridTable[0, 1].Value = "Encoder 1";
			gridTable[0, 2].Value = "Encoder 2";

			gridTable[1, 0].Value  = ServiceProvider.TransTable.Translate(Translations.OptionCardColumnName.ID);
			gridTable[2, 0].Value  = ServiceProvider.TransTable.Translate(Translations.EncoderColumnEncoderType.ID);
			gridTable[3, 0].Value  = ServiceProvider.TransTable.Translate(Translations.EncoderColumnEvaluation.ID);
			gridTable[4, 0].Value  = ServiceProvider.TransTable.Translate(Translations.EncoderColumnLatchMode.ID);
			gridTable[5, 0].Value  = ServiceProvider.TransTable.Translate(Translations.EncoderColumnIncrements.ID);
			gridTable[6, 0].Value  = ServiceProvider.TransTable.Translate(Translations.EncoderColumnFactor.ID);
			gridTable[7, 0].Value  = ServiceProvider.TransTable.Translate(Translations.EncoderColumnOffset.ID);
			gridTable[8, 0].Value  = ServiceProvider.TransTable.Translate(Translations.OptionCardColumnSuppressSensorError.ID);

			gridTable.EndInit();
		}

		#region Dispose

		/// <summary>
		/// Only the designer container is disposed here, and the base class disposes the rest.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion

		#region Vom Designer generierter Code

		private System.ComponentModel.IContainer components = null;
		private TextBoxColumnStyle column1;
		private TextBoxColumnStyle column2;
		private DrivesTable gridTable;
		private ComboPanel comboPanelLatchInputType;

		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung. Der Inhalt dieser Methode kann mit dem
		/// Code-Editor nicht geändert werden.
		/// </summary>
		#region --> InitializeComponent()
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			gridTable = new Zallevia.TORNETOR.PlugInBase.Drives.Forms.DrivesTable();
			column1 = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
			column2 = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
			comboPanelLatchInputType = new Zallevia.EditorSDK.Forms.ComboPanel();
			((System.ComponentModel.ISupportInitialize) (this.cardPicture)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.gridTable)).BeginInit();
			this.SuspendLayout();
			// 
			// cardPicture
			// 
			this.cardPicture.HelpInfo.Bookmark = "";
			this.cardPicture.HelpInfo.Events.MouseDownEvent = true;
			this.cardPicture.HelpInfo.HelpFile = null;
			// 
			// gridTable
			// 
			this.gridTable.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.gridTable.Autosort = false;
			this.gridTable.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.gridTable.ColumnScaleMode = Zallevia.EditorSDK.Forms.Grid.ColScaleModes.LastColumn;
			this.gridTable.ColumnStyles.AddRange(new Zallevia.EditorSDK.Forms.Grid.ColumnStyle[] {
																								   this.column1,
																								   this.column2});
			this.gridTable.ContextMenuStyle = SourceGrid2.ContextMenuStyle.None;
			this.gridTable.DistanceBorderBottom = 5;
			this.gridTable.DistanceBorderRight = 5;
			this.gridTable.EnableClearRow = false;
			this.gridTable.EnableDefaults = false;
			this.gridTable.GridToolTipActive = true;
			this.gridTable.HighlightSelColHeader = true;
			this.gridTable.HighlightSelRowHeader = true;
			this.gridTable.Location = new System.Drawing.Point(68, 130);
			this.gridTable.Name = "gridTable";
			this.gridTable.PositionTableNumbersOffset = 1;
			this.gridTable.RowHeaderColumn.DataStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleLeft;
			this.gridTable.RowHeaderColumn.DataStyle.ToolTipText = null;
			this.gridTable.RowHeaderColumn.HeaderStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleLeft;
			this.gridTable.RowHeaderColumn.HeaderStyle.ToolTipText = null;
			this.gridTable.RowHeaderColumn.Width = 150;
			this.gridTable.SelectedRowIndexVarName = null;
			this.gridTable.Size = new System.Drawing.Size(502, 182);
			this.gridTable.SizeMode = Zallevia.TORNETOR.PlugInBase.Drives.Forms.DrivesTable.SizeModeType.Auto;
			this.gridTable.SmallImageList = null;
			this.gridTable.SpecialKeys = ((SourceGrid2.GridSpecialKeys) (((((((((SourceGrid2.GridSpecialKeys.Arrows | SourceGrid2.GridSpecialKeys.PageDownUp)
				| SourceGrid2.GridSpecialKeys.Enter)
				| SourceGrid2.GridSpecialKeys.Escape)
				| SourceGrid2.GridSpecialKeys.Control)
				| SourceGrid2.GridSpecialKeys.Shift)
				| SourceGrid2.GridSpecialKeys.Space)
				| SourceGrid2.GridSpecialKeys.Tab)
				| SourceGrid2.GridSpecialKeys.Delete)));
			this.gridTable.TabIndex = 1;
			// 
			// column1
			// 
			this.column1.Caption = "Encoder1";
			this.column1.DataStyle.ToolTipText = null;
			this.column1.HeaderStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleLeft;
			this.column1.HeaderStyle.ToolTipText = null;
			this.column1.MappingName = "";
			this.column1.Translate = true;
			this.column1.Width = 175;
			// 
			// column2
			// 
			this.column2.Caption = "Encoder2";
			this.column2.DataStyle.ToolTipText = null;
			this.column2.HeaderStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleLeft;
			this.column2.HeaderStyle.ToolTipText = null;
			this.column2.MappingName = "";
			this.column2.Translate = true;
			this.column2.Width = 175;
			// 
			// comboPanelLatchInputType
			// 
			this.comboPanelLatchInputType.ComboBoxFilter = null;
			this.comboPanelLatchInputType.Command = null;
			this.comboPanelLatchInputType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboPanelLatchInputType.LabelText = "LatchInputType";
			this.comboPanelLatchInputType.LabelWidth = 144;
			this.comboPanelLatchInputType.LinkedVar = null;
			this.comboPanelLatchInputType.Location = new System.Drawing.Point(75, 102);
			this.comboPanelLatchInputType.Name = "comboPanelLatchInputType";
			this.comboPanelLatchInputType.SelectedIndex = -1;
			this.comboPanelLatchInputType.SelectedItem = null;
			this.comboPanelLatchInputType.SelectedValue = null;
			this.comboPanelLatchInputType.Size = new System.Drawing.Size(384, 24);
			this.comboPanelLatchInputType.TabIndex = 5;
			// 
			// EncoderCard
			// 
			this.Controls.Add(this.comboPanelLatchInputType);
			this.Controls.Add(this.gridTable);
			this.HelpInfo.Bookmark = "";
			this.HelpInfo.HelpFile = null;
			this.Name = "EncoderCard";
			this.Controls.SetChildIndex(this.ghostBoxDefaultInfo, 0);
			this.Controls.SetChildIndex(this.cardPicture, 0);
			this.Controls.SetChildIndex(this.gridTable, 0);
			this.Controls.SetChildIndex(this.comboPanelLatchInputType, 0);
			((System.ComponentModel.ISupportInitialize) (this.cardPicture)).EndInit();
			((System.ComponentModel.ISupportInitialize) (this.gridTable)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#endregion

	}

	/// <summary>
	/// Filters the latch-input-type combo so that every enum value except Invalid stays visible.
	/// </summary>
	internal class LatchTypeComboBoxFilter : ComboBoxFilter
	{
		public override bool EnumEntryVisible(Zallevia.Common.Parameter.ParaEnumEntry enumEntry)
		{
			// Casts the entry's boxed value to the enum so it can be checked in the switch.
			CMXRC2VarsT.EncoderLatchInputTypeEnum enumVal = (CMXRC2VarsT.EncoderLatchInputTypeEnum)enumEntry.Value;

			switch(enumVal)
			{
			case CMXRC2VarsT.EncoderLatchInputTypeEnum.Invalid:
				return false;
			}
			return true;
		}
	}
}
