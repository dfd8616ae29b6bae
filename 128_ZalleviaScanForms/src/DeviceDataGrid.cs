/*
 * Shows scanned devices in a grid bound to the "DeviceData" data source, where each row's column-1
 * DataCell holds a variable whose parent is that row's ScanInformationVar. Selection events keep
 * SelectedDevices in step with the grid. Mouse-down and double-click rebuild the context menu from
 * CommandHandler commands for those devices, and a double-click also sends a device-info or
 * IP-properties command to the service provider. Rows of devices not yet scanned are greyed when
 * added or when the data source changes. Dropping a file on a device row with a matching extension
 * raises OnDeviceFwDragDrop on a thread-pool thread. InitSP must have run with a service provider
 * before the context menu helper and data source exist.
 */
using Zallevia.Scan.ServiceProviderCommands;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms.Grid;

namespace Zallevia.Scan.Forms
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.IO;
    using Zallevia.Scan.Forms.Utils;
    using Zallevia.Scan.Protocol;
    using SourceGrid2;
    using SourceGrid2.Cells.Real;
    using Zallevia.Scan.Firmware;

    using EmbeddedResources = Zallevia.Scan.EmbeddedResources.EmbeddedResources;
    using IEditorServiceProvider = Zallevia.EditorSDK.IEditorServiceProvider;

    /// <summary>
    /// DataGrid for the Device View
    /// </summary>
    internal partial class DeviceDataGrid : SDataGrid
    {
        /// <summary>
        /// Supplies the command groups for the context menu; while it is null, UpdateGridMenuItems
        /// leaves the menu empty.
        /// </summary>
        public ICommandHandler CommandHandler { get; set; }

        private IContainer components = null;

        /// <summary>
        /// The three image column styles carry the connectable, diagnose and favorite tooltips set
        /// through ShowToolTips; imageColumnStyle3 and textBoxColumnStyle3 also sort through
        /// DataCellComparer.
        /// </summary>
        private ImageColumnStyle imageColumnStyle1;
        private ImageColumnStyle imageColumnStyle2;
        private ImageColumnStyle imageColumnStyle3;
        private TextBoxColumnStyle textBoxColumnStyle1;
        private TextBoxColumnStyle textBoxColumnStyle2;
        private TextBoxColumnStyle textBoxColumnStyle3;
        private TextBoxColumnStyle textBoxColumnStyle4;
        private TextBoxColumnStyle textBoxColumnStyle5;

        /// <summary>
        /// Devices of the selected rows, filled and emptied by DevicesSelectionChanged and replaced
        /// outright by a double-click.
        /// </summary>
        public List<ScanInformationVar> SelectedDevices { get; private set; }

        /// <summary>
        /// When true, a double-click on a device whose type enables and allows IP address setting
        /// opens its IP properties instead of its device info.
        /// </summary>
        public bool ViewDeviceProperties { get; set; }

        public bool ShowToolTips
        {
            // True only when all three tooltip texts differ from string.Empty, so after setting
            // false the getter reads false.
            get
            {
                return  this.imageColumnStyle2.DataStyle.ToolTipText != string.Empty
                        && this.imageColumnStyle1.DataStyle.ToolTipText != string.Empty
                        && this.imageColumnStyle3.DataStyle.ToolTipText != string.Empty;
            }
            set
            {
                this.imageColumnStyle2.DataStyle.ToolTipText = value ? "Connectable state" : string.Empty;
                this.imageColumnStyle1.DataStyle.ToolTipText = value ? "Diagnose state" : string.Empty;
                this.imageColumnStyle3.DataStyle.ToolTipText = value ? "Favorite state" : string.Empty;
            }
        }

        /// <summary>
        /// The attributes keep the designer from serializing this collection and the property
        /// browser from showing it.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public new ColumnStyleCollection ColumnStyles
        {
            get { return base.ColumnStyles; }
        }

        public ScanHandlerContainer ScanHandlerContainer { get; set; }

        public bool EnableMultiSelection
        {
            get { return base.EnableMultiSelection; }
            set { base.EnableMultiSelection = value; }
        }

        /// <summary>
        /// Raised from a thread-pool thread, so handlers that touch controls must marshal back to
        /// the UI thread themselves.
        /// </summary>
        public event EventHandler<FwDragDropEventArgs> OnDeviceFwDragDrop;

        #region MenuHelper
        private MenuHelper contextMenuHelper;

        #endregion

        /// <summary>
        /// Constructor for the DataGrid.
        /// </summary>
        public DeviceDataGrid()
        {
            // The column styles used below are created here, so the comparers can only be attached
            // after this call.
            this.InitializeComponent();

            textBoxColumnStyle3.Comparer = new DataCellComparer();
            imageColumnStyle3.Comparer = new DataCellComparer();

            this.InitalizeDeviceImages();
            this.SelectedDevices = new List<ScanInformationVar>();

            this.SelectionMode = GridSelectionMode.Row;
            // Keeps SelectedDevices in step with the grid selection; Dispose detaches this same
            // handler.
            this.Selection.SelectionChange += new SelectionChangeEventHandler(this.DevicesSelectionChanged);
            this.Selection.BorderMode = SelectionBorderMode.None;

            this.ExtendedCtrlKeySelection = true;
        }

        public void EnableDevices(bool enable, Commands command)
        {
            // Acts only on a real change of state. Re-enabling after a Scan command also clears
            // the selection before repainting; disabling only sets Enabled.
            if (this.Enabled != enable)
            {
                this.Enabled = enable;
                if (enable)
                {
                    if (command == Commands.Scan)
                        this.Selection.Clear();

                    this.Refresh();
                }
            }
        }

        public ImageList SmallImageList { get { return base.SmallImageList; } }

        /// <summary>
        /// Set data source, view etc. after serviceprovider is set
        /// </summary>
        protected override void InitSP()
        {
            // The base runs first. Everything below needs ServiceProvider, so with a null provider
            // the grid gets neither a data source nor a context menu helper.
            base.InitSP();

            if (this.ServiceProvider != null)
            {
                // The three loops number their entries with the same ranges as the image list:
                // ConnectableState0-8, DiagnoseState9-14 and FavoriteState15-16, that is 9, 6 and
                // 2 texts.
                ArrayVar connectableStates = new ArrayVar("ConnectableStates");
                for (int i = 0; i < 9; i++)
                {
                    StringVar stateText = new StringVar(string.Format("ConnectableState{0}", i)) { Value = string.Format("Connectable state {0}", i) };
                    connectableStates.Add(stateText);
                }
                this.ServiceProvider.GlobalVariables.Add(connectableStates);

                ArrayVar diagnoseStates = new ArrayVar("DiagnoseStates");
                for (int i = 9; i < 15; i++)
                {
                    StringVar stateText = new StringVar(string.Format("DiagnoseState{0}", i)) { Value = string.Format("Diagnose state {0}", i) };
                    diagnoseStates.Add(stateText);
                }
                this.ServiceProvider.GlobalVariables.Add(diagnoseStates);

                ArrayVar favoriteStates = new ArrayVar("FavoriteStates");
                for (int i = 15; i < 17; i++)
                {
                    StringVar stateText = new StringVar(string.Format("FavoriteState{0}", i)) { Value = string.Format("Favorite state {0}", i) };
                    favoriteStates.Add(stateText);
                }
                this.ServiceProvider.GlobalVariables.Add(favoriteStates);

                // Created only here; UpdateGridMenuItems calls it whenever commands yield menu
                // items, so InitSP must have run with a provider by then.
                this.contextMenuHelper = new MenuHelper(this.ServiceProvider);
                this.DataSource = "DeviceData";

                this.Selection.Clear();
            }
        }

        /// <summary>
        /// Create context menu
        /// </summary>
        protected override void CreateHandle()
        {
            base.CreateHandle();
            // A new, empty menu for each created handle; UpdateGridMenuItems fills it later.
            this.ContextMenu = new ContextMenu();
        }

        /// <summary>
        /// Initialize device images
        /// </summary>
        private void InitalizeDeviceImages()
        {
            // The focused cell takes the plain selection color, so it looks like any other
            // selected cell.
            this.Selection.FocusBackColor = this.Selection.BackColor;

            // Loads embedded images 0 to 16 in order, so an image's list index equals its resource
            // index: 0-8 states, 9-14 faults, 15-16 favorite.
            base.SmallImageList = new ImageList();

            //states<0;8>
            for (int i = 0; i <= 8; i++)
                this.SmallImageList.Images.Add(EmbeddedResources.Get(i));

            //faults<9;14>
            for (int i = 9; i <= 14; i++)
                this.SmallImageList.Images.Add(EmbeddedResources.Get(i));

            //favorite<15;16>
            for (int i = 15; i <= 16; i++)
                this.SmallImageList.Images.Add(EmbeddedResources.Get(i));
        }

        /// <summary>
        /// Update menu items for the context menu depending on selected datagrid row
        /// </summary>
        private void UpdateGridMenuItems(List<ScanInformationVar> scanInformationVars)
        {
            // Cleared first, so a stale menu never survives an empty selection or a missing
            // CommandHandler.
            this.ContextMenu.MenuItems.Clear();

            if (scanInformationVars != null && scanInformationVars.Count > 0 && this.CommandHandler != null)
            {
                List<CommandGroup> commands = this.CommandHandler.GetCommands(scanInformationVars);
                List<BaseMenuItem> menuItems = MenuToCommandWrapper.GetMenuItems(commands);

                if (menuItems.Count > 0)
                {
                    // Every item's click handler receives a parameter built from the list passed
                    // in; the grid's own calls pass SelectedDevices.
                    this.ContextMenu.MenuItems.AddRange(menuItems.ToArray());

                    //add clickhandler
                    this.contextMenuHelper.AttachClickHandler(this.ContextMenu.MenuItems,
                        new CommandParameterScanInfoVariableList(scanInformationVars, false));
                }
            }
        }

        #region DDG events

        private void DevicesSelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            // Add and Remove walk every cell position in the changed range. Consecutive positions
            // of the same row are handled once through lastRowId. Clear empties the list
            // regardless of range.
            switch (e.EventType)
            {
                case SelectionChangeEventType.Add:
                case SelectionChangeEventType.Remove:
                    try
                    {
                        int lastRowId = -1;
                        foreach (Position p in e.Range.GetCellsPositions())
                        {
                            //Skip multiple occourences of the same scaninfo
                            if (lastRowId == p.Row)
                                continue;

                            //Get first cell in this row and skip the image cell
                            Position pos = new Position(p.Row, 1);
                            // Column 1 holds the DataCell whose variable's parent is the row's
                            // device; rows without such a cell change nothing.
                            DataCell c = this.GetCell(pos) as DataCell;
                            ScanInformationVar variable = (c != null) ? c.Variable.Parent as ScanInformationVar : null;

                            if (variable != null)
                            {
                                if (e.EventType == SelectionChangeEventType.Add)
                                    SelectedDevices.Add(variable);
                                else
                                {
                                    if (SelectedDevices.Contains(variable))
                                        SelectedDevices.Remove(variable);
                                }
                            }

                            lastRowId = p.Row;
                        }
                    }
                    catch (Exception)
                    {
                    }
                    break;
                case SelectionChangeEventType.Clear:
                    SelectedDevices.Clear();

                    break;
            }
        }

        protected override void OnRowAdded(DataRowChangeEventArgs e)
        {
            // After the base adds the row, the device's grid row is found by a search over column
            // 1 and greyed if not scanned. The selection is then cleared.
            base.OnRowAdded(e);
            ScanInformationVar variable = (ScanInformationVar)((VarDataTable)this.DataTable).GetVariable(e.Row);

            RowInfo row = this.GetRowInfoFromVariable(variable);
            if (row != null)
                this.SetRowInactive(row, variable);

            this.Selection.Clear();
        }

        /// <summary>
        /// Linear search over all rows. Returns the first row whose column-1 DataCell variable has
        /// rowVar as parent, or null when none matches; rows without a DataCell there are passed
        /// over.
        /// </summary>
        private RowInfo GetRowInfoFromVariable(Variable rowVar)
        {
            foreach (RowInfo row in this.Rows)
            {
                DataCell c = row.Cells[1] as DataCell;
                if (c != null && c.Variable.Parent == rowVar)
                    return row;
            }

            return null;
        }

        protected override void OnDataSourceChanged(object oldDataSource, object newDataSource)
        {
            base.OnDataSourceChanged(oldDataSource, newDataSource);

            // Grid row 0 is passed over, and grid row i is paired with element i-1 of the table's
            // array: row 1 with device 0, row 2 with device 1.
            for (var i = 1; i < this.Rows.Count; i++)
                this.SetRowInactive(this.Rows[i], (ScanInformationVar)((ArrayVar)((VarDataTable)this.DataTable).TableVar)[i - 1]);
        }

        private void SetRowInactive(RowInfo rowInfo, ScanInformationVar scanInfo)
        {
            foreach (SourceGrid2.Cells.ICellVirtual c in rowInfo.Cells)
            {
                // Only devices not yet scanned are changed. Scanned rows keep their current visual
                // model, so nothing here turns a grey row back.
                if (!scanInfo.IsScanned)
                {
                    // Works on a clone of the cell's visual model with grey text (ARGB
                    // 255,160,160,160) and assigns that clone to the cell.
                    SourceGrid2.VisualModels.IVisualModel vm = (SourceGrid2.VisualModels.IVisualModel)c.VisualModel.Clone(false);
                    vm.ForeColor = Color.FromArgb(255, 160, 160, 160);
                    c.VisualModel = vm;
                }
            }
        }

        public override void OnGridDoubleClick(System.EventArgs e)
        {
            // The cell under the mouse must be exactly of type DataCell, not a subtype, while the
            // cell actually read is the one at MouseDownPosition.
            if (this.MouseCell != null && this.MouseCell.GetType() == typeof(DataCell))
            {
                DataCell datacell = (DataCell)this.GetCell(this.MouseDownPosition);
                // The double-clicked device replaces the whole selection list before both the menu
                // rebuild and the command use it.
                this.SelectedDevices.Clear();
                ScanInformationVar scanInformation = (ScanInformationVar)datacell.Variable.Parent;
                this.SelectedDevices.Add(scanInformation);
                this.UpdateGridMenuItems(this.SelectedDevices);

                // IP properties open only when ViewDeviceProperties is set and the device type
                // both enables and allows IP setting; every other case sends ViewDeviceInfo.
                // Commands are named by the enum member's name string.
                if (this.ViewDeviceProperties
                    && scanInformation.DeviceTypeAttached.EnableIPAddressSetting
                    && scanInformation.DeviceTypeAttached.IsIPAddressSettingPossible(scanInformation))
                {
                    this.ServiceProvider.SendCommand(
                        System.Enum.GetName(typeof(ScanHandlerContainer.ServiceProviderCommand), ScanHandlerContainer.ServiceProviderCommand.ChangeIpPropertiesOfDevice),
                        new EditorSDK.CommandEventArgs(new CommandParameterScanInfoVariableList(this.SelectedDevices, false)));
                }
                else
                {
                    this.ServiceProvider.SendCommand(
                        System.Enum.GetName(typeof(ScanHandlerContainer.ServiceProviderCommand),ScanHandlerContainer.ServiceProviderCommand.ViewDeviceInfo),
                        new EditorSDK.CommandEventArgs(new CommandParameterScanInfoVariableList(this.SelectedDevices, false)));
                }

            }

            // The base handler runs whether or not a command was sent.
            base.OnGridDoubleClick(e);
        }

        public override void OnGridMouseDown(System.Windows.Forms.MouseEventArgs e)
        {
            DataCell datacell = this.GetCell(this.MouseCellPosition) as DataCell;
            bool isDataCell = datacell != null;

            // Pressing anywhere outside a data cell drops the selection.
            if (!isDataCell)
                this.Selection.Clear();

            if (e.Button == MouseButtons.Left)
            {
                // A left press on column 1 toggles IsFavorite and returns at once, so for that
                // click base handling and the menu rebuild are both skipped.
                if (isDataCell && datacell.Column == 1)
                {
                    ScanInformationVar scanInformation = datacell.Variable.Parent as ScanInformationVar;
                    if (scanInformation != null)
                    {
                        scanInformation.IsFavorite = !scanInformation.IsFavorite;
                        return;
                    }
                }
            }

            base.OnGridMouseDown(e);
            // Rebuilt after base handling has run for this press, from the current
            // SelectedDevices.
            this.UpdateGridMenuItems(this.SelectedDevices);
        }

        public void SetSelection(List<ScanInformationVar> scanInfoVars)
        {
            // Any earlier selection is dropped first; a null list only clears.
            Selection.Clear();
            if (scanInfoVars == null) return;

            LinkedList<int> selectedRows = new LinkedList<int>();

            // Checks column 1 of every row. Each match also becomes the focus cell, so the last
            // matching row ends up focused.
            for (var j = 0; j < this.Rows.Count; j++)
            {
                Position pos = new Position(j, 1);
                DataCell datacell = this.GetCell(pos) as DataCell;
                ScanInformationVar scanInformation = datacell != null ? datacell.Variable.Parent as ScanInformationVar : null;

                if (scanInformation != null && scanInfoVars.Contains(scanInformation))
                {
                    selectedRows.AddLast(j);
                    this.SetFocusCell(datacell);
                }
            }

            // Contiguous row numbers become one range, spanning column Columns.Count - 1 at both
            // ends. Any gap makes every row its own position in column 1. Example: rows 2, 3, 4
            // give one range from row 2 to row 4; rows 2 and 4 give positions (2,1) and (4,1).
            if (selectedRows.Count > 0)
            {
                var isBatch = true;
                var current = selectedRows.First;

                // Rows were collected top to bottom, so they ascend; the walk stops at the first
                // pair that are not neighbours.
                while (current != null && current.Next != null)
                {
                    if (current.Next.Value != (current.Value + 1)) //check for batch
                    {
                        isBatch = false;
                        break;
                    }
                    current = current.Next;
                }

                if (isBatch)
                {
                    if (selectedRows.Count > 0)
                        this.Selection.AddRange(new Range(selectedRows.First.Value, this.Columns.Count - 1,
                                                         selectedRows.Last.Value, this.Columns.Count - 1));
                }
                else
                {
                    var currentRow = selectedRows.First;
                    while (currentRow != null)
                    {
                        this.Selection.Add(new Position(currentRow.Value, 1));
                        currentRow = currentRow.Next;
                    }
                }
            }
        }
        #endregion

        #region DragDrop

        //Checks if the dragOperation was valid. Then calls the event handler. 
        private void DeviceDataGrid_DragDrop(object sender, DragEventArgs e)
        {
            // Only the first dropped file is used, and only its extension is checked here; the
            // firmware load check runs only in DragOver.
            ScanInformationVar scanInformation = this.GetDeviceByScreenPosition(new Point(e.X, e.Y));
            var dropFileNames = (Array)e.Data.GetData(DataFormats.FileDrop);

            if (dropFileNames != null && scanInformation != null &&
                this.CheckFileExtension(scanInformation, dropFileNames.GetValue(0).ToString()))
            {
                string filePath = dropFileNames.GetValue(0).ToString();
                if (this.OnDeviceFwDragDrop != null)
                {
                    // The handler runs on a thread-pool thread, so the drop handler returns
                    // without waiting; filePath and scanInformation are captured for it.
                    ThreadPool.QueueUserWorkItem(delegate(object state)
                    {
                        this.OnDeviceFwDragDrop(this, new FwDragDropEventArgs(filePath, scanInformation));
                    });
                }
            }
        }

        /// <summary>
        /// Checks if it is possible to drag an object onto the Devicedatagrid
        /// </summary>
        private void DeviceDataGrid_DragOver(object sender, DragEventArgs e)
        {
            //This method is called when something is dragged over the DeviceDataGrid. 
            ScanInformationVar scanInformation = this.GetDeviceByScreenPosition(new Point(e.X, e.Y));
            // Link is offered only when the first file has a listed extension and also loads as OK
            // or NeedsConversion. Because of short-circuiting, the firmware is loaded on every
            // DragOver call that passes the extension test.
            var dropFileNames = (Array)e.Data.GetData(DataFormats.FileDrop);
            if (dropFileNames != null && scanInformation != null
               && this.CheckFileExtension(scanInformation, dropFileNames.GetValue(0).ToString())
               && this.FirmwareFileMatching(scanInformation, dropFileNames.GetValue(0).ToString()))
                e.Effect = DragDropEffects.Link;
            else
                e.Effect = DragDropEffects.None;
        }

        /// <summary>
        /// Checks if the firmware file that was dragged matches the device
        /// It checks, using the firmware handler if the file is valid and if it can load it
        /// </summary>
        private bool FirmwareFileMatching(ScanInformationVar scanInformation, string file)
        {
            // A new handler for each call, disposed on return; ServiceProvider and Device are set
            // before LoadFirmware reads the file.
            using (IFirmwareHandler firmwareHandler = scanInformation.DeviceTypeAttached.CreateFirmwareHandler())
            {
                firmwareHandler.ServiceProvider = this.ServiceProvider;
                firmwareHandler.Device = scanInformation;

                firmwareHandler.LoadFirmware(new Zallevia.Data.FileDataReader(file, null), true);

                // Any other load state rejects the file.
                return firmwareHandler.FirmwareFileLoadState == FirmwareLoadState.OK || firmwareHandler.FirmwareFileLoadState == FirmwareLoadState.NeedsConversion;
            }
        }

        /// <summary>
        /// Gets the device at a specific screen position from the current devicedatagrid
        /// it also checks if the devicename belongs to a valid device in the device datagrid. 
        /// </summary>
        private ScanInformationVar GetDeviceByScreenPosition(Point p)
        {
            // DragEventArgs gives screen coordinates, so they are converted to client coordinates
            // before the cell lookup; a point off any DataCell yields null.
            Position pos = this.PositionAtPoint(this.PointToClient(p));
            DataCell dataCell = this.GetCell(pos) as DataCell;
            return dataCell != null ? dataCell.Variable.Parent as ScanInformationVar : null;
        }

        /// <summary>
        /// Checks if the file that you are trying to drag has the valid extension. 
        /// </summary>
        private bool CheckFileExtension(ScanInformationVar scanInformation, string file)
        {
            // Example: "fw.Hex" gives ".Hex" and then "HEX", which matches a listed "hex" because
            // the comparison ignores case. A file with no extension is rejected before the list is
            // searched.
            List<string> fileExtensions = scanInformation.DeviceTypeAttached.GetFirmwareFileExtensions(scanInformation); 

            string ext = Path.GetExtension(file);
            if (string.IsNullOrEmpty(ext))
                return false;

            string ext2 = ext.ToUpper(CultureInfo.InvariantCulture).Substring(1);
            return fileExtensions.Any(s => String.Equals(s, ext2, StringComparison.InvariantCultureIgnoreCase));
        }

        #endregion


        /// <summary>
        /// Clean up any resources used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    // The selection handler attached in the constructor is detached only on this
                    // path, together with disposing components.
                    this.Selection.SelectionChange -= new SelectionChangeEventHandler(this.DevicesSelectionChanged);
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region helper classes
        private class DataCellComparer : ValueCellComparer
        {
            /// <summary>
            /// Two DataCells compare by their variables; any other pair falls back to the base
            /// comparer.
            /// </summary>
            public override int Compare(Object x, Object y)
            {
                DataCell dc1 = x as DataCell;
                DataCell dc2 = y as DataCell;

                if (dc1 != null && dc2 != null)
                {
                    return dc1.Variable.CompareTo(dc2.Variable);
                }

                return base.Compare(x, y);
            }
        }
        #endregion
    }
}
