/*
 * Shows scanned devices in a sortable grid and keeps a list of the devices behind the selected
 * rows. Each row's device is found by taking the DataCell in column 1 and casting its variable's
 * Parent to ScanInformationVar, and selection, double click, context menu and drag-and-drop all
 * use this lookup. SelectedDevices is the shared state: the selection-change handler keeps it in
 * step with the grid, and the mouse handlers and SetSelection read or rebuild it. InitSP must run
 * with a service provider before menus work, because it creates the menu helper and binds the
 * "DeviceData" source.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using Zallevia.EditorSDK.Forms.Grid;
using Zallevia.EditorSDK.Data;
using Zallevia.Scan.Utils;
using Zallevia.Scan.Forms;
using SourceGrid2;
using Zallevia.Scan.EmbeddedResources;
using Zallevia.EditorSDK;

namespace Zallevia.Scan.Forms
{
	/// <summary>
	/// The SDeviceDataGrid is a grid, viewing and handling the device information.
	/// </summary>
    partial class DeviceDataGrid : Zallevia.EditorSDK.Forms.Grid.SDataGrid
	{
        /// <summary>
        /// Compares two DataCells.
        /// </summary>
        private class DataCellComparer : SourceGrid2.ValueCellComparer
        {
            /// <summary>
            /// If either value is not a DataCell, the base comparer decides, so mixed or empty
            /// cells still sort.
            /// </summary>
            public override int Compare(object x, object y)
            {
                DataCell cell1 = x as DataCell;
                DataCell cell2 = y as DataCell;
                if (cell1 != null && cell2 != null) 
                    return cell1.Variable.CompareTo(cell2.Variable);
                return base.Compare(x, y);
            }
        }
		#region Attributes
        
        // The menu to display
        private MenuHelper contextMenuHelper;

        private ImageColumnStyle imageColumnStyle2;
        private TextBoxColumnStyle textBoxColumnStyle1;
        private TextBoxColumnStyle textBoxColumnStyle2;
        private TextBoxColumnStyle textBoxColumnStyle3;
        private TextBoxColumnStyle textBoxColumnStyle4;
        private TextBoxColumnStyle textBoxColumnStyle5;
        private ImageColumnStyle imageColumnStyle1;

        private System.ComponentModel.IContainer components = null;

        public ICommandHandler CommandHandler { get; set; }

        public List<ScanInformationVar> SelectedDevices { get; private set; }

        public bool ViewDeviceProperties { get; set; }

		#endregion

        #region Properties

        public bool ShowToolTips
        {
            get
            {
                // Reports true only when both image columns carry non-empty tooltips, so clearing
                // either one makes the getter return false.
                return this.imageColumnStyle2.DataStyle.ToolTipText != string.Empty && this.imageColumnStyle1.DataStyle.ToolTipText != string.Empty;
            }
            set
            {
                this.imageColumnStyle2.DataStyle.ToolTipText = value? "Connectable state" : string.Empty;
                this.imageColumnStyle1.DataStyle.ToolTipText = value ? "Diagnose state" : string.Empty;
            }
        }

        /// <summary>
        /// Overrides the DataGrid's ColumnStyles Property and hides it from the Design View
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public new ColumnStyleCollection ColumnStyles
        {
            get
            {
                return base.ColumnStyles;
            }
        }

        /// <summary>
		/// The ScanHandlerContainer to display.
		/// </summary>
		public ScanHandlerContainer ScanHandlerContainer { get; set; }

		/// <summary>
		/// Enables or disables MultiSelection of devices.
		/// </summary>
		public new bool EnableMultiSelection
		{
			get
			{
				return base.EnableMultiSelection;
			}
			set
			{
				base.EnableMultiSelection = value;
			}
		}

		#endregion

		#region Event members

		/// <summary>
		/// The event which fires when the FW Dialog should be opened by drag'N'Drop
		/// </summary>
        public event EventHandler<FwDragDropEventArgs> OnDeviceFwDragDrop;

		#endregion
  
        #region MemberFunctions

        /// <summary>
        ///  Constructs a DeviceDataGrid.
        /// </summary>
        public DeviceDataGrid() : base()
        {
            InitializeComponent();
            // Column style 3 sorts by comparing the cells' bound variables rather than their
            // displayed text.
            textBoxColumnStyle3.Comparer = new DataCellComparer();

            InitalizeDeviceImages();
            SelectedDevices = new List<ScanInformationVar>();

            this.SelectionMode = SourceGrid2.GridSelectionMode.Row;
            // The grid's own handler is attached here, before any outside subscriber can attach,
            // so SelectedDevices is already updated when those subscribers run.
            this.Selection.SelectionChange += new SelectionChangeEventHandler(DevicesSelectionChanged);
            this.Selection.BorderMode = SelectionBorderMode.Off;
            this.ExtendedCtrlKeySelection = true;
        }

        /// <summary>
        /// Acts only when the enabled state actually changes, so repeated calls with the same value
        /// do nothing.
        /// </summary>
        public void EnableDevices(bool enable, Commands command)
        {
            if (Enabled != enable)
            {
                Enabled = enable;
                // Refresh grid after reset to removing selection color
                if (enable)
                {
                    // Only re-enabling after a Scan command clears the selection; other commands
                    // keep the rows selected and only repaint.
                    if (command == Commands.Scan)
                        Selection.Clear();
                    Refresh();
                }
            }
        }

        public new System.Windows.Forms.ImageList SmallImageList { get { return base.SmallImageList; } }

		#region GridBase members

	    protected override void InitSP()
	    {
            base.InitSP();
            // All state variables, the menu helper and the data binding are set up only when a
            // service provider exists, and contextMenuHelper stays unset otherwise.
            if (ServiceProvider != null)
            {
                /* since we use the service provider only for device data try it as alternative to integrate the connection state and
                 * diagnose state. extend variables with connection and diagnose state */
                ArrayVar connectableState = new ArrayVar("ConnectableStates");
                // Adds ConnectableState0 to ConnectableState8 (nine entries, i from 0 to 8) with
                // values "Connectable state 0" and so on.
                for (int i = 0; i < 9; i++)
                {
                    StringVar state = new StringVar(string.Format("ConnectableState{0}", i)) { Value = string.Format("Connectable state {0}", i) };
                    connectableState.Add(state);
                }

                ServiceProvider.GlobalVariables.Add(connectableState);

                ArrayVar diagnoseState = new ArrayVar("DiagnoseStates");
                // Numbering continues from 9, giving DiagnoseState9 to DiagnoseState14 (six
                // entries).
                for (int i = 9; i < 15; i++)
                {
                    StringVar state = new StringVar(string.Format("DiagnoseState{0}", i)) { Value = string.Format("Diagnose state {0}", i) };
                    diagnoseState.Add(state);
                }

                ServiceProvider.GlobalVariables.Add(diagnoseState);
    
                this.contextMenuHelper = new MenuHelper(ServiceProvider);
                // The data source is bound only after the global variables have been added.
                this.DataSource = "DeviceData";
            }
	    }

		protected override void CreateHandle()
		{
            base.CreateHandle();
            // The context menu is created with the window handle, and UpdateGridMenuItems clears
            // and fills this instance on every click.
            this.ContextMenu = new ContextMenu();
		}

        /// <summary>
        /// Initializes device images.
        /// </summary>
        private void InitalizeDeviceImages()
        {
            // Giving the focused cell the same back color as other selected cells means the
            // focused row is not drawn differently.
            base.Selection.FocusBackColor = base.Selection.BackColor;

            base.SmallImageList = new System.Windows.Forms.ImageList();
            // Loads embedded images 0 to 14, in that order, into a new image list that replaces
            // any earlier one.
            for (int i = 0; i < 15; i++)
                SmallImageList.Images.Add(EmbeddedResources.EmbeddedResources.Get(i));
        }

        /// <summary>
        /// Checks whether the selected devices are all of the same device type, and then sets the device-specific menu of that type as
        /// the context menu.
        /// </summary>
        private void UpdateGridMenuItems(List<ScanInformationVar> scanInformationVars)
        {
            // The menu is emptied first, so with no selection, no command handler or no commands
            // the context menu stays empty.
            this.ContextMenu.MenuItems.Clear();
            if (scanInformationVars != null && scanInformationVars.Count > 0 && this.CommandHandler != null)
            {
                // A single device uses the single-device overload, so its commands can differ from
                // those offered for a group.
                var commandGroups = scanInformationVars.Count == 1 ? CommandHandler.GetCommands(scanInformationVars[0]) : CommandHandler.GetCommands(scanInformationVars);
                var menuItems = MenuToCommandWrapper.GetMenuItems(commandGroups);
                if (menuItems.Count > 0)
                {
                    this.ContextMenu.MenuItems.AddRange(menuItems.ToArray());
                    // Click handlers receive the same list instance, so later changes to
                    // SelectedDevices are visible to them.
                    contextMenuHelper.AttachClickHandler(this.ContextMenu.MenuItems, scanInformationVars);
                }
            }
        }

        
        private void DevicesSelectionChanged(object sender, SourceGrid2.SelectionChangeEventArgs e)
        {
            // the base class cannot count the number of selected devices, since the grid is partly virtual
            switch (e.EventType)
            {
                case SelectionChangeEventType.Reset:
                    SelectedDevices.Clear();
                    break;
                case SelectionChangeEventType.AddOne:
                case SelectionChangeEventType.RemoveOne:
                    try
                    {
                        // Consecutive positions in the same row are collapsed into one device
                        // entry; for example, cells (3,0), (3,1) and (4,0) yield the devices of
                        // rows 3 and 4.
                        var lastRowIndex = -1;
                        foreach (var position in e.Range.GetCellsPositions())
                        {
                            // Only add one rowentry per row selected for multiselect in singleselect 
                            if (lastRowIndex != position.Row)
                            {
                                // Column 1 holds the DataCell whose variable's Parent is the
                                // device, whatever column the event reported.
                                var pos = new Position(position.Row, 1);
                                var dataCell = GetCell(pos) as DataCell;
                                var scanInformation = dataCell != null ? dataCell.Variable.Parent as ScanInformationVar : null;

                                if (scanInformation != null)
                                {
                                    // Removal is only tried for devices already in the list, so a
                                    // RemoveOne for an unlisted device changes nothing.
                                    if (e.EventType == SelectionChangeEventType.AddOne)
                                        SelectedDevices.Add(scanInformation);
                                    else if (SelectedDevices.Contains(scanInformation))
                                        SelectedDevices.Remove(scanInformation);
                                }
                            }
                            lastRowIndex = position.Row;
                        }
                    }
                    catch (Exception) { };
                    break;
            }
        }


		/// <summary>
		/// Handling for mouse double click and device selected -> Show device properties
		/// </summary>
		/// <param name="e"></param>
		public override void OnGridDoubleClick(EventArgs e)
		{
			// The exact type must be DataCell; subclasses of DataCell and header cells are
			// ignored.
			if (this.MouseCell != null && MouseCell.GetType() == typeof(DataCell))
			{
				// The cell is read at the mouse-down position, which is assumed to be the
				// double-clicked cell.
				DataCell dataCell = (DataCell)base.GetCell(base.MouseDownPosition);
				// A double click replaces any multi-selection with just the clicked device before
				// the menu is rebuilt and the command is sent.
				SelectedDevices.Clear();
				var scanInformation = (ScanInformationVar)dataCell.Variable.Parent;
				SelectedDevices.Add(scanInformation);

				UpdateGridMenuItems(SelectedDevices);

                // The network-properties command is sent only when the flag is set and the device
                // type allows IP setting and reports it possible for this device; otherwise the
                // general properties command is sent. Both send the enum member's name as the
                // command string.
                if (ViewDeviceProperties && scanInformation.DeviceTypeAttached.EnableIPAddressSetting && scanInformation.DeviceTypeAttached.IsIPAddressSettingPossible(scanInformation))
                    ServiceProvider.SendCommand(Enum.GetName(typeof(ScanHandlerContainer.ServiceProviderCommand), ScanHandlerContainer.ServiceProviderCommand.ActionDeviceNetworkProperties), new CommandEventArgs(this.SelectedDevices));
                else
                    ServiceProvider.SendCommand(Enum.GetName(typeof(ScanHandlerContainer.ServiceProviderCommand), ScanHandlerContainer.ServiceProviderCommand.ActionDeviceProperties), new CommandEventArgs(this.SelectedDevices));
			}
			base.OnGridDoubleClick(e);
		}

		/// <summary>
		/// Show context menu on right mouse button click on the selected device
		/// </summary>
		/// <param name="e">MouseEventArgs parameter</param>
		public override void OnGridMouseDown(MouseEventArgs e)
		{
		    // A click outside any DataCell clears the selection before base handling, so the menu
		    // built afterwards is empty.
		    var isCellClicked = this.GetCell(MouseCellPosition) as DataCell != null;
            // if no cell is clicked clear selection
            if (!isCellClicked)
                Selection.Clear();

			base.OnGridMouseDown(e);

			// The menu is rebuilt after base handling, because that handling can change the
			// selection and, through the selection handler, SelectedDevices.
			UpdateGridMenuItems(SelectedDevices);
		}

        
        /// <summary>
        /// Passing null only clears the selection.
        /// </summary>
        public void SetSelection(List<ScanInformationVar> scanInfoVars)
        {
            // clear selection
            Selection.Clear();

            if (scanInfoVars == null)
                return;

            LinkedList<int> selectedRows = new LinkedList<int>();

            // Every row is scanned in ascending order, so selectedRows is sorted, and each match
            // becomes the focus cell in turn, leaving the last matching row focused.
            for (int i = 0; i < this.Rows.Count; i++)
            {
                Position pos = new Position(i, 1);
                DataCell dataCell = GetCell(pos) as DataCell;
                ScanInformationVar scanInformation = dataCell != null ? dataCell.Variable.Parent as ScanInformationVar : null;

                if (scanInformation != null && scanInfoVars.Contains(scanInformation))
                {
                    selectedRows.AddLast(i); // for optimization
                    this.SetFocusCell(dataCell);                        
                }
            }

            if (selectedRows.Count > 0)
            {
                LinkedListNode<int> selectedRow = selectedRows.First;
                bool isConsecutive = true;
                // Checks that each row number is exactly one more than the previous one; for
                // example, rows 2, 3 and 4 pass, while rows 2 and 4 fail at the first pair.
                while (selectedRow != null && selectedRow.Next != null)
                {
                    if (selectedRow.Next.Value != selectedRow.Value + 1)
                    {
                        isConsecutive = false;
                        break;
                    }

                    selectedRow = selectedRow.Next;
                }

                if (isConsecutive)
                {
                    if (selectedRows.Count > 0)
                        base.Selection.AddRange(new Range(selectedRows.First.Value, this.Columns.Count - 1, selectedRows.Last.Value, this.Columns.Count - 1));
                }
                else
                {
                    selectedRow = selectedRows.First;
                    while (selectedRow != null)
                    {
                        // Non-consecutive rows are added one position each, all in column 1.
                        base.Selection.Add(new Position(selectedRow.Value, 1));
                        selectedRow = selectedRow.Next;
                    }
                }
            }
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					// The handler is detached only when the designer container exists.
					this.Selection.SelectionChange -= new SelectionChangeEventHandler(DevicesSelectionChanged);
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
        
        #endregion
		#endregion

        #region EventHandler

        private void DeviceDataGrid_DragDrop(object sender, DragEventArgs e)
        {
            // The drop point arrives in screen coordinates and is converted to a grid cell inside
            // GetDeviceByScreenPosition.
            var scanInformation = GetDeviceByScreenPosition(new Point(e.X, e.Y));

            Array dropElements = (Array)e.Data.GetData(DataFormats.FileDrop);
            // Only the first dropped file is checked and used; any others are ignored.
            if (dropElements != null && scanInformation != null && CheckFileExtension(scanInformation, dropElements.GetValue(0).ToString()))
            {
                string file = dropElements.GetValue(0).ToString();
                if (this.OnDeviceFwDragDrop != null)
                {
                    // The event is raised on a thread-pool thread, so subscribers run off the UI
                    // thread and must marshal any UI work. The file and device are captured before
                    // queueing.
                    WaitCallback myFunctionTemp = (s) => this.OnDeviceFwDragDrop(this, new FwDragDropEventArgs(file, scanInformation));
                    ThreadPool.QueueUserWorkItem(myFunctionTemp, null);
                }
            }
        }

        private void DeviceDataGrid_DragOver(object sender, DragEventArgs e)
        {
            var scanInformation = GetDeviceByScreenPosition(new Point(e.X, e.Y));

            Array dropElements = (Array) e.Data.GetData(DataFormats.FileDrop);
            // Shows the link cursor only over a device row whose firmware extension matches the
            // dragged file, using the same test as the drop.
            if (dropElements != null && scanInformation != null && CheckFileExtension(scanInformation, dropElements.GetValue(0).ToString()))
                e.Effect = DragDropEffects.Link;
            else
                e.Effect = DragDropEffects.None;
        }

        private ScanInformationVar GetDeviceByScreenPosition(Point p)
        {
            // Returns null when the point is not over a DataCell or the cell's variable has no
            // device parent.
            var position = this.PositionAtPoint(this.PointToClient(p));

            var dataCell = GetCell(position) as DataCell;
            var scanInformation = dataCell != null ? dataCell.Variable.Parent as ScanInformationVar : null;
            return scanInformation;
        }

	    private bool CheckFileExtension(ScanInformationVar scanInformation, string file)
	    {
	        var fileExt = scanInformation.DeviceTypeAttached.GetFirmwareFileExtension(scanInformation);
	        var ext = System.IO.Path.GetExtension(file);
	        if (string.IsNullOrEmpty(ext))
	            return false;
	        // The case-insensitive match strips the leading dot; for example, "fw.bin" gives
	        // ".bin", then "BIN", which matches a device extension of "bin" or "BIN". A file with
	        // no extension is rejected before this step.
	        var uiExt = ext.ToUpper(CultureInfo.InvariantCulture).Substring(1);

	        if (fileExt.ToUpper(CultureInfo.InvariantCulture) != uiExt)
	            return false;
	        return true;
	    }

        #endregion

    }
}
