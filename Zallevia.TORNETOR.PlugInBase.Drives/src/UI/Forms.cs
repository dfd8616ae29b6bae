// Written for this build from their callers (the drive plug-ins' controls derive from or use these): the first commit
// holds no declaration.
using System;
using System.Windows.Forms;

namespace Zallevia.TORNETOR.PlugInBase.Drives.Forms
{
    /// <summary>The state of the device (LEDs for the drive states) shown in a page.</summary>
    public class DrivesDeviceStateUserControl : Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.BaseUserControl
    {
        protected override void InitSP()
        {
            base.InitSP();
            SetupLEDs();
        }

        /// <summary>Binds the LEDs to the device state variables.</summary>
        protected virtual void SetupLEDs()
        {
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

    /// <summary>The first visible row of a table changed.</summary>
    public class ScrollPositionChangedEventArgs : EventArgs
    {
    }

    /// <summary>A table of variables (rows of an array variable) on a SourceGrid grid; it can fit its columns to its width.</summary>
    public class DrivesTable : Zallevia.EditorSDK.Forms.Grid.SDataGrid
    {
        /// <summary>How the columns follow the table's width (OnUpdateSize).</summary>
        public enum SizeModeType
        {
            /// <summary>The columns keep their widths.</summary>
            Standard,
            /// <summary>The columns keep their widths; the table keeps its size.</summary>
            DoNotAutosizeFixedSize,
            /// <summary>The columns share the width in proportion to their widths.</summary>
            Proportional,
            /// <summary>As Proportional, within the table's container.</summary>
            Container,
            /// <summary>As Proportional: the columns fill the table.</summary>
            Fill,
            /// <summary>The last column takes the width that is left.</summary>
            AutoSize,
            /// <summary>As AutoSize.</summary>
            Auto,
            /// <summary>As AutoSize.</summary>
            Adjust
        }

        public SizeModeType SizeMode { get; set; }

        /// <summary>Space kept free below the table within its parent.</summary>
        public int DistanceBorderBottom { get; set; }

        /// <summary>Space kept free right of the columns.</summary>
        public int DistanceBorderRight { get; set; }

        /// <summary>Whether a row's values may be cleared from the context menu.</summary>
        public bool EnableClearRow { get; set; }

        /// <summary>Whether the values may be set back to their defaults from the context menu.</summary>
        public bool EnableDefaults { get; set; }

        /// <summary>The number the first row's number starts at.</summary>
        public int PositionTableNumbersOffset { get; set; }

        /// <summary>The variable that holds the index of the selected row (null: none).</summary>
        public string SelectedRowIndexVarName { get; set; }

        /// <summary>Fits the columns to the table's width (after its size was set), as SizeMode says.</summary>
        public void OnUpdateSize()
        {
            if (ColumnsCount == 0 || SizeMode == SizeModeType.Standard || SizeMode == SizeModeType.DoNotAutosizeFixedSize) return;
            int available = ClientSize.Width - 2 - DistanceBorderRight;
            int used = 0;
            for (int c = 0; c < ColumnsCount; c++) used += Columns[c].Width;
            if (used <= 0) return;
            if (SizeMode == SizeModeType.Proportional || SizeMode == SizeModeType.Container || SizeMode == SizeModeType.Fill)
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
            RecordedAndVisualizeData
        }

        private readonly Button online, upload, download, sync, store, storeEncoder, restore, stop, trace, previous, next, help;
        private TraceState traceState;

        private readonly FlowLayoutPanel bar = new FlowLayoutPanel { Dock = DockStyle.Fill };

        public CommandUserControl()
        {
            Dock = DockStyle.Top;
            Height = 30;
            Controls.Add(bar);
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
