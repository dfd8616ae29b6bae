// The drive plug-ins' controls derive from or use these.
using System;
using System.Windows.Forms;

namespace Zallevia.TORNETOR.PlugInBase.Drives.Forms
{
    /// <summary>The state of the device (LEDs for the drive states) shown in a page.</summary>
    public class DrivesDeviceStateUserControl : Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.BaseUserControl
    {
        /// <summary>The drive's state: TORNETOR control, enable, error (and warning) and the further states' LEDs.</summary>
        protected readonly Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.DeviceStateUserControl deviceStateUserControl =
            new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.DeviceStateUserControl { Dock = DockStyle.Fill };

        private readonly GroupBox brakeGroup = new GroupBox { Text = "Brake", Dock = DockStyle.Bottom, Height = 48 };
        private readonly CheckBox brakeActive = new CheckBox { Text = "Brake active", AutoSize = true, Location = new System.Drawing.Point(8, 20) };
        private readonly Label statusCode = new Label { Dock = DockStyle.Bottom, Height = 18, Visible = false };
        private Zallevia.EditorSDK.Data.BoolVar brakeActiveVar, brakeEnabledVar;
        private bool updatingBrake;

        public DrivesDeviceStateUserControl()
        {
            brakeGroup.Controls.Add(brakeActive);
            Controls.Add(deviceStateUserControl);
            Controls.Add(statusCode);
            Controls.Add(brakeGroup);
            brakeActive.CheckedChanged += (sender, e) =>
            {
                if (updatingBrake) return;
                // the box shows the device's state; a click asks for the other one
                updatingBrake = true;
                brakeActive.Checked = !brakeActive.Checked;
                updatingBrake = false;
                MethodInvoker handler = BrakeActiveChangeRequested;
                if (handler != null) handler();
            };
            deviceStateUserControl.TORNETORControlChangeRequested += () =>
            {
                var dataManager = ServiceProvider as DrivesDataManager;
                var control = TORNETORControlVar;
                if (dataManager != null && control != null) dataManager.SetTORNETORControlInDevice(!control.Value, true);
            };
            deviceStateUserControl.ControllerEnabledChanged += enabled =>
            {
                var dataManager = ServiceProvider as DrivesDataManager;
                if (dataManager != null) dataManager.SetEnableOperationInDevice(enabled);
            };
            deviceStateUserControl.ButtonAcknowledgeClicked += () =>
            {
                if (ServiceProvider != null) ServiceProvider.SendCommand("AcknowledgeErrorCommand", Zallevia.EditorSDK.CommandEventArgs.Empty);
            };
        }

        /// <summary>The user asked to engage or release the brake.</summary>
        public event MethodInvoker BrakeActiveChangeRequested;

        public bool WarningVisible
        {
            get { return deviceStateUserControl.WarningLEDVisible; }
            set { deviceStateUserControl.WarningLEDVisible = value; }
        }

        /// <summary>Whether the device's status code is shown.</summary>
        public bool StatusCodeVisible
        {
            get { return statusCode.Visible; }
            set { statusCode.Visible = value; }
        }

        /// <summary>Whether the brake box is shown.</summary>
        public bool BrakeVisible
        {
            get { return brakeGroup.Visible; }
            set { brakeGroup.Visible = value; }
        }

        /// <summary>Whether the device can be controlled here (TORNETOR control, enable, brake).</summary>
        public bool GroupBoxDeviceControlEnabled
        {
            get { return deviceStateUserControl.Enabled; }
            set { deviceStateUserControl.Enabled = value; brakeGroup.Enabled = value; }
        }

        /// <summary>Whether warnings can be acknowledged as errors are.</summary>
        public bool WarningAcknowledgeable { get; set; }

        /// <summary>Whether the brake is engaged (shown in the brake box).</summary>
        public Zallevia.EditorSDK.Data.BoolVar BrakeActiveVar
        {
            get { return brakeActiveVar; }
            set { LinkBrake(ref brakeActiveVar, value); }
        }

        /// <summary>Whether the brake can be switched.</summary>
        public Zallevia.EditorSDK.Data.BoolVar BrakeEnabledVar
        {
            get { return brakeEnabledVar; }
            set { LinkBrake(ref brakeEnabledVar, value); }
        }

