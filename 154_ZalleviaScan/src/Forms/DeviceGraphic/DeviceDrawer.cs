/*
 * Lays out the devices from a global array variable, grouped by IP network, and paints them into
 * an off-screen buffer that is then copied to the panel. The array is reached through
 * ServiceProvider. Each ValueChanged event merges the array into a MAC-keyed cache and a
 * network-keyed dictionary of device lists. OnPaint draws one labelled header line per row and
 * then the device boxes. While it draws, it records each device's row, column and rectangle in
 * devicePosition, which mouse hit tests, Shift range selection and drag-drop all read. Before the
 * first paint there are no positions, so a selection is only recorded. Frames are drawn straight
 * into the buffer graphics and become visible on the next paint. Ctrl plus the mouse wheel
 * rescales the cell and box sizes by a zoom factor.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.IO;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.Scan.EmbeddedResources;
using Zallevia.Scan.Net.Utils;
using Zallevia.Scan.Net.Way;
using Zallevia.Scan.Utils;
using Zallevia.Sys.Net;

namespace Zallevia.Scan.Forms.DeviceGraphic
{
    /// <summary>
    /// Zeichnet für gefundene Geräte ein Bild und legt das Geräteerkennungsbild darüber.
    /// </summary>
    [DesignerCategory("code")]
    internal class DeviceDrawer : Panel, IEditorService
    {
        /// <summary>
        /// Dimension der gezeichneten Kästen eines Gerätes
        /// </summary>
        private readonly Rectangle OriginalDeviceRec = new Rectangle (0, 0, 80, 120);

        /// <summary>
        /// Unscaled size of one grid cell; each device takes one 150 x 200 cell. OnMouseWheel
        /// multiplies it by zoom to get Grid.
        /// </summary>
        private readonly Rectangle OriginGrid = new Rectangle (0, 0, 150, 200);

        private const uint OriginalIPNetPadding = 20;
        /// <summary>
        /// Unscaled gap between a row's header line and the top of the device image. OnMouseWheel
        /// rescales DevicePadding from it, while IPNetPadding keeps its value.
        /// </summary>
        private const uint OriginalDevicePadding = 10;

        /// <summary>
        /// Der innere Abstand zwischen IP-Netzwerk Grafik und Gerätebild
        /// </summary>
        private uint IPNetPadding = 20;

        /// <summary>
        /// Der innere Abstand zwischen Gerät und Gerätebild
        /// </summary>
        private uint DevicePadding = 10;

        /// <summary>
        /// Äußerer Abstand
        /// </summary>
        private static Rectangle GridPadding = new Rectangle (0, 0, 50, 30);

        /// <summary>
        /// Current zoomed sizes of the image box and the cell. They are rebuilt from the originals
        /// on each zoom step, so repeated steps do not compound rounding.
        /// </summary>
        private Rectangle DeviceRec;
        private Rectangle Grid;
        /// <summary>
        /// Scale factor applied to the original sizes. It changes by zoomingStep per wheel notch
        /// while Ctrl is held.
        /// </summary>
        private double zoom = 1;

        /// <summary>
        /// Schrift der IP-Netzwerk Grafik
        /// </summary>
        private static readonly Font IPNetworkFont = new Font ("Arial", 10, FontStyle.Regular);

        /// <summary>
        /// Font for the IP address and name under each device. Its height also sets the drawn size
        /// of the diagnose circle.
        /// </summary>
        private static readonly Font DeviceFont = new Font ("Arial", 8, FontStyle.Regular);

        /// <summary>
        /// Puffer für die Zeichung um Flackern zu vermeiden.
        /// </summary>
        private readonly BufferedGraphicsContext GraphicManager;

        /// <summary>
        /// Off-screen buffer that OnPaint draws into and then renders to the screen. OnResize
        /// disposes it and allocates a new one for the new client rectangle.
        /// </summary>
        private BufferedGraphics ManagedBackBuffer;

        /// <summary>
        /// Werte die gezeichnet werden
        /// </summary>
        private readonly Dictionary<IPAddress, List<ScanInformationVar>> devices;

        /// <summary>
        /// Layout of the last paint, keyed by device instance. DrawDevices clears and refills it,
        /// and every hit test and range selection reads it.
        /// </summary>
        private readonly Dictionary<ScanInformationVar, DevicePosition> devicePosition;

        /// <summary>
        /// Cell of a drawn device and the pixel rectangle of its image. Column counts within the
        /// row, and Row counts across all networks from the top.
        /// </summary>
        private class DevicePosition
        {
            public uint Column;
            public uint Row;

            public Rectangle Rectangle;
        }

        /// <summary>
        /// Markierungsstift
        /// </summary>
        private Pen backColor;

        /// <summary>
        /// Created on the first paint and disposed in Dispose.
        /// </summary>
        private Pen blackPen;
        private SolidBrush greenBrush;

        /// <summary>
        /// Zeiger auf das globale Variablen-Array.
        /// </summary>
        private ArrayVar deviceArray;

        /// <summary>
        /// Maps each MAC to the device instance last seen for it. DevicesValueChanged uses it to
        /// tell new devices from replaced ones.
        /// </summary>
        private readonly Hashtable _devices = new Hashtable ();

        /// <summary>
        /// Anchor for Shift range selection. A plain click, a Ctrl-add and a range selection each
        /// set it, and DeSelectAllDevices clears it.
        /// </summary>
        private ScanInformationVar lastSelectedDevice;

        /// <summary>
        /// Back-buffer Graphics assigned in OnPaint. SelectDevice and DrawDeviceImage draw through
        /// it.
        /// </summary>
        private Graphics graphics;

        /// <summary>
        /// Wieviele Geräte in eine Reihe passen.
        /// </summary>
        private uint deviceCountPerRow = 10;

        private IEditorServiceProvider serviceProvider;

        public IEditorServiceProvider ServiceProvider
        {
            get { return serviceProvider; }
            // The old array is unsubscribed before the provider is swapped, so the handler never
            // stays attached to a previous array. The global "DeviceData" must be an ArrayVar, or
            // the cast throws.
            set 
            { 
                if (deviceArray != null)
                    deviceArray.ValueChanged -= DevicesValueChanged;
                serviceProvider = value;

                if (serviceProvider != null)
                {
                    deviceArray = (ArrayVar)serviceProvider.GlobalVariables ["DeviceData"];
                    deviceArray.ValueChanged += DevicesValueChanged;
                }
            }
        }

        /// <summary>
        /// May also hold devices that have no drawn position, because SelectDevice records them
        /// without drawing.
        /// </summary>
        public List<ScanInformationVar> SelectedDevices { get; private set; }

        /// <summary>
        /// The event arguments are built around the SelectedDevices list itself at the time the
        /// event is raised.
        /// </summary>
        public event EventHandler<ScanDeviceDrawerEventArgs> OnDeviceMouseClick;
        public event EventHandler<ScanDeviceDrawerEventArgs> OnDeviceMouseDown;
        public event EventHandler<ScanDeviceDrawerEventArgs> OnDeviceMouseUp;
        /// <summary>
        /// Raised on a thread pool thread, so handlers must marshal any UI access themselves.
        /// </summary>
        public event EventHandler<FwDragDropEventArgs> OnDeviceFwDragDrop;

        /// <summary>
        /// Built with this control and the wheel message. OnParentChanged registers each parent
        /// with it as a focus control.
        /// </summary>
        private MessageForwarder forwarder;
        private Control lastParent;

        /// <summary>
        /// Initialisiert alle wichtigen Klassenfelder.
        /// </summary>
        public DeviceDrawer ()
        {
            HScroll = true;
            VScroll = true;
            InitializeComponent ();
            DeviceRec = new Rectangle (OriginalDeviceRec.X, OriginalDeviceRec.Y, OriginalDeviceRec.Width, OriginalDeviceRec.Height);
            Grid = new Rectangle (OriginGrid.X, OriginGrid.Y, OriginGrid.Width, OriginGrid.Height);

            devices = new Dictionary<IPAddress, List<ScanInformationVar>> ();
            devicePosition = new Dictionary<ScanInformationVar, DevicePosition> ();
            SelectedDevices = new List<ScanInformationVar>();
            lastSelectedDevice = null;
            forwarder = new MessageForwarder (this, WM_MOUSEWHEEL);

            // Together with the empty OnPaintBackground, these styles leave all drawing to
            // OnPaint, which fills the whole buffer itself.
            SetStyle (ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);

            // The first buffer matches the client area at construction time; OnResize allocates
            // later ones.
            GraphicManager = BufferedGraphicsManager.Current;
            GraphicManager.MaximumBuffer = new Size (Width + 1, Height + 1);
            ManagedBackBuffer = GraphicManager.Allocate (CreateGraphics (), ClientRectangle);
        }

        /// <summary>
        /// Initialisiert die Komponenten des Designers.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            AllowDrop = true;
            ResumeLayout(false);
        }

        /// <summary>
        /// Clears the selection and its anchor, and repaints.
        /// </summary>
        public void ClearSelection()
        {
            DeSelectAllDevices(true);
        }

        public void SetMaxDeviceCountPerRow (uint count)
        {
            // A count of 0 is clamped to 1. This keeps the division in IPRowsPerIPNet and the wrap
            // check in DrawDevices away from zero.
            deviceCountPerRow = count > 0 ? count : 1;
            Invalidate ();
        }

        /// <summary>
        /// Replaces the whole selection. Devices without a drawn position are still recorded as
        /// selected.
        /// </summary>
        public void SetSelection (List<ScanInformationVar> scanInfoVars)
        {
            DeSelectAllDevices (true);
            SelectDevices (scanInfoVars, true);
        }

        private void DevicesValueChanged (object sender, EventArgs e)
        {
            // Locks on the control so concurrent change events do not interleave their updates of
            // _devices and devices.
            lock (this)
            {
                // Alle Geräte stehen nun im Array, zeichne sie.
                if (deviceArray.Count == 0)
                {
                    // Only an empty array removes devices. A MAC that is missing from a non-empty
                    // array keeps its entry.
                    _devices.Clear ();
                    RemoveDevices ();
                    Invalidate ();
                }
                else
                {
                    foreach (ScanInformationVar device in deviceArray)
                    {
                        // A MAC not seen before is added to the cache and to its network's list.
                        if (!_devices.Contains (device.MAC))
                        {
                            _devices.Add (device.MAC, device);
                            AddDevice (device);
                        }
                        else
                        {
                            ScanInformationVar oldDevice = _devices[device.MAC] as ScanInformationVar;
                            // A different instance for a known MAC, as decided by the != operator,
                            // takes over the old instance's place.
                            if (oldDevice != device)
                            {
                                _devices [device.MAC] = device;
                                ReplaceDevice (oldDevice, device);
                            }
                        }
                    }
                    // The layout is rebuilt on the next paint, and devicePosition then picks up
                    // the new instances.
                    Invalidate ();
                }
            }
        }

        /// <summary>
        /// State changes only trigger a repaint; DrawDevices reads the current state while drawing.
        /// </summary>
        private void ConnectionStateChanged (object sender, EventArgs e)
        {
            Invalidate ();
        }

        private void DiagnoseStateChanged(object sender, EventArgs e)
        {
            Invalidate ();
        }

        /// <summary>
        /// Detaches this control from each known device before dropping all layout and selection
        /// state. The diagnose handler is removed under the same condition AddDevice used to attach
        /// it.
        /// </summary>
        private void RemoveDevices ()
        {
            foreach (List<ScanInformationVar> dev in devices.Values)
            {
                foreach (ScanInformationVar device in dev)
                {
                    device.ConnectionStateChanged -= ConnectionStateChanged;
                    if (device.DeviceTypeAttached != null)
                        device.DiagnoseStateChanged -= DiagnoseStateChanged;
                }
            }
            devices.Clear ();
            devicePosition.Clear ();
            SelectedDevices.Clear ();
        }

        private void ReplaceDevice(ScanInformationVar oldDevice, ScanInformationVar newDevice)
        {
            // Looks up the old device's own network, so the right list loses it. The new device
            // may land in another network if its address or mask changed.
            IPAddress netBlock = IPUtils.GetIPNet (oldDevice.IPAddress, IPAddress.Parse (oldDevice.Subnetmask));
            List<ScanInformationVar> devs = devices [netBlock];

            // An emptied network keeps its key, and IPRowsPerIPNet still reserves one row for it.
            devs.Remove (oldDevice);
            oldDevice.ConnectionStateChanged -= ConnectionStateChanged;
            if (oldDevice.DeviceTypeAttached != null)
                oldDevice.DiagnoseStateChanged -= DiagnoseStateChanged;

            AddDevice (newDevice);
        }

        /// <summary>
        /// Groups the device under the network address that IPUtils.GetIPNet returns for its
        /// address and mask. IPAddress.Parse throws FormatException if Subnetmask is not a valid
        /// address.
        /// </summary>
        private void AddDevice(ScanInformationVar device)
        {
            IPAddress netBlock = IPUtils.GetIPNet (device.IPAddress, IPAddress.Parse (device.Subnetmask));
            List<ScanInformationVar> devs;
            // The first device of a network creates that network's list.
            if (devices.ContainsKey (netBlock))
            {
                devs = devices [netBlock];
            }
            else
            {
                devs = new List<ScanInformationVar> ();
                devices.Add (netBlock, devs);
            }

            devs.Add(device);
            device.ConnectionStateChanged += ConnectionStateChanged;
            // Only devices with an attached type get the diagnose handler, because the diagnose
            // circle depends on that type.
            if (device.DeviceTypeAttached != null)
                device.DiagnoseStateChanged += DiagnoseStateChanged;
        }

        private bool CheckFileExtension(ScanInformationVar scanInformation, string file)
        {
            // A device without a type accepts no file.
            if (scanInformation.DeviceTypeAttached == null)
                return false;
            string ending = scanInformation.DeviceTypeAttached.GetFirmwareFileExtension (scanInformation);
            string ext = Path.GetExtension(file);
            
            if (string.IsNullOrEmpty (ext))
                return false;
            
            // Drops the leading dot and upper-cases both sides for the comparison. For example,
            // "fw.bin" gives "BIN" and matches a firmware extension of "bin".
            string settingsending = ext.ToUpper(CultureInfo.InvariantCulture).Substring(1);
            
            if (ending.ToUpper(CultureInfo.InvariantCulture) != settingsending)
                return false;

            return true;
        }

        /// <summary>
        /// Gibt das Gerät an dieser Position auf dem Bildschirm oder null.
        /// </summary>
        /// <remarks>Man gibt die Bildschirmkoordinaten des Gerätes an.</remarks>
        /// <param name="x">Die x-Koordinate im Client Koordinatensystem</param>
        /// <param name="y">Die y-Koordinate im Client Koordinatensystem.</param>
        /// <returns>Das gefundene Gerät oder null.</returns>
        private ScanInformationVar GetDeviceHitOnScreen(int x, int y)
        {
            // Drag events carry screen coordinates, so the point is converted to client
            // coordinates before the grid lookup.
            Point p = PointToClient (new Point (x, y));
            return GetDeviceHit (p.X, p.Y);
        }

        /// <summary>
        /// Gibt das Gerät an dieser Position oder null.
        /// </summary>
        /// <remarks>Man gibt das Gerät aus dem Client Koordinatensystem an.</remarks>
        /// <param name="x">Die x-Koordinate im Client Koordinatensystem</param>
        /// <param name="y">Die y-Koordinate im Client Koordinatensystem.</param>
        /// <returns>Das gefundene Gerät oder null.</returns>
        private ScanInformationVar GetDeviceHit(long x, long y)
        {
            // Maps the point to a cell and scans the layout for the device in that cell. Any point
            // inside the cell counts, not only the image box.
            int column = GetColumn(x);
            int row = GetRow(y);
            if (column == -1 || row == -1)
                return null;

            foreach (KeyValuePair<ScanInformationVar, DevicePosition> de in devicePosition)
            {
                if (de.Value.Column == column && de.Value.Row == row)
                    return de.Key;
            }

            return null;
        }

        /// <summary>
        /// Returns all devices between two mouseclicks.
        /// </summary>
        /// <param name="startingRow">The row of the first device.</param>
        /// <param name="startingColumn">The column of the first device.</param>
        /// <param name="endingRow">The row of the last device.</param>
        /// <param name="endingColumn">the column of the last device.</param>
        /// <returns>All devices between the start and the end device.</returns>
        private IEnumerable<ScanInformationVar> GetDevices(uint startingRow, uint startingColumn, uint endingRow, uint endingColumn)
        {
            // The local list shadows the devices field.
            List<ScanInformationVar> devices = new List<ScanInformationVar> ();

            // Orders the two ends so that the start comes first in reading order, row by row and
            // then column by column.
            if (startingRow > endingRow)
            {
                uint tmp = endingRow;
                endingRow = startingRow;
                startingRow = tmp;
                tmp = endingColumn;
                endingColumn = startingColumn;
                startingColumn = tmp;
            }
            else if (startingRow == endingRow && startingColumn > endingColumn)
            {
                uint tmp = endingColumn;
                endingColumn = startingColumn;
                startingColumn = tmp;
            }
            // Selects like text: the first row from startingColumn on, the middle rows fully, and
            // the last row up to endingColumn. For start (0,3) and end (2,1) this gives row 0
            // columns 3 and up, all of row 1, and row 2 columns 0 and 1. On a single row, only the
            // third branch matches, selecting columns start through end.
            foreach (KeyValuePair<ScanInformationVar, DevicePosition> de in devicePosition)
            {
                // start point lies in the square between start row und ending row
                if ((de.Value.Row > startingRow && de.Value.Row < endingRow) || (de.Value.Row >= startingRow && de.Value.Row < endingRow && de.Value.Column >= startingColumn))
                    devices.Add (de.Key);
                // same as above but the starting row is exclusive
                else if (de.Value.Row > startingRow && de.Value.Row <= endingRow && de.Value.Column <= endingColumn)
                    devices.Add (de.Key);
                // the square where both points lies in
                else if (de.Value.Row >= startingRow && de.Value.Row <= endingRow && de.Value.Column >= startingColumn && de.Value.Column <= endingColumn)
                {
                    devices.Add (de.Key);
                }
            }
            return devices;
        }

        /// <summary>
        /// Gibt die Spalte für die x Koordinate.
        /// </summary>
        /// <remarks>Wird -1 zurückgegeben so ist sie nicht in einer Spalte, d.h. außerhalb des Gitters.</remarks>
        /// <param name="x">Die x-Koordinate.</param>
        /// <returns>Die Spalte des Gerätes mit der x-Koordinate oder -1.</returns>
        private int GetColumn(long x)
        {
            // The bound uses the panel Width, not the drawn columns, so an empty cell inside the
            // bound still yields a column. Unzoomed, x = 260 gives (260 - 50) / 150 = 1.
            if (x < GridPadding.Width || x > Width - GridPadding.Width)
                return -1;
            return (int)((x - GridPadding.Width) / Grid.Width);
        }

        /// <summary>
        /// Gibt die Reihe für die y-Koordinate.
        /// </summary>
        /// <remarks>Wird -1 zurückgegeben so ist sie nicht in einer Reihe, d.h. außerhalb des Gitters.</remarks>
        /// <param name="y">Die y-Koordinate.</param>
        /// <returns>Reihe der y oder -1.</returns>
        private int GetRow(long y)
        {
            if (y < GridPadding.Height || y > Height - GridPadding.Height)
                return -1;
            // Unzoomed, y = 250 gives (250 - 30) / 200 = 1.
            return (int)((y - GridPadding.Height) / Grid.Height);
        }

        /// <summary>
        /// Gibt die y-Koordinate der IPNet Grafik für die Reihe.
        /// </summary>
        /// <param name="currentRow">Die aktuelle Reihe.</param>
        /// <returns>Die y-Koordinate.</returns>
        private long IPNetY(uint currentRow)
        {
            // The header line sits IPNetPadding below the top of its row. Unzoomed, row 2 gives 30
            // + 20 + 2 * 200 = 450.
            return GridPadding.Height + IPNetPadding + Grid.Height * currentRow;
        }

        /// <summary>
        /// Gibt an, wie viele Reihen für dieses IP-Netz benötigt werden.
        /// </summary>
        /// <param name="address">Die IP-Adresse des Netzes.</param>
        /// <returns>Anzahl der Reihen für dieses IP-Netz.</returns>
        private uint IPRowsPerIPNet (IPAddress address)
        {
            // Rounds up, with a minimum of 1. For example, 23 devices at 10 per row give 2 + 1 = 3
            // rows, and an empty network gives 1. This must match how DrawDevices wraps and
            // advances rows, or the headers and the devices drift apart.
            int numDevices = devices [address].Count;
            long rows = numDevices / deviceCountPerRow;
            int i = numDevices % deviceCountPerRow == 0 ? 0 : 1;
            uint rest = (uint)(rows + i);
            return rest == 0 ? 1 : rest;
        }

        private IEnumerable<IPAddress> GetSortedIPNetworks()
        {
            List<IPAddress> networks = new List<IPAddress> (devices.Keys);
            // DrawIPNetworks and DrawDevices both walk networks in this order, which keeps their
            // row numbering aligned.
            networks.Sort (IPAddressExtensions.Compare);
            return networks;
        }

        /// <summary>
        /// Zeichnet die IP-Netzwerk Grafiken mit der jeweiligen Adresse als Beschriftung.
        /// </summary>
        private void DrawIPNetworks()
        {
            uint currentRow = 0;

            foreach (IPAddress address in GetSortedIPNetworks())
            {
                uint rows = IPRowsPerIPNet(address);

                // A network spanning several rows gets its labelled line repeated on each of them.
                for (int j = 0; j < rows; j++)
                {
                    long y = IPNetY(currentRow);
                    // The label is placed above the line, offset by the font size in points plus
                    // 5.
                    graphics.DrawString(address.ToString(), IPNetworkFont, Brushes.Black, GridPadding.Width, y - IPNetworkFont.SizeInPoints - 5);
                    graphics.DrawLine(Pens.Black, GridPadding.Width, y, Width - GridPadding.Width, y);

                    currentRow++;
                }
            }

        }

        private void DeSelectAllDevices(bool invalidate)
        {
            lastSelectedDevice = null;
            // Iterates over a copy, because SelectDevice removes entries from SelectedDevices.
            List<ScanInformationVar> removeFromSelection = new List<ScanInformationVar> (SelectedDevices);

            foreach (ScanInformationVar device in removeFromSelection)
                SelectDevice(device, false, invalidate);

            // Also drops selected devices without a position, which SelectDevice left in place.
            SelectedDevices.Clear();
        }

        private void SelectDevices(IEnumerable<ScanInformationVar> devicesToSelect, bool invalidate)
        {
            // A null collection is ignored.
            if (devicesToSelect == null)
                return;

            foreach (ScanInformationVar device in devicesToSelect)
                SelectDevice(device, true, invalidate);
        }

        private void SelectDevice(ScanInformationVar device, bool select, bool invalidate)
        {
            // A device without a drawn position is only recorded on select, and left untouched on
            // deselect.
            if (!devicePosition.ContainsKey(device))
            {
                if (select)
                    SelectedDevices.Add(device);
                return;
            }

            if (select)
            {
                // draw black frame around the device
                graphics.DrawRectangle(Pens.Black, devicePosition [device].Rectangle);
                if (!SelectedDevices.Contains (device))
                    SelectedDevices.Add (device);
            }
            else
            {
                // erase black frame
                graphics.DrawRectangle (backColor, devicePosition [device].Rectangle);
                DrawDeviceImage (device);

                if (SelectedDevices.Contains (device))
                    SelectedDevices.Remove (device);
            }

            if (invalidate)
                Invalidate ();
        }

        /// <summary>
        /// Zeichnet die Geräteansichten der Geräte.
        /// </summary>
        private void DrawDeviceImage(ScanInformationVar device)
        {
            // Throws KeyNotFoundException for a device with no drawn position, so callers only
            // pass laid-out devices.
            Rectangle rec = devicePosition [device].Rectangle;

            try
            {
                graphics.DrawImage(device.DeviceTypeAttached.Image600x400(device).Image, rec.X, rec.Y, rec.Width, rec.Height);
            }
            catch (Exception)
            {
                // Any failure while fetching or drawing the image, including a missing device
                // type, leaves a plain black box instead.
                graphics.DrawRectangle(Pens.Black, rec);
            }
        }

        /// <summary>
        /// Zeichnet das Geräteerkennungsbild und die Kasten darum.
        /// </summary>
        private void DrawDevices()
        {
            // Die Zeilen der IPNetworks müssen mit den Zeilen der Geräte ausgeglichen werden.
            int height = 0;   // Aktuelle größe der Höhe, die im Endeffekt das Panel vergrößert.
            int width = 0;     // Sorgt für ein mit Bildrandvergrößerung.
            // Centres the image box horizontally in its cell: unzoomed 50 + (150 - 80) / 2 = 85.
            // The image top is 30 + 20 + 10 = 60.
            int xStart = GridPadding.Width + (Grid.Width - DeviceRec.Width) / 2;
            int yStart = GridPadding.Height + (int)IPNetPadding + (int)DevicePadding;
            uint row = 0;   // Die aktuelle Zeile.

            // The layout is rebuilt on each paint, so hit tests always reflect the last painted
            // zoom and device set.
            devicePosition.Clear ();

            foreach (IPAddress address in GetSortedIPNetworks())
            {
                List<ScanInformationVar> scanInfos = devices [address];

                int xCurrentPosition = 0;
                // Each network starts on a new row, and height grows by one cell per row used.
                height += Grid.Height;
                uint currentcolumn = 0;
                uint currentcolumnPerRow = 0;

                foreach (ScanInformationVar scanInformation in scanInfos)
                {
                    // Neue Zeilenausmaße.
                    if (currentcolumnPerRow == deviceCountPerRow)
                    {
                        // Wraps after deviceCountPerRow devices. With 10 per row, the 11th device
                        // goes to column 0 of the next row.
                        height += Grid.Height;
                        row++;
                        currentcolumn = 0;
                        xCurrentPosition = 0;
                        currentcolumnPerRow = 0;
                    }

                    // Width of the current row, used only to size the panel.
                    xCurrentPosition += Grid.Width;

                    int x = xStart + (int)currentcolumn * Grid.Width;
                    int y = yStart + (int)row * Grid.Height;

                    // The labels start below the image box: unzoomed row 0 gives 50 + 10 + 120 =
                    // 180, where the box spans y 60 to 180.
                    long yIPNet = IPNetY(row);

                    // Zeichne einen Rahmen um das Geräteerkennungsbild.
                    Rectangle deviceRectangle = new Rectangle(x, y, DeviceRec.Width, DeviceRec.Height);
                    devicePosition.Add (scanInformation, new DevicePosition () { Column = currentcolumn, Row = row, Rectangle = deviceRectangle });

                    float addSpace = (DeviceFont.GetHeight () + 5);
                    long top = yIPNet + DevicePadding + DeviceRec.Height;

                    // ------------- Image von Gerätestatus -------------
                    Image statepic = EmbeddedResources.EmbeddedResources.Get(scanInformation.DeviceState);
                    // The state image comes from the embedded resources, drawn at its own size
                    // below the box.
                    graphics.DrawImage (statepic, x, top, statepic.Width, statepic.Height);

                    // --------- Image von Geräte-Diagnose-Status -------
                    Image image = EmbeddedResources.EmbeddedResources.Get (EmbeddedResources.EmbeddedResources.Circles.Transparent);
                    // Circle choice: transparent when there is no type or diagnose is impossible,
                    // grey-unknown by default, and grey when diagnose is enabled with only an
                    // overview. When a message is available, green is the default, yellow marks a
                    // warning, and red marks an error; red wins because it is checked last.
                    if (scanInformation.DeviceTypeAttached != null && scanInformation.DeviceTypeAttached.IsDiagnosePossible (scanInformation))
                    {
                        image = EmbeddedResources.EmbeddedResources.Get(EmbeddedResources.EmbeddedResources.Circles.GreyUnknown);

                        if (scanInformation.DeviceTypeAttached != null && scanInformation.DeviceTypeAttached.EnableDiagnose)
                        {
                            if (scanInformation.DeviceTypeAttached.IsDiagnoseMsgAvailable(scanInformation))
                            {
                                image = EmbeddedResources.EmbeddedResources.Get(EmbeddedResources.EmbeddedResources.Circles.Green);
                                if (scanInformation.DeviceTypeAttached.IsDiagnoseWarningActive(scanInformation))
                                    image = EmbeddedResources.EmbeddedResources.Get(EmbeddedResources.EmbeddedResources.Circles.Yellow);

                                if (scanInformation.DeviceTypeAttached.IsDiagnoseErrorActive(scanInformation))
                                    image = EmbeddedResources.EmbeddedResources.Get(EmbeddedResources.EmbeddedResources.Circles.Red);
                            }
                            else if (scanInformation.DeviceTypeAttached.IsDiagnoseOverviewAvailable(scanInformation))
                                image = EmbeddedResources.EmbeddedResources.Get(EmbeddedResources.EmbeddedResources.Circles.Grey);
                        }
                    }

                    // The circle is drawn at font height, one text line below the IP address.
                    graphics.DrawImage(image, x, top + addSpace, DeviceFont.Height, DeviceFont.Height);

                    // The text is offset by the circle image's own width, not by its drawn size.
                    graphics.DrawString(scanInformation.IPAddress.ToString(), DeviceFont, Brushes.Black, x + image.Width, top);
                    // The name is wrapped into a box three lines high.
                    graphics.DrawString(scanInformation.DeviceName, DeviceFont, Brushes.Black, new RectangleF(x + image.Width, top + addSpace, (Grid.Width + DeviceRec.Width) / 2f - image.Width / 2f, DeviceFont.GetHeight () * 3));
                    // Connector from the header line down to the middle of the box. The image is
                    // then drawn over its lower part.
                    graphics.DrawLine(Pens.Black, x + DeviceRec.Width / 2, yIPNet, x + DeviceRec.Width / 2, y + DeviceRec.Height / 2);

                    //------------ Device image --------
                    DrawDeviceImage(scanInformation);

                    // Markiere ein Gerät als selektiert.
                    SelectDevice(scanInformation, SelectedDevices.Contains (scanInformation), false);
                    // Redrawn after the image and frame so the part between the header and the box
                    // top stays visible.
                    graphics.DrawLine(Pens.Black, x + DeviceRec.Width / 2, yIPNet, x + DeviceRec.Width / 2, y);

                    currentcolumn++;
                    currentcolumnPerRow++;

                    // Passt sich die Breite an die neue Bildbreite an.
                    if (xCurrentPosition > width)
                        width = xCurrentPosition;
                }
                // Advances past the network's last row so the next network starts on a fresh row.
                row++;
            }

            // Passt die Panel-Breite an die neue Bildbreite an.
            int PanelWidth = width + 2 * GridPadding.Width;

            // The panel is sized to the content plus padding on both sides. Ten unzoomed columns
            // give 1500 + 100 = 1600 pixels in width.
            int PanelHeight = height + GridPadding.Height * 2;
            
            Size = new Size(PanelWidth, PanelHeight);
        }

        #region Methoden die das Panel verändern
        /// <summary>
        /// Die Ctrl-Taste ist gedrückt und man versucht das Mausrad zu drehen. 
        ///     Also soll gezoomt werden.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            // Zooms only while Ctrl is down; otherwise the base class handles the wheel.
            bool needsRepaint = false;

            if (Keyboard.IsKeyDown(Keys.ControlKey))
            {
                // Nach unten gescrollt.
                if (e.Delta < 0)
                {
                    // Zooming out is allowed only while zoom is above MinZoomingFactor. Zooming in
                    // has no upper bound.
                    if (zoom > MinZoomingFactor)
                    {
                        zoom -= zoomingStep;
                        needsRepaint = true;
                    }
                }
                else
                {
                    zoom += zoomingStep;
                    needsRepaint = true;
                }

                if (needsRepaint)
                {
                    // All sizes are recomputed from the originals. For example, zoom 1.2 gives a
                    // 96 x 144 box, a 180 x 240 cell and a padding of 12.
                    DevicePadding = (uint)(OriginalDevicePadding * zoom);
                    DeviceRec = new Rectangle((int)(OriginalDeviceRec.X * zoom), (int)(OriginalDeviceRec.Y * zoom), (int)(OriginalDeviceRec.Width * zoom), (int)(OriginalDeviceRec.Height * zoom));
                    Grid= new Rectangle((int)(OriginGrid.X * zoom), (int)(OriginGrid.Y * zoom), (int)(OriginGrid.Width * zoom), (int)(OriginGrid.Height * zoom));
                    this.Invalidate ();
                }
            }
            else
            {
                base.OnMouseWheel (e);
            }
        }

        protected override void OnMouseUp (MouseEventArgs e)
        {
            base.OnMouseUp (e);

            // Reports the selection as it stands after OnMouseDown.
            if (OnDeviceMouseUp != null)
                OnDeviceMouseUp (this, new ScanDeviceDrawerEventArgs(e, SelectedDevices));
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            // Mouse events already use client coordinates, so the hit test goes straight to the
            // grid.
            ScanInformationVar device = GetDeviceHit (e.X, e.Y);
            if (device != null)
            {
                bool notifyListeners = false;

                if (e.Button == MouseButtons.Left)
                {
                    // Left Shift selects the range from the anchor to the clicked device. An
                    // anchor missing from the current layout falls back to the clicked device.
                    if (Keyboard.IsKeyDown (Keys.LShiftKey))
                    {
                        SuspendLayout();

                        ScanInformationVar deviceFrom = lastSelectedDevice != null && devicePosition.ContainsKey (lastSelectedDevice) ? lastSelectedDevice : device;

                        // Clearing without repaint, because the range selection repaints once per
                        // device.
                        DeSelectAllDevices(false);

                        // DeSelectAllDevices cleared the anchor, so it is restored here to keep
                        // further Shift clicks extending from the same start.
                        lastSelectedDevice = deviceFrom;
                        // Both devices come from this layout's devicePosition. An anchor without
                        // a position after the last repaint falls back to the clicked device.
                        IEnumerable<ScanInformationVar> devices = GetDevices(devicePosition[deviceFrom].Row, devicePosition[deviceFrom].Column, devicePosition[device].Row, devicePosition[device].Column);
                        SelectDevices(devices, true);

                        ResumeLayout();
                    }
                    else if (Keyboard.IsKeyDown (Keys.ControlKey))
                    {
                        // Ctrl toggles the clicked device; the anchor moves only when a device is
                        // added.
                        bool isSelected = SelectedDevices.Contains(device);
                        SelectDevice (device, !isSelected, true);
                        if (!isSelected)
                            lastSelectedDevice = device;
                    }
                    else
                    {
                        // A plain left click replaces the selection with the clicked device.
                        notifyListeners = true;
                    }
                }
                else if (e.Button == MouseButtons.Right)
                {
                    // A right click replaces the selection when no modifier is held, or when left
                    // Shift is held on an unselected device. Right-clicking with Ctrl, or with
                    // Shift on a selected device, keeps the selection, for example for a context
                    // action.
                    notifyListeners = (Keyboard.IsKeyDown(Keys.LShiftKey) && !SelectedDevices.Contains(device)) ||
                                        (!Keyboard.IsKeyDown(Keys.ControlKey) && !Keyboard.IsKeyDown(Keys.LShiftKey));
                }

                if (notifyListeners)
                {
                    SuspendLayout();

                    DeSelectAllDevices (false);
                    SelectDevice (device, true, true);
                    lastSelectedDevice = device;

                    ResumeLayout();
                }
            }
            else
            {
                // A click on empty space clears the selection unless Shift or Ctrl is held.
                if (!Keyboard.IsKeyDown (Keys.LShiftKey) && !Keyboard.IsKeyDown (Keys.ControlKey))
                {
                    DeSelectAllDevices (true);
                }
            }

            // notify DownEventhandlers
            if (OnDeviceMouseDown != null)
                OnDeviceMouseDown (this, new ScanDeviceDrawerEventArgs(e, SelectedDevices));

            // The panel takes focus on every press, whether or not a device was hit.
            Focus();
        }

        protected override void OnMouseClick (MouseEventArgs e)
        {
            base.OnMouseClick (e);

            // Reports the selection as it stands after OnMouseDown.
            if (OnDeviceMouseClick != null)
                OnDeviceMouseClick (this, new ScanDeviceDrawerEventArgs (e, SelectedDevices));
        }

        protected override void OnParentChanged (EventArgs e)
        {
            base.OnParentChanged (e);

            // Moves the forwarder's registration from the old parent to the new one, so only the
            // current parent stays registered.
            if (lastParent != null && forwarder != null)
                forwarder.RemoveFocusControl (lastParent);
            lastParent = Parent;
            if (Parent != null && forwarder != null)
                forwarder.AddFocusControl (Parent);
        }
        #endregion

        #region DragDrop im Panel

        /// <summary>
        /// Objekte werden per DragDrop über ein Gerät gezogen. Die Objekte werden nur zugelassen, 
        ///    wenn die Dateiendung zur Firmware des Gerätes passt.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnDragOver(DragEventArgs e)
        {
            base.OnDragOver(e);
            // Only the first dropped file is checked. The drop is offered as a link when its
            // extension matches the device's firmware.
            ScanInformationVar scanInformation = GetDeviceHitOnScreen (e.X, e.Y);
            
            Array data = (Array) e.Data.GetData(DataFormats.FileDrop);

            if (data != null && scanInformation != null && CheckFileExtension(scanInformation, data.GetValue(0).ToString()))
                e.Effect = DragDropEffects.Link;
            else
                e.Effect = DragDropEffects.None;
        }

        /// <summary>
        /// Ein Gerät hat Dateien per DragDrop empfangen.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnDragDrop(DragEventArgs e)
        {
            base.OnDragDrop(e);

            // The same checks as OnDragOver are repeated, since the drop point or the data may
            // differ.
            ScanInformationVar scanInformation = GetDeviceHitOnScreen(e.X, e.Y);

            Array data = (Array)e.Data.GetData(DataFormats.FileDrop);
            if (data != null && scanInformation != null && CheckFileExtension(scanInformation, data.GetValue(0).ToString()))
            {
                string file = data.GetValue(0).ToString ();
                if (OnDeviceFwDragDrop != null)
                    ThreadPool.QueueUserWorkItem(state => OnDeviceFwDragDrop(this, new FwDragDropEventArgs(file, scanInformation)));
            }
        }
        #endregion

        #region Zeichnen
        protected override void Dispose(bool disposing)
        {
            // Detaches from the array and from every device before freeing the lazily created
            // pens, the forwarder and the back buffer.
            if (disposing)
            {
                if (deviceArray != null)
                    deviceArray.ValueChanged -= DevicesValueChanged;
                RemoveDevices ();

                if (backColor != null)
                    backColor.Dispose ();
                if (blackPen != null)
                    blackPen.Dispose ();
                if (greenBrush != null)
                    greenBrush.Dispose ();
                forwarder.Dispose ();
                forwarder = null;
                ManagedBackBuffer.Dispose ();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Verhindert das Zeichnen des Hintergrunds.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaintBackground(PaintEventArgs e) { }

        protected override void OnPaint(PaintEventArgs e)
        {
            // The designer gets only a cleared background and no device drawing.
            if (DesignMode)
            {
                e.Graphics.Clear(BackColor);
                base.OnPaint(e);
                return;
            }

            // The background pen takes BackColor at the first paint and is reused afterwards.
            if (backColor == null)
                backColor = new Pen(BackColor);
            if (blackPen == null)
                blackPen = new Pen (System.Drawing.Color.Black);
            if (greenBrush == null)
                greenBrush = new SolidBrush (System.Drawing.Color.Green);
            // Each paint clears the buffer, draws the headers, then the devices and frames, and
            // renders the result once to the screen.
            graphics = ManagedBackBuffer.Graphics;
            graphics.Clear(BackColor);

            DrawIPNetworks();

            DrawDevices();

            ManagedBackBuffer.Render(e.Graphics);
        }

        protected override void OnResize (EventArgs eventargs)
        {
            // The buffer is tied to the old client size, so it is replaced on every resize.
            if (ManagedBackBuffer != null)
                ManagedBackBuffer.Dispose ();
	    
            if (GraphicManager != null)
            {
                // Sets the context's maximum buffer to the panel size plus one pixel in each
                // direction before the new buffer for the client rectangle is allocated.
                GraphicManager.MaximumBuffer = new Size(Width + 1, Height + 1);
                using (Graphics g = CreateGraphics ())
                    ManagedBackBuffer = GraphicManager.Allocate (g, ClientRectangle);
                // Repaints at once with the new buffer.
                Refresh ();
            }
            base.OnResize (eventargs);
        }
        #endregion

        #region Zoomlevel
        /// <summary>
        /// Each Ctrl-wheel notch changes zoom by 0.2. Zooming out stops once zoom is no longer
        /// above 0.8.
        /// </summary>
        private const double zoomingStep = 0.2;
        private const double MinZoomingFactor = 0.8;
        #endregion

        #region Winapi API
        /// <summary>
        /// Win32 wheel message code handed to the forwarder.
        /// </summary>
        private const int WM_MOUSEWHEEL = 0x20A;
        #endregion
    }
}
