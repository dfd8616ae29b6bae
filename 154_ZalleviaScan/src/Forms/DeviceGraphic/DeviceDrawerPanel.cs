/*
 * Lays out scanned network devices in a scrollable grid grouped by IP network and paints them
 * through a double-buffered back buffer. It also turns mouse, Ctrl+wheel and file drag-drop input
 * into selection changes, zoom and firmware-drop events. AddDevice files each device under a
 * network key and subscribes to its state events, which only invalidate. Every OnPaint clears the
 * back buffer, draws the network rows and rebuilds devicePosition from scratch while drawing each
 * device. Hit testing, range selection and drag targets all read devicePosition, so they reflect
 * the layout of the last paint. SelectedDevices outlives repaints, and each paint redraws the
 * selection outlines from it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Net;
using Zallevia.Scan.Utils;
using Zallevia.Scan.Net.Utils;
using Zallevia.Scan.Net;
using System.IO;
using System.Globalization;
using Zallevia.Scan.Firmware;

namespace Zallevia.Scan.Forms.DeviceGraphic {

    /// <summary>
    /// A panel used to graphically draw network devices that are represented by
    /// variable data info objects.
    /// </summary>
    internal class DeviceDrawerPanel : Panel {

        /// <summary>
        /// Zoom changes by this step per Ctrl+wheel notch; shrinking is allowed only while zoom is
        /// above MinZoomingFactor, and growing has no upper bound.
        /// </summary>
        private const double zoomingStep = 0.2;
        private const double MinZoomingFactor = 0.8;
        /// <summary>
        /// Windows mouse wheel message id, handed to the message forwarder created in the
        /// constructor.
        /// </summary>
        private const int WM_MOUSEWHEEL = 0x20A;
        private const UInt32 OriginalIPNetPadding = 20;
        private const UInt32 OriginalDevicePadding = 10;
        /// <summary>
        /// Width is the empty margin left and right of the grid and Height the margin above and
        /// below it; X and Y are not used. These margins are not scaled by zoom.
        /// </summary>
        private static Rectangle GridPadding = new Rectangle(0, 0, 50, 30);

        private static readonly Font IPNetworkFont = new Font("Arial", 10f);
        private static readonly Font DeviceFont = new Font("Arial", 8f);

        /// <summary>
        /// Current device image size and grid cell size, rebuilt from OriginalDeviceRec and
        /// OriginGrid times zoom in OnMouseWheel; a cell is 150 by 200 at zoom 1.
        /// </summary>
        private Rectangle DeviceRec;
        private Rectangle Grid;
        private readonly Rectangle OriginalDeviceRec = new Rectangle(0, 0, 80, 120);
        private readonly Rectangle OriginGrid = new Rectangle(0, 0, 150, 200);
        // Used to double buffer communication to the graphics device. Improves flicker.
        private readonly BufferedGraphicsContext GraphicManager;
        private BufferedGraphics ManagedBackBuffer = null;

        /// <summary>
        /// Only DevicePadding follows the zoom; IPNetPadding stays 20, so a network line always
        /// sits 20 pixels below the top of its row's cell.
        /// </summary>
        private UInt32 IPNetPadding = 20;
        private UInt32 DevicePadding = 10;
        private double zoom = 1;
        /// <summary>
        /// Devices per grid row within one network; a network with more devices wraps onto further
        /// rows. SetMaxDeviceCountPerRow keeps it at least 1.
        /// </summary>
        private UInt32 deviceCountPerRow = 10;

        /// <summary>
        /// Network key from AddDevice to the devices on that network, in insertion order, which is
        /// also their left-to-right, top-to-bottom drawing order.
        /// </summary>
        private readonly Dictionary<IPAddress, List<ScanInformationVar>> devices;
        /// <summary>
        /// Grid cell and rectangle of each device as placed by the last DrawDevices; cleared and
        /// refilled on every paint, and empty before the first paint.
        /// </summary>
        private readonly Dictionary<ScanInformationVar, DevicePosition> devicePosition;

        private Pen backColor;
        private Pen blackPen;
        private SolidBrush greenBrush;
        /// <summary>
        /// Anchor of a Shift+click range: set when a plain, Ctrl or right click selects a device,
        /// and reset to null when all devices are deselected.
        /// </summary>
        private ScanInformationVar lastSelectedDevice;
        /// <summary>
        /// Temporary variable to draw on.
        /// </summary>
        private Graphics graphics;
        /// <summary>
        /// Created with this panel and WM_MOUSEWHEEL; OnParentChanged keeps the current parent
        /// registered as its focus control.
        /// </summary>
        private Utils.MessageForwarder forwarder;
        private Control lastParent;


        /// <summary>
        /// The selected device, if any.
        /// </summary>
        public List<ScanInformationVar> SelectedDevices { get; private set; }

        public event EventHandler<ScanDeviceDrawerEventArgs> OnDeviceMouseClick;
        public event EventHandler<ScanDeviceDrawerEventArgs> OnDeviceMouseDown;
        public event EventHandler<ScanDeviceDrawerEventArgs> OnDeviceMouseUp;
        public event EventHandler<FwDragDropEventArgs> OnDeviceFwDragDrop;

        /// <summary>
        /// Layout record for one device: Column is the index within its row (0 to deviceCountPerRow
        /// - 1), Row counts rows across all networks from the top, and Rectangle is the image area
        /// in panel coordinates.
        /// </summary>
        private class DevicePosition {

            public UInt32 Column;
            public UInt32 Row;
            public Rectangle Rectangle;
        }


        /// <summary>
        /// Starts at zoom 1 with copies of the original sizes and allocates a back buffer for the
        /// current client area from the shared buffered graphics context; OnResize replaces that
        /// buffer whenever the size changes.
        /// </summary>
        public DeviceDrawerPanel() {

            HScroll = true;
            VScroll = true;

            InitializeComponent();
            this.DeviceRec = new Rectangle(OriginalDeviceRec.X, OriginalDeviceRec.Y, OriginalDeviceRec.Width, OriginalDeviceRec.Height);
            this.Grid = new Rectangle(OriginGrid.X, OriginGrid.Y, OriginGrid.Width, OriginGrid.Height);

            this.devices = new Dictionary<IPAddress, List<ScanInformationVar>>();
            this.devicePosition = new Dictionary<ScanInformationVar, DevicePosition>();
            SelectedDevices = new List<ScanInformationVar>();
            this.lastSelectedDevice = null;

            forwarder = new Utils.MessageForwarder((Control)this, WM_MOUSEWHEEL);
            // Together with the empty OnPaintBackground, this leaves all drawing to OnPaint.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);

            GraphicManager = BufferedGraphicsManager.Current;
            GraphicManager.MaximumBuffer = new Size(this.Width + 1, this.Height + 1);
            ManagedBackBuffer = GraphicManager.Allocate(this.CreateGraphics(), this.ClientRectangle);
        }


        /// <summary>
        /// Enables dropping and hooks the drag handlers, which look only at the first dropped file.
        /// </summary>
        private void InitializeComponent() {

            this.SuspendLayout();

            this.AllowDrop = true;
            this.DragOver += new DragEventHandler(DeviceDrawerPanel_DragOver);
            this.DragDrop += new DragEventHandler(DeviceDrawerPanel_DragDrop);

            this.ResumeLayout(false);
        }

        /// <summary>
        /// Clears the current selection.
        /// </summary>
        public void ClearSelection() {

            // Passing true requests a repaint, which draws the outlines from the now empty
            // SelectedDevices.
            DeSelectAllDevices(true);
        }

        /// <summary>
        /// Removes all devices from the panel.
        /// </summary>
        public void RemoveDevices() {

            // Unsubscribes under the same DeviceTypeAttached condition AddDevice used to
            // subscribe, so the devices stop invoking this panel's handlers.
            foreach (var deviceList in devices.Values) {
                foreach (var scanInformation in deviceList) {
                    scanInformation.ConnectionStateChanged -= ConnectionStateChanged;
                    if (scanInformation.DeviceTypeAttached != null)
                        scanInformation.DiagnoseStateChanged -= DiagnoseStateChanged;
                }
            }

            // Nothing is invalidated here; the emptied grid shows at the next paint.
            devices.Clear();
            devicePosition.Clear();
            SelectedDevices.Clear();
            lastSelectedDevice = null;
        }

        /// <summary>
        /// Adds the specified device to a network group, which are ordered by their IP addresses.
        /// </summary>
        public void AddDevice(ScanInformationVar device) {

            // Devices are grouped by the network value IPUtils.GetIPNet derives from address and
            // mask; IPAddress.Parse throws FormatException for a mask string that is not an IP
            // address, before anything is stored.
            var ipAddress = IPUtils.GetIPNet(device.IPAddress, IPAddress.Parse(device.Subnetmask));
            List<ScanInformationVar> devicesOnNetwork;
            if (devices.ContainsKey(ipAddress))
                devicesOnNetwork = devices[ipAddress];
            else {
                devicesOnNetwork = new List<ScanInformationVar>();
                devices.Add(ipAddress, devicesOnNetwork);
            }

            // Each device must be added only once: DrawDevices keys devicePosition by device, and
            // Dictionary.Add throws on a repeated key. Nothing is invalidated here, so the device
            // appears at the next paint.
            devicesOnNetwork.Add(device);

            // State changes only invalidate; the new state is read back when DrawDevices picks the
            // status images.
            device.ConnectionStateChanged += ConnectionStateChanged;
            if (device.DeviceTypeAttached != null)
                device.DiagnoseStateChanged += DiagnoseStateChanged;
        }

        /// <summary>
        /// Sets the maximum device image count per row.
        /// The minimal value is 1.
        /// </summary>
        public void SetMaxDeviceCountPerRow(UInt32 count) {

            // A count of 0 would divide by zero in IPRowsPerIPNet, so it becomes 1.
            this.deviceCountPerRow = count > 0 ? count : 1;
            Invalidate();
        }

        /// <summary>
        /// Sets the selection of this instance based on the
        /// given list of scan info vars.
        /// </summary>
        /// <param name="scanInfoVars"></param>
        public void SetSelection(List<ScanInformationVar> scanInfoVars) {
            // Devices not yet laid out are still recorded in SelectedDevices by SelectDevice, so a
            // selection set before the first paint is drawn once a layout exists.
            DeSelectAllDevices(true);
            SelectDevices(scanInfoVars, true);
        }

        private void ConnectionStateChanged(object sender, EventArgs e) {

            Invalidate();
        }

        private void DiagnoseStateChanged(object sender, EventArgs e) {

            Invalidate();
        }

        /// <summary>
        /// If a device is recognized with the x, y parameter, it will be returned,
        /// otherwise it returns null.
        /// </summary>
        /// <param name="x">Screen x coordinate</param>
        /// <param name="y">Screen y coordinate</param>
        /// <returns>Returns the device that was hit, else null if there is no hit.</returns>
        private ScanInformationVar GetDeviceHitOnScreen(int x, int y) {

            // Drag event coordinates are screen coordinates, so they are converted to client
            // coordinates before the grid hit test.
            var loc = this.PointToClient(new Point(x, y));
            return GetDeviceHit(loc.X, loc.Y);
        }

        /// <summary>
        /// If a device is recognized with the x, y parameter, it will be returned,
        /// otherwise it returns null.
        /// </summary>
        /// <param name="x">DeviceDrawerPanel x coordinate</param>
        /// <param name="y">DeviceDrawerPanel y coordinate</param>
        /// <returns>Returns the device that was hit, else null if there is no hit.</returns>
        private ScanInformationVar GetDeviceHit(long x, long y) {

            // The hit test works on whole grid cells, not on the device rectangles, so a click
            // anywhere in a device's cell, labels included, finds it.
            var hitColumn = GetColumn(x);
            var hitRow = GetRow(y);

            // Check if hit is within the grid
            if (hitColumn == -1 || hitRow == -1)
                return null;

            // Check if there is a device at this grid location
            foreach (var element in devicePosition) {
                // Linear search over the last layout; the first device found in the cell is
                // returned.
                if (element.Value.Column == hitColumn && element.Value.Row == hitRow)
                    return element.Key; // device found
            }

            return null; // There was no device found at this location
        }

        /// <summary>
        /// Gets all devices that intersects through two points. The points represent a RowColumn based
        /// rectangle of devices.
        /// </summary>
        /// <param name="startingRow">The starting position row index.</param>
        /// <param name="startingColumn">The starting position column index.</param>
        /// <param name="endingRow">The ending position row index.</param>
        /// <param name="endingColumn">The ending position column index.</param>
        /// <returns>Returns the found devices.</returns>
        private IEnumerable<ScanInformationVar> GetDevices(UInt32 startingRow, UInt32 startingColumn, UInt32 endingRow, UInt32 endingColumn) {

            // Selects in reading order between two cells rather than a box: the start row from
            // startingColumn on, every row in between, and the end row up to endingColumn. Example
            // with 5 per row, from row 0 column 3 to row 2 column 1: row 0 columns 3 and 4, all of
            // row 1, row 2 columns 0 and 1. Rows are global, so a range can span several networks.
            var res = new List<ScanInformationVar>();
            UInt32 temp;
            // The pair is swapped so the start is the earlier cell in reading order: by row first,
            // and by column when both lie in one row.
            if (startingRow > endingRow) {
                temp = endingRow;
                endingRow = startingRow;
                startingRow = temp;
                temp = endingColumn;
                endingColumn = startingColumn;
                startingColumn = temp;
            } else if (startingRow == endingRow && startingColumn > endingColumn) {
                temp = endingColumn;
                endingColumn = startingColumn;
                startingColumn = temp;
            }

            // The third branch only matters when both cells share a row, where neither of the
            // first two can match.
            foreach (var dp in devicePosition) {
                // check for any intersection
                // lies near to starting case or near line case
                if ((dp.Value.Row > startingRow && dp.Value.Row < endingRow) || (dp.Value.Row >= startingRow && (dp.Value.Row < endingRow) && (dp.Value.Column >= startingColumn)))
                    res.Add(dp.Key);
                // lies near to ending case
                else if ((dp.Value.Row > startingRow) && dp.Value.Row <= endingRow && (dp.Value.Column <= endingColumn))
                    res.Add(dp.Key);
                // lies near to straight rectangle case
                else if ((dp.Value.Row >= startingRow && dp.Value.Row <= endingRow) && (dp.Value.Column >= startingColumn && dp.Value.Column <= endingColumn)) {
                    res.Add(dp.Key);
                }
            }

            return res;
        }

        /// <summary>
        /// Maps an x in panel coordinates to a column index, or -1 inside the side margins. Example
        /// at zoom 1: x = 230 gives (230 - 50) / 150 = 1.
        /// </summary>
        private int GetColumn(long x) {

            // The first column is empty.
            if (x < GridPadding.Width || x > this.Width - GridPadding.Width)
                return -1;

            var col = (x - GridPadding.Width) / Grid.Width;
            return (int)col;
        }

        /// <summary>
        /// Same mapping for rows: y = 450 at zoom 1 gives (450 - 30) / 200 = 2, and the top and
        /// bottom margins give -1.
        /// </summary>
        private int GetRow(long y) {

            // The first row is empty.
            if (y < GridPadding.Height || y > this.Height - GridPadding.Height)
                return -1;

            var row = (y - GridPadding.Height) / Grid.Height;
            return (int)row;
        }

        /// <summary>
        /// Y of the horizontal network line for a grid row. Example at zoom 1: row 1 gives 30 + 20
        /// + 200 = 250.
        /// </summary>
        private long IPNetY(UInt32 currentRow) {

            return GridPadding.Height + IPNetPadding + Grid.Height * currentRow;
        }

        /// <summary>
        /// The count of rows used per IPNet.
        /// The minimum value is 1, because the IPNet y text is needed one row.
        /// </summary>
        private UInt32 IPRowsPerIPNet(System.Net.IPAddress address) {

            // Ceiling of count / deviceCountPerRow: 23 devices with 10 per row give 2 + 1 = 3
            // rows. Throws KeyNotFoundException for a network that was never added.
            var count = devices[address].Count;
            var rows = count / this.deviceCountPerRow + (count % this.deviceCountPerRow == 0 ? 0 : 1);
            return (UInt32)rows == 0 ? 1 : (UInt32)rows;
        }

        /// <summary>
        /// Gets the stored network ip addresses sorted by their value.
        /// </summary>
        /// <returns>Returns the sorted IP addresses.</returns>
        private IEnumerable<IPAddress> GetSortedIPNetworks() {
            // Sorts a copy of the keys with the project's own address comparison; DrawIPNetworks
            // and DrawDevices both use this order, so their row numbering agrees.
            var devices = new List<IPAddress>(this.devices.Keys);
            devices.Sort(Zallevia.Sys.Net.IPAddress.Compare);
            return devices;
        }


        /// <summary>
        /// Draws one horizontal line per grid row and repeats the network label above each row the
        /// network occupies; the row count per network comes from IPRowsPerIPNet, which matches
        /// where DrawDevices wraps.
        /// </summary>
        private void DrawIPNetworks() {

            UInt32 currentRow = 0;
            foreach (var ipAddress in GetSortedIPNetworks()) {

                var requiredRows = IPRowsPerIPNet(ipAddress);
                for (int i = 0; i < requiredRows; i++) {
                    var y = IPNetY(currentRow);
                    // The text top is placed the font size in points plus 5 above the line, so the
                    // label sits over it.
                    graphics.DrawString(ipAddress.ToString(), IPNetworkFont, Brushes.Black, GridPadding.Width, y - IPNetworkFont.SizeInPoints - 5);
                    graphics.DrawLine(Pens.Black, GridPadding.Width, y, this.Width - GridPadding.Width, y);
                    currentRow++;
                }
            }
        }

        /// <summary>
        /// Deselects over a copy because SelectDevice removes items from SelectedDevices; the final
        /// Clear also drops devices missing from the current layout, which SelectDevice leaves in
        /// the list.
        /// </summary>
        private void DeSelectAllDevices(bool invalidate) {

            lastSelectedDevice = null;

            var selected = new List<ScanInformationVar>(SelectedDevices);
            foreach (var element in selected)
                SelectDevice(element, false, invalidate);
            SelectedDevices.Clear();
        }

        /// <summary>
        /// Null means nothing to select; for laid out devices SelectDevice skips ones already in
        /// the list.
        /// </summary>
        private void SelectDevices(IEnumerable<ScanInformationVar> devicesToSelect, bool invalidate) {

            if (devicesToSelect == null)
                return;

            foreach (var device in devicesToSelect) {
                SelectDevice(device, true, invalidate);
            }
        }

        /// <summary>
        /// Keeps SelectedDevices and the outline in step. Devices missing from devicePosition, as
        /// before the first paint, are only recorded when selected and are left in the list when
        /// deselected. Outlines go into the back buffer; with invalidate set, the next paint
        /// redraws everything from SelectedDevices.
        /// </summary>
        private void SelectDevice(ScanInformationVar device, bool select, bool invalidate) {

            if (!devicePosition.ContainsKey(device)) {
                if (select)
                    SelectedDevices.Add(device);
                return;
            }

            if (select) {
                graphics.DrawRectangle(Pens.Black, devicePosition[device].Rectangle);
                if (!SelectedDevices.Contains(device))
                    SelectedDevices.Add(device);
            } else {
                // The outline is painted over with the background pen and the image drawn again on
                // top.
                graphics.DrawRectangle(backColor, devicePosition[device].Rectangle);
                DrawDeviceImage(device);
                if (SelectedDevices.Contains(device))
                    SelectedDevices.Remove(device);
            }

            if (invalidate)
                Invalidate();
        }

        private void DrawDeviceImage(ScanInformationVar device) {

            // Throws KeyNotFoundException for a device that has no layout entry.
            var rect = devicePosition[device].Rectangle;
            try {

                // Any failure here, including a null DeviceTypeAttached or a failing image lookup,
                // falls back to a plain black frame in the device rectangle.
                graphics.DrawImage(device.DeviceTypeAttached.Image600x400(device).Image, rect.X, rect.Y, rect.Width, rect.Height);

            } catch (Exception) {

                graphics.DrawRectangle(Pens.Black, rect);
            }
        }

        /// <summary>
        /// Lays out and draws every device in one pass, rebuilding devicePosition as it goes, then
        /// resizes the panel to the grid's extent. Each network starts on a fresh row and wraps
        /// after deviceCountPerRow devices.
        /// </summary>
        private void DrawDevices() {

            int virtualWidth = 0, virtualHeight = 0;

            // Device images are centred in their cell and sit DevicePadding below the network
            // line. At zoom 1: x = 50 + (150 - 80) / 2 = 85 and y = 30 + 20 + 10 = 60.
            var x = GridPadding.Width + (Grid.Width - DeviceRec.Width) / 2;
            var y = GridPadding.Height + (Int32)IPNetPadding + (Int32)DevicePadding;

            UInt32 currentRow = 0;
            UInt32 rowWidth = 0, totalRowWidth = 0;
            // Positions are recomputed from scratch so zoom, row length and added or removed
            // devices all take effect.
            devicePosition.Clear();
            foreach (var ipAddress in GetSortedIPNetworks()) {

                var devicesOnIP = devices[ipAddress];

                // virtualHeight gains one cell height per row used: the network's first row here
                // and each wrapped row below.
                virtualHeight += Grid.Height;

                rowWidth = 0;
                virtualWidth = 0;
                UInt32 deviceCountInRow = 0;
                foreach (var device in devicesOnIP) {

                    // A new Row should begin, because this one is completely filled
                    if (deviceCountInRow == deviceCountPerRow) {
                        virtualHeight += Grid.Height;
                        currentRow++;
                        rowWidth = 0;
                        virtualWidth = 0;
                        deviceCountInRow = 0;
                    }

                    virtualWidth += Grid.Width;

                    // Example at zoom 1, row 1, column 2: the image rectangle starts at (85 + 300,
                    // 60 + 200) = (385, 260) and the network line is at 250.
                    var elementX = x + (Int32)rowWidth * Grid.Width;
                    var elementY = y + (Int32)(currentRow) * Grid.Height;
                    var ipY = IPNetY(currentRow);

                    var rect = new Rectangle(elementX, elementY, DeviceRec.Width, DeviceRec.Height);

                    // Add the element to the list
                    devicePosition.Add(device, new DevicePosition() {
                        Column = rowWidth,
                        Row = currentRow,
                        Rectangle = rect
                    });

                    float fontHeight = DeviceFont.GetHeight() + 5;
                    // Top of the text block below the image: network line plus DevicePadding plus
                    // image height, 250 + 10 + 120 = 380 in the example above. The connection
                    // state icon goes here and the diagnosis circle one text line lower.
                    long halfRectYAddIpNet = ipY + DevicePadding + DeviceRec.Height;

                    var stateImage = Zallevia.Scan.EmbeddedResources.EmbeddedResources.Get(device.DeviceState);
                    graphics.DrawImage(stateImage, elementX, halfRectYAddIpNet, stateImage.Width, stateImage.Height);

                    // Diagnosis circle: grey unless the device type can diagnose this device and
                    // diagnosis is enabled, then green; yellow on a warning and red on an error,
                    // with red winning because it is checked last.
                    stateImage = Zallevia.Scan.EmbeddedResources.EmbeddedResources.Get(EmbeddedResources.EmbeddedResources.Circles.Grey);
                    if (device.DeviceTypeAttached != null && device.DeviceTypeAttached.IsDiagnosePossible(device) && device.DeviceTypeAttached.EnableDiagnose) {
                        stateImage = Zallevia.Scan.EmbeddedResources.EmbeddedResources.Get(EmbeddedResources.EmbeddedResources.Circles.Green);
                        if (device.DeviceTypeAttached.IsDiagnoseWarningActive(device))
                            stateImage = Zallevia.Scan.EmbeddedResources.EmbeddedResources.Get(EmbeddedResources.EmbeddedResources.Circles.Yellow);
                        if (device.DeviceTypeAttached.IsDiagnoseErrorActive(device))
                            stateImage = Zallevia.Scan.EmbeddedResources.EmbeddedResources.Get(EmbeddedResources.EmbeddedResources.Circles.Red);
                    }
                    // The circle is drawn at the font height, while the text beside it is offset
                    // by the circle bitmap's own width.
                    graphics.DrawImage(stateImage, elementX, halfRectYAddIpNet + fontHeight, DeviceFont.Height, DeviceFont.Height);

                    graphics.DrawString(device.IPAddress.ToString(), DeviceFont, Brushes.Black, elementX + stateImage.Width, halfRectYAddIpNet);
                    graphics.DrawString(device.DeviceName, DeviceFont, Brushes.Black, new RectangleF(elementX + stateImage.Width, halfRectYAddIpNet + fontHeight, (Grid.Width + DeviceRec.Width) / 2f - stateImage.Width / 2f, DeviceFont.GetHeight() * 3));

                    // Connector from the network line down to the device; the image drawn next
                    // covers its lower half, and the line is drawn again afterwards up to the
                    // image top so it stays above the selection outline.
                    graphics.DrawLine(Pens.Black, elementX + DeviceRec.Width / 2, ipY, elementX + DeviceRec.Width / 2, elementY + DeviceRec.Height / 2);
                    DrawDeviceImage(device);
                    // Reapplies the stored selection to the fresh layout without invalidating,
                    // since this runs inside OnPaint.
                    SelectDevice(device, SelectedDevices.Contains(device), false);
                    graphics.DrawLine(Pens.Black, elementX + DeviceRec.Width / 2, ipY, elementX + DeviceRec.Width / 2, elementY);

                    rowWidth++;
                    deviceCountInRow++;
                    if (virtualWidth > totalRowWidth)
                        totalRowWidth = (UInt32)virtualWidth;
                }

                // Ends the network's last row so the next network starts on a new one.
                currentRow++;
            }

            // Widest row plus both side margins, and all rows plus top and bottom margins; with no
            // devices this is 100 by 60. A changed Size raises OnResize, which reallocates the
            // back buffer.
            int w = (Int32)totalRowWidth + 2 * GridPadding.Width;
            int h = (Int32)virtualHeight + GridPadding.Height * 2;

            this.Size = new Size(w, h);
        }

        protected override void OnParentChanged(EventArgs e) {

            base.OnParentChanged(e);

            // if the parent is changed we must adding the current parentcontrol to the
            // forwarder focus list and remove the last parentcontrol
            if (lastParent != null && forwarder != null)
                forwarder.RemoveFocusControl(lastParent);

            // lastParent remembers the registered parent so it can be removed at the next change,
            // including when the new parent is null.
            lastParent = this.Parent;
            // add focus control to the receiver
            if (this.Parent != null && forwarder != null)
                forwarder.AddFocusControl(this.Parent);
        }

        protected override void Dispose(bool disposing) {

            if (disposing) {

                // Unsubscribes from every device first so no state event reaches a disposed panel;
                // the pens and brush exist only after the first paint, which is why they are
                // checked for null.
                RemoveDevices();
                if (backColor != null)
                    backColor.Dispose();

                if (blackPen != null)
                    blackPen.Dispose();

                if (greenBrush != null)
                    greenBrush.Dispose();


                this.forwarder.Dispose();
                this.forwarder = null;
                ManagedBackBuffer.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// OnPaint clears and redraws the whole back buffer, so erasing here would only paint the
        /// client area twice.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e) {
            // Negate erasing the background. Helps with slow penning with large amount of conectors.
        }

        protected override void OnPaint(PaintEventArgs e) {

            // Design mode paints only the background and skips the back buffer drawing.
            if (this.DesignMode) {
                e.Graphics.Clear(this.BackColor);
                base.OnPaint(e);
                return;
            }

            // Pens and brush are created on the first paint, using the BackColor at that moment.
            if (backColor == null)
                backColor = new Pen(this.BackColor);

            if (blackPen == null)
                blackPen = new Pen(Color.Black);

            if (greenBrush == null)
                greenBrush = new SolidBrush(Color.Green);

            // graphics points at the back buffer and stays set after this paint, so SelectDevice
            // and DrawDeviceImage draw there too. The order matters: clear, then network lines,
            // then devices on top, and only then one copy to the screen.
            graphics = ManagedBackBuffer.Graphics;
            graphics.Clear(this.BackColor);

            DrawIPNetworks();        // Draw the groups of the devices.
            DrawDevices();          // Paint all devices in the network into the grid

            ManagedBackBuffer.Render(e.Graphics);
        }

        protected override void OnResize(EventArgs eventargs) {

            // The back buffer must match the client area, so it is replaced on every resize;
            // MaximumBuffer is raised just above the new size so the allocation fits within it.
            if (ManagedBackBuffer != null) {
                ManagedBackBuffer.Dispose();
            }

            if (GraphicManager != null) {
                GraphicManager.MaximumBuffer = new Size(this.Width + 1, this.Height + 1);
                using (Graphics g = this.CreateGraphics())
                    ManagedBackBuffer = GraphicManager.Allocate(g, this.ClientRectangle);
                // Repaints at once into the new buffer.
                this.Refresh();
            }
            base.OnResize(eventargs);
        }

        /// <summary>
        /// Ctrl+wheel zooms; any other wheel movement scrolls as usual.
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs e) {

            bool refresh = false;
            if (Keyboard.IsKeyDown(Keys.ControlKey)) {

                if (e.Delta < 0) {
                    // Scroll down
                    if (zoom > MinZoomingFactor) {
                        zoom -= zoomingStep;
                        refresh = true;
                    }
                } else {
                    // scroll up
                    zoom += zoomingStep;
                    refresh = true;
                }

                if (refresh) {

                    // Sizes are recomputed from the unscaled originals, so repeated steps do not
                    // pile up rounding. Example at zoom 1.2: image 96 by 144, cell 180 by 240,
                    // DevicePadding 12. Fonts, margins and IPNetPadding keep their size.
                    DevicePadding = (UInt32)(10 * zoom);
                    this.DeviceRec = new Rectangle((int)(OriginalDeviceRec.X * zoom), (int)(OriginalDeviceRec.Y * zoom), (int)(OriginalDeviceRec.Width * zoom), (int)(OriginalDeviceRec.Height * zoom));
                    this.Grid = new Rectangle((int)(OriginGrid.X * zoom), (int)(OriginGrid.Y * zoom), (int)(OriginGrid.Width * zoom), (int)(OriginGrid.Height * zoom));

                    Invalidate();
                }
            } else {
                base.OnMouseWheel(e);
            }
        }

        /// <summary>
        /// Reports the selection as it stands after OnMouseDown has updated it.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e) {
            base.OnMouseUp(e);
            if (OnDeviceMouseUp != null)
                OnDeviceMouseUp(this, new ScanDeviceDrawerEventArgs(e, SelectedDevices));
        }

        protected override void OnMouseDown(MouseEventArgs e) {
            base.OnMouseDown(e);

            // Mouse events carry client coordinates, so no screen conversion is needed here.
            var deviceHit = GetDeviceHit(e.X, e.Y);

            if (deviceHit != null) {

                bool makeFocus = false;

                if (e.Button == MouseButtons.Left) {

                    // Only the left Shift key starts a range. The anchor survives the deselect;
                    // with no anchor the range is just the clicked device. Both ends must be in
                    // the current layout, since devicePosition is indexed directly.
                    if (Keyboard.IsKeyDown(Keys.LShiftKey)) {

                        SuspendLayout();

                        var lsd = lastSelectedDevice ?? deviceHit;
                        DeSelectAllDevices(false);
                        lastSelectedDevice = lsd;

                        var deviceRange = GetDevices(devicePosition[lsd].Row, devicePosition[lsd].Column,
                                                     devicePosition[deviceHit].Row, devicePosition[deviceHit].Column);
                        SelectDevices(deviceRange, true);

                        ResumeLayout();
                    } else if (Keyboard.IsKeyDown(Keys.ControlKey)) {

                        // Ctrl toggles one device and keeps the rest; only a newly selected device
                        // becomes the range anchor.
                        bool wasSelected = SelectedDevices.Contains(deviceHit);
                        SelectDevice(deviceHit, !wasSelected, true);

                        // Remember only to check shift selection
                        if (!wasSelected)
                            lastSelectedDevice = deviceHit;
                    } else
                        makeFocus = true;
                } else if (e.Button == MouseButtons.Right) {
                    // A right click replaces the selection with the hit device, unless a modifier
                    // is held and the device is already selected, in which case the current
                    // selection is kept.
                    makeFocus = ((Keyboard.IsKeyDown(Keys.LShiftKey) || Keyboard.IsKeyDown(Keys.ControlKey)) && !SelectedDevices.Contains(deviceHit)) ||
                        (!Keyboard.IsKeyDown(Keys.ControlKey) && !Keyboard.IsKeyDown(Keys.LShiftKey));
                }

                if (makeFocus) {

                    SuspendLayout();
                    DeSelectAllDevices(false);
                    SelectDevice(deviceHit, true, true);
                    lastSelectedDevice = deviceHit;
                    ResumeLayout();
                }
            } else {
                // Clicking empty space clears the selection unless Shift or Ctrl is held.
                if (!Keyboard.IsKeyDown(Keys.LShiftKey) && !Keyboard.IsKeyDown(Keys.ControlKey))
                    DeSelectAllDevices(true);
            }

            // Listeners get the updated selection, and focus is taken whether or not a device was
            // hit.
            if (OnDeviceMouseDown != null)
                OnDeviceMouseDown(this, new ScanDeviceDrawerEventArgs(e, SelectedDevices));

            Focus();
        }

        protected override void OnMouseClick(MouseEventArgs e) {

            base.OnMouseClick(e);
            if (OnDeviceMouseClick != null)
                OnDeviceMouseClick(this, new ScanDeviceDrawerEventArgs(e, SelectedDevices));
        }

        private void DeviceDrawerPanel_DragDrop(object sender, DragEventArgs e) {

            // Only the first dropped file is considered, and the event fires only when the hit
            // device accepts its extension, the same test DragOver uses.
            var device = GetDeviceHitOnScreen(e.X, e.Y);
            // GetData returns null for data that holds no file list, and the drop is then ignored.
            var fileNames = (Array)e.Data.GetData(DataFormats.FileDrop);
            // Check for if the am element is attached
            if ((fileNames != null) && (device != null) && CheckFileExtension(device, fileNames.GetValue(0).ToString())) {
                var fwFilePath = fileNames.GetValue(0).ToString();
                if (OnDeviceFwDragDrop != null)
                    OnDeviceFwDragDrop(this, new FwDragDropEventArgs(fwFilePath, device));
            }
        }

        private void DeviceDrawerPanel_DragOver(object sender, DragEventArgs e) {

            var device = GetDeviceHitOnScreen(e.X, e.Y);
            var fileNames = (Array)e.Data.GetData(DataFormats.FileDrop);
            // Copy is shown only over a device that would accept the first file; anything else
            // shows no drop effect.
            if ((fileNames != null) && (device != null) && CheckFileExtension(device, fileNames.GetValue(0).ToString()))
                e.Effect = DragDropEffects.Copy;
            else
                e.Effect = DragDropEffects.None; // No other effect on the mouse pointer
        }

        /// <summary>
        /// Compares extensions without the dot and ignoring case: with a device extension of img, a
        /// file named update.IMG gives .IMG, then IMG, and matches. The device type's extension
        /// must therefore come without a leading dot; a missing device type, file extension or
        /// expected extension gives false.
        /// </summary>
        private bool CheckFileExtension(ScanInformationVar scanInformation, string file) {

            if (scanInformation.DeviceTypeAttached == null)
                return false;

            string ext = scanInformation.DeviceTypeAttached.GetFirmwareFileExtension(scanInformation);
            string fe = Path.GetExtension(file);

            // No file extension means that the file hasn't a valid extension or a wrong file extension selected
            if (string.IsNullOrEmpty(fe) || ext == null)
                return false;

            var fwFileExtension = fe.ToUpper(CultureInfo.InvariantCulture).Substring(1);
            if (ext.ToUpper(CultureInfo.InvariantCulture) != fwFileExtension)
                return false;

            return true;
        }

    }
}