        private Zallevia.EditorSDK.Data.BoolVar TORNETORControlVar
        {
            get { return deviceStateUserControl.TORNETORControlVar; }
        }

        protected override void InitSP()
        {
            base.InitSP();
            var variables = ServiceProvider.GlobalVariables;
            deviceStateUserControl.TORNETORControlVar = (Zallevia.EditorSDK.Data.BoolVar)variables[DrivesConstants.Params.Drives.Device.Status.TORNETORControl.FullName];
            deviceStateUserControl.ControllerEnabledVar = (Zallevia.EditorSDK.Data.BoolVar)variables[DrivesConstants.Params.Drives.Device.Status.EnableOperation.FullName];
            deviceStateUserControl.ErrorVar = (Zallevia.EditorSDK.Data.BoolVar)variables["Drives.Device.Status.Error"];
            SetupLEDs();
            SetupStates();
        }

        protected override void CleanupSP()
        {
            deviceStateUserControl.TORNETORControlVar = null;
            deviceStateUserControl.ControllerEnabledVar = null;
            deviceStateUserControl.ErrorVar = null;
            base.CleanupSP();
        }

        /// <summary>Binds the LEDs to the device state variables.</summary>
        protected virtual void SetupLEDs()
        {
        }

        /// <summary>Adds the further states (value panels beside the LEDs).</summary>
        protected virtual void SetupStates()
        {
        }

        private void LinkBrake(ref Zallevia.EditorSDK.Data.BoolVar field, Zallevia.EditorSDK.Data.BoolVar value)
        {
            if (field != null) field.ValueChanged -= BrakeValueChanged;
            field = value;
            if (field != null) field.ValueChanged += BrakeValueChanged;
            UpdateBrake();
        }

        private void BrakeValueChanged(object sender, EventArgs e)
        {
            if (InvokeRequired) BeginInvoke(new MethodInvoker(UpdateBrake));
            else UpdateBrake();
        }

        private void UpdateBrake()
        {
            updatingBrake = true;
            if (brakeActiveVar != null) brakeActive.Checked = brakeActiveVar.Value;
            if (brakeEnabledVar != null) brakeActive.Enabled = brakeEnabledVar.Value;
            updatingBrake = false;
        }
    }

    /// <summary>An online page: told when its tab is selected or left; while selected its cyclic commands run.</summary>
    public interface ITabSelection
    {
        void OnSelection();

        void OnDeselection();

        /// <summary>The communication methods the page needs called cyclically while it is shown.</summary>
        string[] GetCyclicCommands();

        /// <summary>The periods (ms) of the cyclic commands, in the same order.</summary>
        int[] GetCyclicIntervals();
    }

    /// <summary>A row of a position table (the record's index: the grid row less the header row).</summary>
    public class PositionTableRowEventArgs : EventArgs
    {
        public PositionTableRowEventArgs(int row)
        {
            Row = row;
        }

        public int Row { get; private set; }
    }

