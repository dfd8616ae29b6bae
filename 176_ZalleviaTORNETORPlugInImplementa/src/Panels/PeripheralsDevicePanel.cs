/*
 * A settings page for one peripheral device: a property block on top and a grid of cyclic IO bits
 * below. The device entry comes from the configuration passed to the constructor, and every later
 * step reads through it. InitSP binds the grid to the IO array and subscribes to its init start
 * and finish events, and CleanupSP undoes the subscription. Each rebuild rebinds the data source,
 * labels the rows from the IO-count enum, and adds a thin splitter row between outputs and inputs.
 * OnSelection refreshes the properties and hides the IO parts for acyclic devices, and clicking an
 * empty name cell fills in a default name.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Zallevia.Common;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Forms.Grid;
using Zallevia.TORNETOR.Interfaces.PlugInInterface;
#region Using Directives
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.Interfaces.PlugInInterface.Drives;
using SourceGrid2.Cells;
using SourceGrid2.Cells.Real;
using SourceGrid2;

using System.Globalization;

#endregion

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Panels
{
	public class PeripheralsDevicePanel : DrivesMainPage
	{

		private PlugInImplementation.CMXR.Controls.DeviceProperties deviceProperties;		
		private DrivesTable table;
		private System.ComponentModel.IContainer components;
        /// <summary>
        /// Set once in the constructor; every handler and update method reads the device's
        /// variables through it.
        /// </summary>
        private CMXRC2VarsT.ITypeDeviceListEntryT deviceEntry;
        private Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle tBCStaleName;
        private Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle tBCStaleComment;
		
		public PeripheralsDevicePanel(PeripheralDeviceConfiguration configuration)
		{
			//
			// Required for designer support
			//
			InitializeComponent();
		
			// The grid's help bookmark is its control name.
			table.HelpInfo.Bookmark = table.Name;
			// Sets the help-file explicit because otherwise system assumes the UserControl/Panel as the base class
			//
			HelpInfo.HelpFile = GetType().Name;

            deviceEntry = configuration.DeviceEntry;
		}

		/// <summary>
		/// Releases the unmanaged resources used by the
		/// <see cref="Zallevia.TORNETOR.PlugInImplementation.CMXR.Panels.PeripheralsDevicePanel">
		/// Zallevia.TORNETOR.PlugInImplementation.CMXR.Panels.PeripheralsDevicePanel</see> and optionally
		/// releases the managed resources.
		/// </summary>
		/// <param name="disposing">
		/// <b>true</b> to release both managed and unmanaged resources;
		/// <b>false</b> to release only unmanaged resources.
		/// </param>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
				if (components != null)
					components.Dispose();
			base.Dispose(disposing);
		}
	
		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.deviceProperties = new Zallevia.TORNETOR.PlugInImplementation.CMXR.Controls.DeviceProperties();
            this.table = new Zallevia.TORNETOR.PlugInBase.Drives.Forms.DrivesTable();
            this.tBCStaleName = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
            this.tBCStaleComment = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
            ((System.ComponentModel.ISupportInitialize)(this.table)).BeginInit();
            this.SuspendLayout();
            // 
            // deviceProperties
            // 
            this.deviceProperties.BackColor = System.Drawing.SystemColors.Control;
            this.deviceProperties.LinkedVar = null;
            this.deviceProperties.Location = new System.Drawing.Point(8, 3);
            this.deviceProperties.Name = "deviceProperties";
            this.deviceProperties.Size = new System.Drawing.Size(520, 104);
            this.deviceProperties.TabIndex = 0;
            // 
            // table
            // 
            this.table.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.table.ColumnScaleMode = Zallevia.EditorSDK.Forms.Grid.ColScaleModes.StretchAllColumns;
            this.table.ColumnStyles.AddRange(new Zallevia.EditorSDK.Forms.Grid.ColumnStyle[] {
            this.tBCStaleName,
            this.tBCStaleComment});
            this.table.ContextMenuStyle = SourceGrid2.ContextMenuStyle.SmartFocusPosition;
            this.table.DistanceBorderBottom = 5;
            this.table.DistanceBorderRight = 5;
            this.table.EnableClearRow = true;
            this.table.EnableDefaults = false;
            this.table.GridToolTipActive = true;
            this.table.HighlightSelColHeader = true;
            this.table.HighlightSelRowHeader = true;
            this.table.Location = new System.Drawing.Point(8, 110);
            this.table.Name = "table";
            this.table.PositionTableNumbersOffset = 1;
            this.table.RowHeaderColumn.Caption = "Bit";
            this.table.RowHeaderColumn.DataStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleLeft;
            this.table.RowHeaderColumn.Editable = false;
            this.table.RowHeaderColumn.HeaderStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleLeft;
            this.table.RowHeaderColumn.Width = 55;
            this.table.SelectedRowIndexVarName = null;
            this.table.Size = new System.Drawing.Size(519, 256);
            this.table.SizeMode = Zallevia.TORNETOR.PlugInBase.Drives.Forms.DrivesTable.SizeModeType.FillAllSpace;
            this.table.SpecialKeys = ((SourceGrid2.GridSpecialKeys)((((((((((SourceGrid2.GridSpecialKeys.Ctrl_C | SourceGrid2.GridSpecialKeys.Ctrl_X)
                        | SourceGrid2.GridSpecialKeys.Ctrl_V)
                        | SourceGrid2.GridSpecialKeys.Delete)
                        | SourceGrid2.GridSpecialKeys.Tab)
                        | SourceGrid2.GridSpecialKeys.Arrows)
                        | SourceGrid2.GridSpecialKeys.PageDownUp)
                        | SourceGrid2.GridSpecialKeys.Enter)
                        | SourceGrid2.GridSpecialKeys.Escape)
                        | SourceGrid2.GridSpecialKeys.Control)
                        | SourceGrid2.GridSpecialKeys.Shift));
            this.table.TabIndex = 1;
            this.table.Click += new System.EventHandler(this.OnGridClick);
            // 
            // tBCStaleName
            // 
            this.tBCStaleName.Caption = "Name";
            this.tBCStaleName.HeaderStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleLeft;
            this.tBCStaleName.MappingName = "Name";
            this.tBCStaleName.Width = 150;
            // 
            // tBCStaleComment
            // 
            this.tBCStaleComment.Caption = "Comment";
            this.tBCStaleComment.HeaderStyle.TextAlignment = SourceLibrary.Drawing.ContentAlignment.MiddleLeft;
            this.tBCStaleComment.MappingName = "Comment";
            this.tBCStaleComment.Width = 250;
            // 
            // PeripheralsDevicePanel
            // 
            this.Controls.Add(this.table);
            this.Controls.Add(this.deviceProperties);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "PeripheralsDevicePanel";
            this.Size = new System.Drawing.Size(1085, 569);
            ((System.ComponentModel.ISupportInitialize)(this.table)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Subscribes before the first UpdateTable, so any later re-initialization of the IO array
        /// detaches and then rebuilds the grid.
        /// </summary>
        protected override void InitSP()
        {
            base.InitSP();

            deviceEntry.CyclicIOs.IO.GetVar().InitStarted += new EventHandler(CyclicIOArray_InitStarted);
            deviceEntry.CyclicIOs.IO.GetVar().InitFinished += new EventHandler(CyclicIOArray_InitFinished);

            // attach plc variable to the datagrid
            table.DataSource = deviceEntry.CyclicIOs.IO.GetVar().FullName;
            // Overrides the 250-pixel width that InitializeComponent gives the comment column.
            tBCStaleComment.Width = 150;
            
            // refresh the table
            UpdateTable();
        }
        
        /// <summary>
        /// The new delegates compare equal to the ones added in InitSP because they share target
        /// and method, so these removals detach those handlers.
        /// </summary>
        protected override void CleanupSP()
        {
            deviceEntry.CyclicIOs.IO.GetVar().InitStarted -= new EventHandler(CyclicIOArray_InitStarted);
            deviceEntry.CyclicIOs.IO.GetVar().InitFinished -= new EventHandler(CyclicIOArray_InitFinished);

            base.CleanupSP();
        }
        
        public override void OnSelection()
        {
            base.OnSelection();

            // Rerun on every selection so the property block reflects the entry's current
            // variables.
            deviceProperties.Initialize(deviceEntry);

            // for peripherals acyclic,visible CP_IOs set invisible
            if (deviceEntry.Type.Value == CMXRC2VarsT.PeripheralDeviceTypeEnum.Acyclic)
            {
                // An acyclic device has no cyclic IO, so both the count combo and the bit grid are
                // hidden.
                deviceProperties.CPIOs.Hide();
                table.Hide();
            }
            else
            {
                deviceProperties.CPIOs.Show();
                table.Show();

                // focus
                table.Focus();
            }
        }
        
        /// <summary>
        /// BeginInit/EndInit bracket the rebind, relabel and splitter steps so the grid treats them
        /// as one batch.
        /// </summary>
        private void UpdateTable()
        {
            table.BeginInit();
            table.DataSource = deviceEntry.CyclicIOs.IO.GetVar().FullName;
            UpdateTableView();
            table.EndInit();
        }

        /// <summary>
        /// Maps the IO-count enum to bit counts; for example, Entry16I32Q gives 16 inputs and 32
        /// outputs. Any other value gives 0 and 0, which leaves no labels and no splitter.
        /// </summary>
        private void GetIOCount(out int inputCount, out int outputCount)
        {
            switch (deviceEntry.CyclicIOs.IOCount.Value)
            {
                case CMXRC2VarsT.PeripheralIOCountEnum.Entry0I16Q:
                    inputCount = 0;
                    outputCount = 16;
                    break;
                case CMXRC2VarsT.PeripheralIOCountEnum.Entry0I32Q:
                    inputCount = 0;
                    outputCount = 32;
                    break;
                case CMXRC2VarsT.PeripheralIOCountEnum.Entry16I0Q:
                    inputCount = 16;
                    outputCount = 0;
                    break;
                case CMXRC2VarsT.PeripheralIOCountEnum.Entry16I16Q:
                    inputCount = 16;
                    outputCount = 16;
                    break;
                case CMXRC2VarsT.PeripheralIOCountEnum.Entry16I32Q:
                    inputCount = 16;
                    outputCount = 32;
                    break;
                case CMXRC2VarsT.PeripheralIOCountEnum.Entry32I0Q:
                    inputCount = 32;
                    outputCount = 0;
                    break;
                case CMXRC2VarsT.PeripheralIOCountEnum.Entry32I16Q:
                    inputCount = 32;
                    outputCount = 16;
                    break;
                case CMXRC2VarsT.PeripheralIOCountEnum.Entry32I32Q:
                    inputCount = 32;
                    outputCount = 32;
                    break;
                default:
                    inputCount = 0;
                    outputCount = 0;
                    break;
            }
        }

        /// <summary>
        /// Names are written before the splitter row is inserted, and the size is recalculated
        /// after the row count changes.
        /// </summary>
        private void UpdateTableView()
        {
            SetBitNames();
            SetIOSplitter();
            table.OnUpdateSize();
        }

        /// <summary>
        /// Checks for null because a resize can arrive before InitializeComponent has assigned
        /// table.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            if (table != null)
            {
                table.OnUpdateSize();
            }
            base.OnResize(e);
        }
        
        private void SetIOSplitter()
        {
            int count_i, count_o;
            GetIOCount(out count_i, out count_o);

            // Needs one header row, one row per bit and one splitter row. For 32 outputs and 16
            // inputs that is 50, and a grid already that large is left alone. The splitter goes at
            // row 33, just after header row 0 and output rows 1–32, with a height of 5.
            if (table.RowsCount < (count_i + count_o + 2))  // add splitter row
            {
                if (count_i > 0 && count_o > 0)
                {
                    table.Rows.Insert(count_o + 1);
                    table.Rows[count_o + 1].Height = 5;
                }
            }
        }
        
        private void SetBitNames()
        {
            int count_i, count_o;
            GetIOCount(out count_i, out count_o);

            // Outputs come first: rows 1..count_o get DO:0 onward, and the following rows get DI:0
            // onward. With 16 and 16, rows 1–16 are DO:0–DO:15 and rows 17–32 are DI:0–DI:15.
            for (int i = 0; i < (count_i+count_o); i++)
                if (i < count_o)
                    table[i+1, 0].Value = "DO:" + i.ToString(CultureInfo.InvariantCulture);
                else
                    table[i + 1, 0].Value = "DI:" + (i - count_o).ToString(CultureInfo.InvariantCulture);
        }

        private void OnGridClick(object sender, System.EventArgs e)
        {
            ICell tempCell = table.MouseCell;
            int intCol = 0;

            if ((tempCell != null) && tempCell.Column != 0)
            {
                // Column 0 is the row-header column, which ColumnStyles does not include, so the
                // style index is one less than the grid column.
                intCol = tempCell.Column - 1;
                // Fills in a name only in the name column, outside the header row, and only when
                // the cell is empty, so existing names are kept.
                if ((table.ColumnStyles[intCol] == tBCStaleName) && tempCell.Row != 0 && tempCell.Value.ToString().Length == 0)
                {
                    string name_temp = table[tempCell.Row, 0].Value.ToString();
                    // The bit number is whatever follows the three-character prefix. For example,
                    // with CAN ID 3, "DO:5" becomes "doCO_3_5" and "DI:5" becomes "diCO_3_5".
                    if (name_temp.IndexOf("DO") != -1)
                        tempCell.Value = "doCO_" + deviceEntry.CANID.Value.ToString(CultureInfo.InvariantCulture) + "_" + name_temp.Substring(3, name_temp.Length - 3);
                    else
                        tempCell.Value = "diCO_" + deviceEntry.CANID.Value.ToString(CultureInfo.InvariantCulture) + "_" + name_temp.Substring(3, name_temp.Length - 3);
                }
            }
        }

        /// <summary>
        /// Detaches the grid while the IO array is being re-initialized.
        /// </summary>
        private void CyclicIOArray_InitStarted(object sender, EventArgs e)
        {
            table.BeginInit();
            table.DataSource = null;
            table.EndInit();
        }

        /// <summary>
        /// Rebinds and relabels the grid once the array is ready again.
        /// </summary>
        private void CyclicIOArray_InitFinished(object sender, EventArgs e)
        {
            UpdateTable();
        }
	}

    /// <summary>
    /// Carries the device entry into the PeripheralsDevicePanel constructor.
    /// </summary>
    public class PeripheralDeviceConfiguration : DrivesMainPageConfiguration
    {
        private CMXRC2VarsT.ITypeDeviceListEntryT deviceEntry;

        public CMXRC2VarsT.ITypeDeviceListEntryT DeviceEntry 
        { 
            get 
            { 
                return this.deviceEntry;
            } 
        }

        public PeripheralDeviceConfiguration(CMXRC2VarsT.ITypeDeviceListEntryT deviceEntry)
        {
            this.deviceEntry = deviceEntry;
        }
    }
}