    /// <summary>
    /// A table of variables (rows of an array variable) on a SourceGrid grid. It sizes itself in its parent as SizeMode
    /// says, writes the selected record's index (the grid row less the header row) into the variable named by
    /// SelectedRowIndexVarName, and offers clearing a row, its details and the defaults in its context menu.
    /// </summary>
    public class DrivesTable : Zallevia.EditorSDK.Forms.Grid.SDataGrid
    {
        /// <summary>How the table takes its size in its parent.</summary>
        public enum SizeModeType
        {
            /// <summary>The size set stays.</summary>
            PreferableAuto,
            /// <summary>The height of all rows (at most up to the parent's bottom border).</summary>
            OptimalHeight,
            /// <summary>The height up to the parent's bottom border.</summary>
            FitHeight,
            /// <summary>Width and height up to the parent's borders.</summary>
            AutoScale,
            /// <summary>Width and height up to the parent's borders.</summary>
            FitToBorder,
            /// <summary>The width of all columns (at most up to the parent's right border).</summary>
            OptimalWidth,
            /// <summary>Width and height of all columns and rows (at most up to the parent's borders).</summary>
            ShowCompleteTable,
            /// <summary>Width and height up to the parent's borders, the columns sharing the width.</summary>
            FitSameFlex,
            /// <summary>The height of the visible rows (at most up to the parent's bottom border).</summary>
            VisibleRows,
            /// <summary>The size set stays (the CMAX plug-in's name).</summary>
            UserDefined,
            /// <summary>Width and height of all columns and rows (the CMAX plug-in's name).</summary>
            FitToContent,
            /// <summary>Width and height up to the parent's borders (the CMAX plug-in's names).</summary>
            Fill,
            ExpandToFit,
            /// <summary>Width and height up to the parent's borders (the CMXR plug-in's peripherals page's name).</summary>
            FillAllSpace,
            /// <summary>The size set stays; rows are not deleted (the CMAX plug-in's name).</summary>
            DisableDelete,
            /// <summary>The size set stays; the columns keep their widths (the CMXR plug-in's names).</summary>
            Standard,
            DoNotAutosizeFixedSize,
            /// <summary>The size set stays; the columns share the table's width in proportion to their widths (the CMXR plug-in's names).</summary>
            Proportional,
            Container,
            /// <summary>The size set stays; the last column takes the width that is left (the CMXR plug-in's names).</summary>
            AutoSize,
            Auto,
            Adjust,
            /// <summary>The size set stays (the CMMP-AS's name).</summary>
            Animated = PreferableAuto
        }

        private readonly ContextMenuStrip rowMenu = new ContextMenuStrip();
        private readonly ToolStripMenuItem clearRowItem = new ToolStripMenuItem("Clear row");
        private readonly ToolStripMenuItem detailsItem = new ToolStripMenuItem("Details...");
        private readonly ToolStripMenuItem defaultsItem = new ToolStripMenuItem("Defaults...");
        private SizeModeType sizeMode = SizeModeType.PreferableAuto;

        public DrivesTable()
        {
            rowMenu.Items.AddRange(new ToolStripItem[] { clearRowItem, detailsItem, defaultsItem });
            clearRowItem.Click += (sender, e) => ClearSelectedRow();
            detailsItem.Click += (sender, e) => RaiseShowDetails();
            defaultsItem.Click += (sender, e) => RaiseShowDefaults();
            rowMenu.Opening += (sender, e) =>
            {
                clearRowItem.Visible = EnableClearRow;
                defaultsItem.Visible = EnableDefaults;
                detailsItem.Visible = ShowDetails != null;
                e.Cancel = !clearRowItem.Visible && !defaultsItem.Visible && !detailsItem.Visible;
            };
            ContextMenuStrip = rowMenu;
            FocusRowEntered += (sender, e) => WriteSelectedRowIndex();
        }

        /// <summary>A row was cleared (the event args are PositionTableRowEventArgs).</summary>
        public event EventHandler ClearRow;

        /// <summary>The details of the selected row were asked for.</summary>
        public event EventHandler ShowDetails;

        /// <summary>The defaults were asked for.</summary>
        public event EventHandler ShowDefaults;

        /// <summary>The margin (pixels) kept to the bottom and right of the parent when the table is sized.</summary>
        public int DistanceBorderBottom { get; set; }

        public int DistanceBorderRight { get; set; }

        private bool enableClearRow;
        private bool enableDefaults;

        /// <summary>Whether the context menu offers to clear a row (the table's selection follows it).</summary>
        public bool EnableClearRow
        {
            get { return enableClearRow; }
            set
            {
                enableClearRow = value;
                var selection = Selection as DrivesGridSelection;
                if (selection != null) selection.EnableClearRow = value;
            }
        }

        /// <summary>Whether the context menu offers to set a row to its defaults.</summary>
        public bool EnableDefaults
        {
            get { return enableDefaults; }
            set
            {
                enableDefaults = value;
                var selection = Selection as DrivesGridSelection;
                if (selection != null) selection.EnableDefaults = value;
            }
        }

        /// <summary>The number the first record is shown with.</summary>
        public int PositionTableNumbersOffset { get; set; }

        /// <summary>Full name of the variable that takes the selected record's index (-1: none).</summary>
        public string SelectedRowIndexVarName { get; set; }

        public SizeModeType SizeMode
        {
            get { return sizeMode; }
            set { sizeMode = value; OnUpdateSize(); }
        }

        /// <summary>The index of the selected record (the focused row less the header row); -1 if none.</summary>
        public int SelectedRecordIndex
        {
            get { return FocusRow != null ? FocusRow.Index - FixedRows : -1; }
        }

        /// <summary>Clears the selected record's row (raises ClearRow).</summary>
        public void ClearSelectedRow()
        {
            int record = SelectedRecordIndex;
            if (record < 0) return;
            EventHandler handler = ClearRow;
            if (handler != null) handler(this, new PositionTableRowEventArgs(record));
        }

        protected void RaiseShowDetails()
        {
            EventHandler handler = ShowDetails;
            if (handler != null) handler(this, EventArgs.Empty);
        }

        protected void RaiseShowDefaults()
        {
            EventHandler handler = ShowDefaults;
            if (handler != null) handler(this, EventArgs.Empty);
        }

        /// <summary>Raises ShowDetails for the record.</summary>
        protected void OnShowDetails(int row)
        {
            EventHandler handler = ShowDetails;
            if (handler != null) handler(this, new PositionTableRowEventArgs(row));
        }

        private void WriteSelectedRowIndex()
        {
            if (string.IsNullOrEmpty(SelectedRowIndexVarName) || ServiceProvider == null) return;
            Zallevia.EditorSDK.Data.Variable variable = ServiceProvider.GlobalVariables.TryGetVariable(SelectedRowIndexVarName);
            if (variable != null) variable.Value = SelectedRecordIndex;
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            if (Parent != null) Parent.Resize += (sender, args) => OnUpdateSize();
            OnUpdateSize();
        }

        private int ColumnsWidth()
        {
            int columnsWidth = 2;
            for (int i = 0; i < ColumnsCount; i++) columnsWidth += Columns[i].Width;
            return columnsWidth;
        }

        private int RowsHeight()
        {
            int rowsHeight = 2;
            for (int i = 0; i < RowsCount; i++) rowsHeight += Rows[i].Height;
            return rowsHeight;
        }

        /// <summary>Takes the size SizeMode gives in the parent, then fits the columns to the width as SizeMode says.</summary>
        public virtual void OnUpdateSize()
        {
            if (Parent != null) SizeInParent();
            FitColumns();
        }

        private void SizeInParent()
        {
            int width = Math.Max(0, Parent.ClientSize.Width - Left - DistanceBorderRight);
            int height = Math.Max(0, Parent.ClientSize.Height - Top - DistanceBorderBottom);
            switch (sizeMode)
            {
                case SizeModeType.OptimalHeight:
                    int rowsHeight = 2;
                    for (int i = 0; i < RowsCount; i++) rowsHeight += Rows[i].Height;
                    Height = Math.Min(rowsHeight, height);
                    break;
                case SizeModeType.FitHeight:
                    Height = height;
                    break;
                case SizeModeType.AutoScale:
                case SizeModeType.FitToBorder:
                case SizeModeType.FitSameFlex:
                case SizeModeType.Fill:
                case SizeModeType.ExpandToFit:
                case SizeModeType.FillAllSpace:
                    Size = new System.Drawing.Size(width, height);
                    break;
                case SizeModeType.OptimalWidth:
                    Width = Math.Min(ColumnsWidth(), width);
                    break;
                case SizeModeType.ShowCompleteTable:
                case SizeModeType.FitToContent:
                    Size = new System.Drawing.Size(Math.Min(ColumnsWidth(), width), Math.Min(RowsHeight(), height));
                    break;
                case SizeModeType.VisibleRows:
                    Height = Math.Min(RowsHeight(), height);
                    break;
            }
        }

        /// <summary>Fits the columns to the table's width: shared in proportion (Proportional, Container, Fill) or the rest to the last column (AutoSize, Auto, Adjust).</summary>
        private void FitColumns()
        {
            bool proportional = sizeMode == SizeModeType.Proportional || sizeMode == SizeModeType.Container || sizeMode == SizeModeType.Fill;
            bool lastColumn = sizeMode == SizeModeType.AutoSize || sizeMode == SizeModeType.Auto || sizeMode == SizeModeType.Adjust;
            if (ColumnsCount == 0 || (!proportional && !lastColumn)) return;
            int available = ClientSize.Width - 2 - DistanceBorderRight;
            int used = ColumnsWidth() - 2;
            if (used <= 0) return;
            if (proportional)
            {
                for (int c = 0; c < ColumnsCount; c++) Columns[c].Width = Math.Max(10, Columns[c].Width * available / used);
            }
            else
            {
                int last = ColumnsCount - 1;
                Columns[last].Width = Math.Max(10, Columns[last].Width + available - used);
            }
        }
    }

    /// <summary>The selection of a position table grid: its context menu and clipboard actions.</summary>
    public class DrivesGridSelection : Zallevia.EditorSDK.Forms.Grid.Selection
    {
        public DrivesGridSelection(DrivesTable grid)
            : base(grid)
        {
        }

        public bool EnableClearRow { get; set; }

        public bool EnableDefaults { get; set; }

        /// <summary>Whether whole rows are selected.</summary>
        public bool IsEntireRowSelected()
        {
            return SelectedRows.Length > 0;
        }

        /// <summary>The context menu: the grid's commands and, where enabled, clearing the row.</summary>
        public override SourceGrid2.MenuCollection GetContextMenus()
        {
            SourceGrid2.MenuCollection menus = base.GetContextMenus() ?? new SourceGrid2.MenuCollection();
            var table = Grid as DrivesTable;
            if (EnableClearRow && table != null && IsEntireRowSelected())
            {
                menus.Add(new MenuItem("Clear row", (sender, e) => table.ClearSelectedRow()));
            }
            return menus;
        }
    }

    /// <summary>A warning on a page (e.g. a dangerous parameter), its text a translation key.</summary>
    public class WarningControl : Zallevia.EditorSDK.Forms.UserControl
    {
        [Flags]
        public enum WarningModeType
        {
            None = 0,
            Notification = 1,
            DangerousParameter = 2,
            ConnectedOnline = 4,
            // the CMMP-AS pages' modes: their own kinds of warning, or the names above
            Current = 8,
            StagePower = 16,
            HardwareReset = 32,
            GlobalAlwaysVisible = 64,
            DangerousAndAllFieldbusParameters = 128,
            Max = 256,
            Info = Notification,
            Warning = DangerousParameter,
            DangerGroup = DangerousParameter
        }

        private readonly Label label;

        public WarningControl()
        {
            label = new Label { Dock = DockStyle.Fill, ForeColor = System.Drawing.Color.DarkRed };
            Controls.Add(label);
        }

        public string DangerousNameTranslationKey { get; set; }

        public WarningModeType WarningMode { get; set; }

        protected override void InitSP()
        {
            base.InitSP();
            if (DangerousNameTranslationKey != null) label.Text = ServiceProvider.TransTable.Translate(DangerousNameTranslationKey);
        }
    }

    /// <summary>The edge of its area an etched line is drawn at.</summary>
    public enum EtchEdge
    {
        Top,
        Bottom
    }

    /// <summary>A sunken line separating the parts of a dialog.</summary>
    public class EtchedLine : Control
    {
        private EtchEdge edge = EtchEdge.Top;

        public EtchedLine()
        {
            Height = 2;
            TabStop = false;
        }

        public EtchEdge Edge
        {
            get { return edge; }
            set
            {
                edge = value;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int y = edge == EtchEdge.Top ? 0 : Height - 2;
            ControlPaint.DrawBorder3D(e.Graphics, new System.Drawing.Rectangle(0, y, Width, 2), Border3DStyle.Etched, Border3DSide.Top);
        }
    }

    /// <summary>
    /// The main control of a drive plug-in's window: the command buttons, the device tree beside the shown parameter
    /// page, the online menu and the output pages (the online pages) below.
    /// </summary>
    public class MainControl : UserControl
    {
        private readonly CommandUserControl commandUserControl;
        private readonly MenuStrip menu = new MenuStrip { Dock = DockStyle.Top };
        private readonly ToolStripMenuItem onlineMenu = new ToolStripMenuItem("Online");
        private readonly TreeView deviceTree = new TreeView { Dock = DockStyle.Fill, HideSelection = false };
        private readonly Panel pagePanel = new Panel { Dock = DockStyle.Fill, AutoScroll = true };
        private readonly TabControl outputTabs = new TabControl { Dock = DockStyle.Fill };

        public MainControl()
        {
            commandUserControl = CreateCommandControl();
            Dock = DockStyle.Fill;
            var vertical = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal, SplitterDistance = 380 };
            var horizontal = new SplitContainer { Dock = DockStyle.Fill, SplitterDistance = 220 };
            horizontal.Panel1.Controls.Add(deviceTree);
            horizontal.Panel2.Controls.Add(pagePanel);
            vertical.Panel1.Controls.Add(horizontal);
            vertical.Panel2.Controls.Add(outputTabs);
            menu.Items.Add(onlineMenu);
            Controls.Add(vertical);
            Controls.Add(commandUserControl);
            Controls.Add(menu);
        }

        /// <summary>The command buttons; a plug-in's main control may give its own.</summary>
        protected virtual CommandUserControl CreateCommandControl()
        {
            return new CommandUserControl();
        }

        public CommandUserControl CommandUserControl
        {
            get { return commandUserControl; }
        }

        public TreeView DeviceTree
        {
            get { return deviceTree; }
        }

        /// <summary>Where the selected tree node's parameter page is shown.</summary>
        public Panel PagePanel
        {
            get { return pagePanel; }
        }

        /// <summary>The output pages (online pages).</summary>
        public TabControl OutputTabs
        {
            get { return outputTabs; }
        }

        /// <summary>The parameter page shown.</summary>
        public DrivesMainPage MainPage { get; internal set; }

        /// <summary>Shows the help of the page shown.</summary>
        protected virtual void ShowMainPageHelp()
        {
            if (MainPage != null) MainPage.ShowHelp();
        }

        /// <summary>The plug-in's online menu.</summary>
        public ToolStripMenuItem OnlineMenu
        {
            get { return onlineMenu; }
        }
    }
}

namespace Zallevia.TORNETOR.PlugInBase.Drives.Forms
{
    using System.Drawing;
    using System.Windows.Forms;
    using Zallevia.EditorSDK;


    /// <summary>
    /// The command buttons of a drive plug-in (online/offline, upload, download, synchronise, store, stop, trace); each
    /// sends its command to the plug-in's service provider.
    /// </summary>
    public class CommandUserControl : Zallevia.EditorSDK.Forms.UserControl
    {
        /// <summary>The look of the trace button.</summary>
        public enum TraceState
        {
            Default,
            Enabled,
            Triggered,
            Off,
            Waiting,
            Active,
            StartRecording,
            RecordData,
            RecordedAndVisualizeData,
            // the states the CMAX's trace button shows
            TraceStateOff = Off,
            TraceStateWaiting = Waiting,
            TraceStateActive = Active,
            TraceStopped = Off,
            TraceRunning = Active,
            TraceWaitForTrigger = Waiting
        }

        private readonly Button online, upload, download, sync, store, storeEncoder, restore, stop, trace, previous, next, help;
        private TraceState traceState;

        private readonly FlowLayoutPanel bar = new FlowLayoutPanel { Dock = DockStyle.Fill };

        /// <summary>
        /// An image of the buttons from the resources of the drives base or of the control's own assembly (the name is
        /// the full resource name); an empty 16x16 image where neither holds it.
        /// </summary>
        protected System.Drawing.Image LoadImage(string resourceName)
        {
            foreach (System.Reflection.Assembly assembly in new[] { typeof(CommandUserControl).Assembly, GetType().Assembly })
            {
                System.IO.Stream stream = assembly.GetManifestResourceStream(resourceName);
                if (stream != null)
                {
                    using (stream)
                    {
                        return new System.Drawing.Bitmap(System.Drawing.Image.FromStream(stream));
                    }
                }
            }
            return new System.Drawing.Bitmap(16, 16);
        }

        public CommandUserControl()
        {
            Dock = DockStyle.Top;
            Height = 30;
            // a plug-in's own command control (a derived class) draws its own buttons
            if (GetType() == typeof(CommandUserControl)) Controls.Add(bar);
            online = Add("Online", "OnlineOfflineCommand");
            upload = Add("Upload", "UploadCommand");
            download = Add("Download", "DownloadCommand");
            sync = Add("Synchronize", "SyncCommand");
            store = Add("Store", "SaveCommand");
            storeEncoder = Add("Store encoder", "StoreEncoderCommand");
            restore = Add("Restore", "RestoreCommand");
            stop = Add("Stop", "StopCommand");
            trace = Add("Trace", "TraceCommand");
            previous = Add("<", "PreviousCommand");
            next = Add(">", "NextCommand");
            help = Add("?", "HelpCommand");
            storeEncoder.Visible = restore.Visible = stop.Visible = trace.Visible = false;
            previous.Visible = next.Visible = help.Visible = false;
        }

        /// <summary>Adds a button (or another control) to the bar.</summary>
        public void AddButton(Control button)
        {
            bar.Controls.Add(button);
        }

        private Button Add(string text, string command)
        {
            var button = new Button { Text = text, AutoSize = true, Tag = command };
            button.Click += (sender, e) =>
            {
                if (ServiceProvider != null) ServiceProvider.SendCommand((string)((Button)sender).Tag, CommandEventArgs.Empty);
            };
            bar.Controls.Add(button);
            return button;
        }

        public string OnlineButtonText { get { return online.Text; } set { online.Text = value; } }
        public virtual bool DownloadButtonEnabled { get { return download.Enabled; } set { download.Enabled = value; } }
        public virtual bool UploadButtonEnabled { get { return upload.Enabled; } set { upload.Enabled = value; } }
        public virtual bool SyncButtonEnabled { get { return sync.Enabled; } set { sync.Enabled = value; } }
        public virtual bool SyncButtonVisible { get { return sync.Visible; } set { sync.Visible = value; } }
        public virtual bool StoreButtonEnabled { get { return store.Enabled; } set { store.Enabled = value; } }
        public virtual bool StoreEncoderButtonEnabled { get { return storeEncoder.Enabled; } set { storeEncoder.Enabled = value; } }
        public virtual bool RestoreButtonEnabled { get { return restore.Enabled; } set { restore.Enabled = value; } }
        public virtual bool StopButtonEnabled { get { return stop.Enabled; } set { stop.Enabled = value; } }
        public virtual bool StopButtonVisible { get { return stop.Visible; } set { stop.Visible = value; } }
        public virtual bool TraceButtonEnabled { get { return trace.Enabled; } set { trace.Enabled = value; } }
        public virtual bool TraceButtonVisible { get { return trace.Visible; } set { trace.Visible = value; } }
        public virtual bool UploadButtonVisible { get { return upload.Visible; } set { upload.Visible = value; } }
        public virtual bool DownloadButtonVisible { get { return download.Visible; } set { download.Visible = value; } }
        public virtual bool StoreButtonVisible { get { return store.Visible; } set { store.Visible = value; } }
        public virtual bool StoreEncoderButtonVisible { get { return storeEncoder.Visible; } set { storeEncoder.Visible = value; } }
        public virtual bool RestoreButtonVisible { get { return restore.Visible; } set { restore.Visible = value; } }
        public virtual bool PreviousButtonVisible { get { return previous.Visible; } set { previous.Visible = value; } }
        public virtual bool PreviousButtonEnabled { get { return previous.Enabled; } set { previous.Enabled = value; } }
        public virtual bool NextButtonVisible { get { return next.Visible; } set { next.Visible = value; } }
        public virtual bool NextButtonEnabled { get { return next.Enabled; } set { next.Enabled = value; } }
        public virtual bool HelpButtonVisible { get { return help.Visible; } set { help.Visible = value; } }
        public virtual bool HelpButtonEnabled { get { return help.Enabled; } set { help.Enabled = value; } }

        /// <summary>The look of the trace button: triggered (a trace runs), enabled or default.</summary>
        public virtual TraceState TraceButtonState
        {
            get { return traceState; }
            set
            {
                traceState = value;
                trace.BackColor = value == TraceState.Triggered ? Color.Orange : value == TraceState.Enabled ? Color.LightGreen : SystemColors.Control;
            }
        }
    }
}
