/*
 * Draws scanned network devices as a zoomable grid, groups them into one horizontal band per IP
 * network, and turns mouse, keyboard and file-drop input into selection changes and events. The
 * device list comes from the service provider's "DeviceData" variable, and each change to it
 * rebuilds the per-network lists. Each paint clears an off-screen buffer, draws the network lines,
 * then lays out the devices, which refills devicePosition. Hit tests, range selection and
 * favourite toggling all read devicePosition, so they reflect the layout of the most recent paint.
 * Selection is kept in SelectedDevices and drawn as outlines into the same buffer.
 */
using static Zallevia.Scan.ScanHandlerContainer;
using static Zallevia.Scan.EmbeddedResources.EmbeddedResources;
using Zallevia.Scan.ServiceProviderCommands;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.Scan;
using Zallevia.Scan.Firmware;
using Zallevia.Scan.Forms.Utils;
using Zallevia.Scan.Net.Utils;
using Zallevia.Sys.Net;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Globalization;
using System.IO;
using System.Net;
using System.Windows.Forms;
using System.Threading;
using IPAddress = System.Net.IPAddress;

namespace Zallevia.Scan.Forms.DeviceGraphic
{
	/// <summary>
	/// A Panel that paints everything itself and implements IEditorService, so a host can hand it
	/// an IEditorServiceProvider through ServiceProvider.
	/// </summary>
	internal class DeviceDrawer : Panel, IEditorService
	{
        #region structs, variables

        #region structs
        /// <summary>
        /// Layout of one device from the last paint: its grid cell, its image box, and the
        /// favourite icon box that mouse-downs test against.
        /// </summary>
        private class DevicePosition
        {
            /// <summary>
            /// Column and Row count cells from the top-left of the whole grid, and Row keeps
            /// increasing across networks, so they compare directly with GetColumn and GetRow.
            /// </summary>
            public uint Column;
            public uint Row;
            public Rectangle Rectangle;
            public Rectangle FavRectangle;

        }
		#endregion

		#region variables

		/// <summary>
		/// Added to or subtracted from zoom on each Ctrl+wheel notch.
		/// </summary>
		private const double zoomingStep = 0.2; //speed constant
		/// <summary>
		/// Lower bound for zoom-out in OnMouseWheel, and also the fraction of its box that a device
		/// image fills in DrawDeviceImage.
		/// </summary>
		private const double MinZoomingFactor = 0.8; //minimal zoom factor in combination with device image
        /// <summary>
        /// Windows message number for the mouse wheel, passed to the MessageForwarder created in
        /// the constructor.
        /// </summary>
        private const int WM_MOUSEWHEEL = 522;

        /// <summary>
        /// Only Width and Height are read: Width is the left and right margin, Height the top and
        /// bottom margin, both unscaled by zoom.
        /// </summary>
        private static Rectangle GridPadding = new Rectangle(0, 0, 50, 30);

        /// <summary>
        /// Unzoomed device image box; OnMouseWheel derives DeviceRec from it.
        /// </summary>
        private readonly Rectangle OriginalDeviceRec = new Rectangle(0, 0, 80, 120);
        /// <summary>
        /// Unzoomed size of one grid cell; OnMouseWheel derives Grid from it.
        /// </summary>
        private readonly Rectangle OriginGrid = new Rectangle(0, 0, 150, 200);

        private Rectangle DeviceRec;
        private Rectangle Grid;

        /// <summary>
        /// Distance from a row's top edge down to its network line; OnMouseWheel rescales
        /// DevicePadding but not this value.
        /// </summary>
        private const uint OriginalIPNetPadding = 20;
        private const uint OriginalDevicePadding = 10;

        /// <summary>
        /// Gap between the network line and the device images below it; only DevicePadding changes
        /// with zoom.
        /// </summary>
        private uint IPNetPadding = OriginalIPNetPadding;
        private uint DevicePadding = OriginalDevicePadding;
        private double zoom = 1;
        /// <summary>
        /// Wrap width of each network's rows; SetMaxDeviceCountPerRow keeps it at least 1, so the
        /// divisions in IPRowsPerIPNet never divide by zero.
        /// </summary>
        private uint deviceCountPerRow = 10;
        private bool _showFavorites = true;

        /// <summary>
        /// Buffered drawing setup: the context is kept for the life of the control, and the buffer
        /// is replaced on every resize.
        /// </summary>
        private readonly BufferedGraphicsContext GraphicManager;
        private BufferedGraphics ManagedBackBuffer = null;

        static readonly Font IPNetworkFont = new Font("Arial", 10, FontStyle.Regular);
        static readonly Font DeviceFont = new Font("Arial", 8, FontStyle.Regular);

        private ArrayVar deviceArray = null;
        private IEditorServiceProvider serviceProvider = null;

        /// <summary>
        /// Devices grouped by network key; IPAddress compares by value, so equal networks from
        /// different instances share one list.
        /// </summary>
        private readonly Dictionary<IPAddress, List<ScanInformationVar>> devices;
        /// <summary>
        /// Rebuilt on every paint by DrawDevices; a device missing here has not been laid out yet.
        /// </summary>
        private readonly Dictionary<ScanInformationVar, DevicePosition> devicePosition;

        /// <summary>
        /// Pens and brush created on first paint in OnPaint and disposed in Dispose.
        /// </summary>
        private Pen backColor = null;
        private Pen blackPen = null;
        private SolidBrush greenBrush = null;
        /// <summary>
        /// Anchor of Shift range selection; set by single, Ctrl and right clicks and cleared
        /// whenever the whole selection is cleared.
        /// </summary>
        private ScanInformationVar lastSelectedDevice;

        /// <summary>
        /// Points to the back buffer's Graphics once OnPaint has run; the selection drawing methods
        /// draw through it.
        /// </summary>
        private Graphics graphics;
        private MessageForwarder forwarder = null;
        /// <summary>
        /// Remembers the previous parent, because Parent already holds the new one when
        /// OnParentChanged runs.
        /// </summary>
        private Control lastParent = null;

        #endregion
        #endregion

        #region properties

        /// <summary>
        /// When set, a double click asks for address settings instead of properties, if the device
        /// type allows it.
        /// </summary>
        public bool ViewDeviceProperties { get; set; }
        public bool ShowFavorites { get { return _showFavorites; } set { _showFavorites = value; } }

        public IEditorServiceProvider ServiceProvider
		{
			get { return serviceProvider; }
			set
			{
				// Detaches from the previous array first, so the handler is never subscribed
				// twice.
				if (deviceArray != null)
					deviceArray.ValueChanged -= DevicesValueChanged;
				serviceProvider = value;
				if (serviceProvider != null)
				{
					// Throws InvalidCastException if the provider's "DeviceData" entry is not an
					// ArrayVar.
					deviceArray = (ArrayVar)serviceProvider.GlobalVariables["DeviceData"];
                    deviceArray.ValueChanged += new EventHandler(DevicesValueChanged);
                    // Runs the change handler at once with a synthetic Add event, so the devices
                    // already in the array are grouped without waiting for a real change.
                    DevicesValueChanged(deviceArray, new ComplexChangedEventArgs(deviceArray, EditorSDK.Data.VarColEventArgs.Actions.Add, null));
				}
			}
		}
		public List<ScanInformationVar> SelectedDevices { get; private set; }
		#endregion

        #region events
        public event EventHandler<ScanDeviceDrawerEventArgs> OnDeviceMouseClick;
        public event EventHandler<ScanDeviceDrawerEventArgs> OnDeviceMouseDown;
        public event EventHandler<ScanDeviceDrawerEventArgs> OnDeviceMouseUp;
        public event EventHandler<FwDragDropEventArgs> OnDeviceFwDragDrop;
        #endregion

        #region ctor/dtor

        /// <summary>
        /// The initial back buffer matches the size at construction; OnResize replaces it as soon
        /// as the control is sized.
        /// </summary>
        public DeviceDrawer()
            : base()
        {
            // Mono's ScrollableControl shows forced bars over an empty canvas with Maximum -1 and then
            // throws on its own Value = 0 at the next layout; the bars are forced on Windows only.
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                HScroll = true;
                VScroll = true;
            }
            InitializeComponent();
			DeviceRec = new Rectangle(OriginalDeviceRec.X, OriginalDeviceRec.Y, OriginalDeviceRec.Width, OriginalDeviceRec.Height);
			Grid = new Rectangle(OriginGrid.X, OriginGrid.Y, OriginGrid.Width, OriginGrid.Height);
			devices = new Dictionary<IPAddress, List<ScanInformationVar>>();
			devicePosition = new Dictionary<ScanInformationVar, DevicePosition>();
			SelectedDevices = new List<ScanInformationVar>();
            lastSelectedDevice = null;
            // Forwards mouse-wheel messages; OnParentChanged registers the current parent with it.
            forwarder = new MessageForwarder(this, WM_MOUSEWHEEL);
			// UserPaint with AllPaintingInWmPaint routes all drawing through OnPaint, which works
			// on the back buffer.
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
            GraphicManager = BufferedGraphicsManager.Current;
            // Keeps the context's maximum buffer just above the control size, so the allocated
            // buffer covers the client area.
            GraphicManager.MaximumBuffer = new Size(Width + 1, Height + 1);
            ManagedBackBuffer = GraphicManager.Allocate(this.CreateGraphics(), ClientRectangle);
        }
        private void InitializeComponent()
        {
            SuspendLayout();
            this.AllowDrop = true;
            ResumeLayout(false);

        }
        #endregion

        #region public methods
        public void ClearSelection()
        {
            DeSelectAllDevices(true);
        }
        public void SetMaxDeviceCountPerRow(uint count)
        {
            // A count of 0 becomes 1; for example SetMaxDeviceCountPerRow(0) lays out one device
            // per row.
            deviceCountPerRow = (uint)(count > 0 ? (int)count : 1);
            Invalidate();
        }
        /// <summary>
        /// Replaces the selection; devices not laid out yet are still recorded in SelectedDevices
        /// by SelectDevice.
        /// </summary>
        public void SetSelection(List<ScanInformationVar> scanInfoVars)
        {
            DeSelectAllDevices(true);
            SelectDevices(scanInfoVars, true);
        }
        #endregion

        #region value & state changed handling
        /// <summary>
        /// Locks on the control so two change notifications cannot rebuild the dictionaries at the
        /// same time.
        /// </summary>
        private void DevicesValueChanged(object sender, EventArgs e)
        {
            lock (this)
            {
                // Only a complex change raised by the current deviceArray triggers a full rebuild;
                // other senders just cause a repaint.
                if (sender.GetHashCode().Equals(deviceArray.GetHashCode()) && e is ComplexChangedEventArgs)
                {
                    // Rebuilds from scratch, which also detaches old per-device handlers and
                    // empties the selection.
                    RemoveDevices();
                    foreach(ScanInformationVar device in (ComplexVar)deviceArray)
                    {
                        AddDevice(device);
                    }
                }
                Invalidate();
            }
        }

        private void ConnectionStateChanged(object sender, EventArgs e)
        {
            Invalidate();
        }

        private void DiagnoseStateChanged(object sender, EventArgs e)
        {
            Invalidate();
        }

        #endregion

        #region device management methods
        /// <summary>
        /// Unsubscribes every device before clearing, so removed devices no longer keep this
        /// control referenced through their events.
        /// </summary>
        private void RemoveDevices()
        {
            foreach(List<ScanInformationVar> list in devices.Values)
            {
                foreach(ScanInformationVar device in list)
                {
                    device.ConnectionStateChanged -= ConnectionStateChanged;
                    // Matches AddDevice, which subscribes DiagnoseStateChanged only when a device
                    // type is attached.
                    if(device.DeviceTypeAttached != null) device.DiagnoseStateChanged -= DiagnoseStateChanged;
                }
            }
            devices.Clear();
            devicePosition.Clear();
            SelectedDevices.Clear();
        }
		private void AddDevice(ScanInformationVar device)
		{
			// IPAddress.Parse throws on a subnet mask that is not a valid address, which stops the
			// loop in DevicesValueChanged at that device.
			IPAddress ipNet = IPUtils.GetIPNet(device.IPAddress, IPAddress.Parse(device.Subnetmask));
			List<ScanInformationVar> ipNetDevices;
			if (devices.ContainsKey(ipNet))
				ipNetDevices = devices[ipNet];
			else
			{
				ipNetDevices = new List<ScanInformationVar>();
				devices.Add(ipNet, ipNetDevices);
			}
			ipNetDevices.Add(device);
            device.ConnectionStateChanged += ConnectionStateChanged;
            if (device.DeviceTypeAttached != null) device.DiagnoseStateChanged += DiagnoseStateChanged;
        }

        /// <summary>
        /// Accepts a file only when its extension, without the dot and ignoring case, is in the
        /// device type's firmware list; for example "fw.bin" gives "BIN" and matches a list entry
        /// "bin". A device without a type, or a file without an extension, is rejected.
        /// </summary>
        private bool CheckFileExtension(ScanInformationVar scanInformation, string file)
		{
			if (scanInformation.DeviceTypeAttached == null)
				return false;
			List<String> fileExtensions = scanInformation.DeviceTypeAttached.GetFirmwareFileExtensions(scanInformation);
			string fileExtension = Path.GetExtension(file);

			if (string.IsNullOrEmpty(fileExtension))
				return false;

			// Substring(1) drops the leading dot that Path.GetExtension returns, so the list
			// entries are compared without dots.
			string ext = fileExtension.ToUpper(CultureInfo.InvariantCulture).Substring(1);

			foreach (string str in fileExtensions)
			{
				if (str.ToUpperInvariant() == ext)
					return true;
			}
			return false;
		}

        /// <summary>
        /// Takes client coordinates as passed by OnMouseDown, and finds the device whose favourite
        /// icon box contains the point.
        /// </summary>
        private ScanInformationVar GetFavoriteDeviceOnScreen(int x, int y)
        {
            if (!ShowFavorites)
                return null;
            Point p = new Point(x, y);
            foreach(KeyValuePair<ScanInformationVar, DevicePosition> pair in devicePosition)
            {
                if (pair.Value.FavRectangle.Contains(p)) return pair.Key;
            }
            return null;
        }

        /// <summary>
        /// Drag events report screen coordinates, so they are converted to client coordinates
        /// before the grid hit test.
        /// </summary>
        private ScanInformationVar GetDeviceHitOnScreen(int x, int y)
        {
            Point p = PointToClient(new Point(x, y));
            return GetDeviceHit(p.X, p.Y);
        }

        /// <summary>
        /// Hits by grid cell, not by image box, so a click anywhere in a device's cell, including
        /// its labels, counts; a cell past the end of a network's row returns null.
        /// </summary>
        private ScanInformationVar GetDeviceHit(long x, long y)
		{
			int column = GetColumn(x);
			int row = GetRow(y);
			if (column == -1 || row == -1)
				return null;

			foreach (KeyValuePair<ScanInformationVar, DevicePosition> pair in devicePosition)
			{
				if (pair.Value.Column == column && pair.Value.Row == row)
					return pair.Key;
			}
			return null;
		}

		/// <summary>
		/// Returns the devices between two cells in reading order (row by row, left to right),
		/// inclusive. Example: start (row 0, col 7) and end (row 2, col 3) give row 0 from column
		/// 7, all of row 1, and row 2 up to column 3.
		/// </summary>
		private IEnumerable<ScanInformationVar> GetDevices(uint startingRow, uint startingColumn, uint endingRow, uint endingColumn)
		{
			List<ScanInformationVar> result = new List<ScanInformationVar>();

			// Swaps the ends so the start always comes first in reading order, whichever cell was
			// clicked first.
			if(startingRow > endingRow)
			{
				uint temp = endingRow;
				endingRow = startingRow;
				startingRow = temp;

				temp = endingColumn;
				endingColumn = startingColumn;
				startingColumn = temp;
			}
			else if(startingRow == endingRow && startingColumn > endingColumn)
			{
				uint temp = endingColumn;
				endingColumn = startingColumn;
				startingColumn = temp;
			}
			foreach (KeyValuePair<ScanInformationVar, DevicePosition> pair in devicePosition)
			{
				// Covers rows strictly between the ends, and the start row from startingColumn to
				// its end.
				if((pair.Value.Row > startingRow && pair.Value.Row < endingRow) || (pair.Value.Row >= startingRow && pair.Value.Row < endingRow && pair.Value.Column >= startingColumn))
				{
					result.Add(pair.Key);
				}
				else if(pair.Value.Row > startingRow && pair.Value.Row <= endingRow && pair.Value.Column <= endingColumn)
				{
					result.Add(pair.Key);
				}
				else if(pair.Value.Row >= startingRow && pair.Value.Row <= endingRow && pair.Value.Column >= startingColumn && pair.Value.Column <= endingColumn)
				{
					result.Add(pair.Key);
				}
			}
			return result;
		}
		#endregion

		#region draw methods
		/// <summary>
		/// Maps an x to a grid column, or -1 inside the margins; at zoom 1, x = 260 gives (260 -
		/// 50) / 150 = 1.
		/// </summary>
		private int GetColumn(long x)
		{
			if (x < GridPadding.Width || x > Width - GridPadding.Width)
				return -1;
			return (int)((x - GridPadding.Width) / Grid.Width);
		}
		/// <summary>
		/// Maps a y to a grid row, or -1 inside the margins; at zoom 1, y = 250 gives (250 - 30) /
		/// 200 = 1.
		/// </summary>
		private int GetRow(long y)
		{
			if (y < GridPadding.Height || y > Height - GridPadding.Height)
				return -1;
			return (int)((y - GridPadding.Height) / Grid.Height);
		}

		/// <summary>
		/// The y of a grid row's network line; at zoom 1, row 2 gives 30 + 20 + 200 * 2 = 450.
		/// </summary>
		private long IPNetY(uint currentRow)
		{
			return GridPadding.Height + IPNetPadding + Grid.Height*currentRow;
		}
		/// <summary>
		/// Number of grid rows a network occupies, rounded up and at least 1; with 10 per row, 23
		/// devices need 2 + 1 = 3 rows.
		/// </summary>
		private uint IPRowsPerIPNet(IPAddress address)
		{
			int devicesPerNet = devices[address].Count;
			uint result = (uint)(devicesPerNet / deviceCountPerRow + (devicesPerNet % deviceCountPerRow == 0 ? 0 : 1));
			return result == 0 ? 1 : result;
		}
		/// <summary>
		/// DrawIPNetworks and DrawDevices both walk networks in this sorted order, so the labelled
		/// lines and the device rows stay aligned.
		/// </summary>
		private IEnumerable<IPAddress> GetSortedIPNetworks()
		{
            List<IPAddress> list = new List<IPAddress>(devices.Keys);
            list.Sort(Zallevia.Sys.Net.IPAddress.Compare);
            return list;
        }
		/// <summary>
		/// Draws one labelled line for every grid row a network occupies, so a network with three
		/// rows repeats its label three times.
		/// </summary>
		private void DrawIPNetworks()
		{
			uint row = 0;
            foreach (IPAddress address in GetSortedIPNetworks())
            {
                uint iPNetRows = IPRowsPerIPNet(address);
				for (int i = 0; i < iPNetRows; i++)
				{
					long y = IPNetY(row);
					// Puts the label just above the line: at zoom 1, row 0's line is at y = 50 and
					// the 10-point label starts near y = 35.
					graphics.DrawString(address.ToString(), IPNetworkFont, Brushes.Black, GridPadding.Width, y - IPNetworkFont.SizeInPoints - 5);
					graphics.DrawLine(Pens.Black, GridPadding.Width, y, Width - GridPadding.Width, y);
					row++;
				}
			}
		}

        /// <summary>
        /// Iterates over a copy, because SelectDevice removes devices from SelectedDevices during
        /// the loop.
        /// </summary>
        private void DeSelectAllDevices(bool invalidate)
        {
            lastSelectedDevice = null;
            List<ScanInformationVar> list = new List<ScanInformationVar>(SelectedDevices);
            foreach(ScanInformationVar oldVar in list)
                SelectDevice(oldVar, false, invalidate);
            SelectedDevices.Clear();
        }

        private void SelectDevices(IEnumerable<ScanInformationVar> devicesToSelect, bool invalidate)
        {
            if (devicesToSelect == null) return;
            foreach (ScanInformationVar device in devicesToSelect) SelectDevice(device, true, invalidate);
        }
        /// <summary>
        /// Until the first paint fills devicePosition, this returns early, so the graphics field is
        /// never touched while it is null. Selecting an unplaced device only records it;
        /// deselecting one leaves the list as it is.
        /// </summary>
        private void SelectDevice(ScanInformationVar device, bool select, bool invalidate)
        {
            if (!devicePosition.ContainsKey(device))
            {
                if (select) SelectedDevices.Add(device);
                return;
            }

            if (select)
            {
                // Draws the selection outline straight into the back buffer; it shows on screen at
                // the next paint.
                graphics.DrawRectangle(Pens.Black, devicePosition[device].Rectangle);
                if (!SelectedDevices.Contains(device)) SelectedDevices.Add(device);
            }
            else
            {
                // Deselecting erases the outline with a background-coloured pen, then redraws the
                // device image over the box.
                graphics.DrawRectangle(backColor, devicePosition[device].Rectangle);
                DrawDeviceImage(device);
                if (SelectedDevices.Contains(device)) SelectedDevices.Remove(device);
            }
            if (invalidate) Invalidate();
        }

        /// <summary>
        /// Returns a new bitmap of the same size drawn through a colour matrix; the caller owns and
        /// must dispose it.
        /// </summary>
        public static Bitmap MakeGrayscale(Image original)
        {
            //create a blank bitmap the same size as original
            Bitmap newBitmap = new Bitmap(original.Width, original.Height);

            //get a graphics object from the new image
            Graphics g = Graphics.FromImage(newBitmap);

            //create the grayscale ColorMatrix
            ColorMatrix colorMatrix = new ColorMatrix(
                   new float[][]
                   {
                         new float[] {.2125f, .2125f, .2125f, 0, 0},
                         new float[] {.2577f, .2577f, .2577f, 0, 0},
                         new float[] {.3610f, .3610f, .3610f, 0, 0},
                         new float[] {     0,      0,      0, 1, 0},
                         new float[] {  .38f,   .38f,   .38f, 0, 1}
                   });

            //create some image attributes
            ImageAttributes attributes = new ImageAttributes();

            //set the color matrix attribute
            attributes.SetColorMatrix(colorMatrix);

            //draw the original image on the new image
            //using the grayscale color matrix
            g.DrawImage(original, new Rectangle(0, 0, original.Width, original.Height),
               0, 0, original.Width, original.Height, GraphicsUnit.Pixel, attributes);

            //dispose the Graphics object
            g.Dispose();
            attributes.Dispose();
            return newBitmap;
        }

		/// <summary>
		/// Draws the device type's image scaled to MinZoomingFactor of the box and centred: an 80 x
		/// 120 box gets a 64 x 96 image offset by 8 and 12.
		/// </summary>
		private void DrawDeviceImage(ScanInformationVar device)
		{
			Rectangle deviceRectangle = devicePosition[device].Rectangle;
			double width = deviceRectangle.Width * MinZoomingFactor;
			double height = deviceRectangle.Height * MinZoomingFactor;

            Image img = null;
            // Devices not yet scanned are shown in grey through a temporary copy.
            bool grey = !device.IsScanned;
            try
			{
				img = grey ? MakeGrayscale(device.DeviceTypeAttached.Image600x400(device).Image) : device.DeviceTypeAttached.Image600x400(device).Image;
				graphics.DrawImage(img, deviceRectangle.X + (float)(deviceRectangle.Width - width) / 2,
					deviceRectangle.Y + (float)(deviceRectangle.Height - height) / 2, (float)width, (float)height);
			}
			catch (Exception)
			{
				// Any failure, such as a device with no attached type, draws a plain outline in
				// place of the image.
				graphics.DrawRectangle(Pens.Black, deviceRectangle);
			}
			finally
			{
				// Only the grey copy is disposed here; the device type's own image is left alone.
				if (grey && img != null) img.Dispose();
			}
            DrawDeviceFavoriteImage(device);
        }

        /// <summary>
        /// The icon box is always 16 x 16 at the cell's top-left plus 5 pixels and does not change
        /// with zoom.
        /// </summary>
        private void DrawDeviceFavoriteImage(ScanInformationVar device)
        {
            if (!ShowFavorites)
                return;
            Image img = device.IsFavorite ? Get(Favorite.favorite) : Get(Favorite.favorite_empty);
            Rectangle deviceRectangle = devicePosition[device].FavRectangle;
            try
            {
                graphics.DrawImage(img, deviceRectangle.X, deviceRectangle.Y, deviceRectangle.Width, deviceRectangle.Height);
            }
            catch (Exception)
            {
            }

        }
		/// <summary>
		/// Lays out and draws every device, refilling devicePosition, then resizes the control to
		/// fit. At zoom 1 the first image is at x = 50 + (150 - 80) / 2 = 85 and y = 30 + 20 + 10 =
		/// 60; column 2 of row 1 sits at (385, 260).
		/// </summary>
		private void DrawDevices()
		{
            int maxHeight = 0;
			int maxWidth = 0;
			int startX = GridPadding.Width + ((Grid.Width - DeviceRec.Width) / 2);
			int startY = GridPadding.Height + (int)IPNetPadding + (int)DevicePadding;
			uint currentRow = 0;
			// Positions are rebuilt from scratch, so hit tests always use the most recent layout.
			devicePosition.Clear();
			foreach (IPAddress address in GetSortedIPNetworks())
			{
				List<ScanInformationVar> addressDevices = devices[address];
				int netWidth = 0;
				// Every network adds at least one row of height, which matches the minimum of 1 in
				// IPRowsPerIPNet.
				maxHeight += Grid.Height;
				uint col = 0;
                uint cnt = 0;
				foreach (ScanInformationVar device in addressDevices)
				{
                    // Wraps to a new grid row after deviceCountPerRow devices, so rows stay in
                    // step with the row count in DrawIPNetworks.
                    if (cnt == deviceCountPerRow)
                    {
                        maxHeight += Grid.Height;
                        currentRow++;
                        col = 0;
                        netWidth = 0;
                        cnt = 0;
                    }
                    netWidth += Grid.Width;
					int x = startX + (int)(col*Grid.Width);
					int y = startY + (int)(currentRow*Grid.Height);
					long ipNetUpperLeftY = IPNetY(currentRow);

                    var rect = new Rectangle(x, y, DeviceRec.Width, DeviceRec.Height);
                    var favRect = new Rectangle(x + 5, y + 5, 16, 16);

					devicePosition.Add(device, new DevicePosition { Column = col, Row = currentRow, Rectangle = rect, FavRectangle = favRect });

					float offsetY = (float)DeviceFont.GetHeight() + 5;
					// Status icons and labels sit below the image box: at zoom 1 in row 0 they
					// start at y = 50 + 10 + 120 = 180.
					long imgY = ipNetUpperLeftY + DevicePadding + DeviceRec.Height;
					Image img = Get(device.DeviceState);
					graphics.DrawImage(img, x, imgY, img.Width, img.Height);

					// The green state and any unlisted state both show the grey circle.
					img = Get(Circles.grey);
					switch (device.DiagnoseState)
					{
						case ScanInformationVar.DiagState.green:
							img = Get(Circles.grey);
							break;
						case ScanInformationVar.DiagState.yellow:
							img = Get(Circles.yellow);
							break;
						case ScanInformationVar.DiagState.red:
							img = Get(Circles.red);
							break;
                        case ScanInformationVar.DiagState.blue:
                            img = Get(Circles.blue);
                            break;
                        case ScanInformationVar.DiagState.turquoise:
                            img = Get(Circles.turquoise);
                            break;
                        case ScanInformationVar.DiagState.brightgreen:
                            img = Get(Circles.brightgreen);
                            break;
						default:
							break;
					}

					graphics.DrawImage(img, x, imgY + offsetY,
										DeviceFont.Height, DeviceFont.Height);

                    Brush drawBrush;
                    if (device.IsScanned)
                        drawBrush = Brushes.Black;
                    else
                        drawBrush = new SolidBrush(Color.FromArgb(255, 160, 160, 160));

					graphics.DrawString(device.IPAddress.ToString(), DeviceFont, drawBrush, x + img.Width, imgY);
					graphics.DrawString(device.DeviceName, DeviceFont, drawBrush, new RectangleF(x + img.Width, imgY + offsetY, (float)(Grid.Width + DeviceRec.Width)/2 - img.Width/2f, DeviceFont.GetHeight()*3));
					// Only the brush created for unscanned devices is disposed; Brushes.Black is a
					// shared system brush.
					if (drawBrush != Brushes.Black) drawBrush.Dispose();

					// The line to the box centre is drawn before the image so the image covers its
					// lower half; the line to the box top is drawn after the image.
					graphics.DrawLine(Pens.Black, x + DeviceRec.Width / 2, ipNetUpperLeftY, x + DeviceRec.Width / 2, y + DeviceRec.Height / 2);

					DrawDeviceImage(device);
					// Redraws any selection outline, because the buffer was cleared at the start
					// of the paint.
					SelectDevice(device, SelectedDevices.Contains(device), false);

					graphics.DrawLine(Pens.Black, x + DeviceRec.Width / 2, ipNetUpperLeftY, x + DeviceRec.Width / 2, y);
					col++;
                    cnt++;

                    if (netWidth > maxWidth)
						maxWidth = netWidth;
				}
				// Each network starts on a new grid row, even when its last row is only partly
				// filled.
				currentRow++;
			}
			// Sizes the control to its content: one network of 12 devices at 10 per row gives 1500
			// + 100 by 400 + 60. Setting Size raises OnResize when the value changes.
			int width = maxWidth + GridPadding.Width*2;
			int height = maxHeight + GridPadding.Height*2;
			Size = new Size(width, height);
		}
		#endregion

		#region eventhandler

		protected override void OnParentChanged(System.EventArgs e)
		{
			base.OnParentChanged(e);
			// Moves the forwarder registration from the previous parent to the new one, so only
			// the current parent stays registered.
			if (lastParent != null && forwarder != null) forwarder.RemoveFocusControl(lastParent);
			lastParent = Parent;
			if (Parent != null && forwarder != null) forwarder.AddFocusControl(Parent);
		}

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Detaches from the array and from every device, so none of them keeps a disposed
                // control referenced through its events.
                if (deviceArray != null)
                    deviceArray.ValueChanged -= DevicesValueChanged;
                RemoveDevices();
                if (backColor != null)
                    backColor.Dispose();
                if (blackPen != null)
                    blackPen.Dispose();
                if (greenBrush != null)
                    greenBrush.Dispose();
                forwarder.Dispose();
                forwarder = null;
                ManagedBackBuffer.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Left empty because OnPaint clears the whole back buffer with BackColor; the default
        /// erase would paint the area a second time.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
        }

		protected override void OnPaint(PaintEventArgs e)
		{
            if (DesignMode)
			{
                e.Graphics.Clear(BackColor);
                base.OnPaint(e);
			}
			else
			{
                if (backColor == null)
                    backColor = new Pen(BackColor);
                if (blackPen == null)
                    blackPen = new Pen(Color.Black);
                if (greenBrush == null)
                    greenBrush = new SolidBrush(Color.Green);
                // Drawing order matters: network lines first, then devices, whose layout also
                // refills devicePosition, then a single copy to the screen.
                graphics = ManagedBackBuffer.Graphics;
                graphics.Clear(BackColor);
				DrawIPNetworks();
				DrawDevices();
                ManagedBackBuffer.Render(e.Graphics);
            }
		}

        /// <summary>
        /// Replaces the back buffer with one matching the new client size, then repaints at once.
        /// </summary>
        protected override void OnResize(System.EventArgs eventargs)
        {
            if (ManagedBackBuffer != null)
                ManagedBackBuffer.Dispose();
            if (GraphicManager != null)
            {
                GraphicManager.MaximumBuffer = new Size(Width + 1, Height + 1);
                using (Graphics g = this.CreateGraphics())
                    ManagedBackBuffer = GraphicManager.Allocate(g, this.ClientRectangle);
                Refresh();
            }
            base.OnResize(eventargs);
        }

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			bool performRedraw = false;

			// Ctrl+wheel zooms; any other wheel input goes to the default scrolling.
			if (Keyboard.IsKeyDown(Keys.ControlKey))
			{
				if (e.Delta < 0)
				{
					// Zooming out stops once zoom no longer exceeds MinZoomingFactor; zooming in
					// has no upper bound.
					if (zoom > MinZoomingFactor)
					{
                        zoom -= zoomingStep;
						performRedraw = true;
					}
				}
				else
				{
                    zoom += zoomingStep;
					performRedraw = true;
				}

				if (performRedraw)
				{
                    // Rescales the cell, image box and device padding from their originals, so
                    // rounding does not build up: at zoom 1.2 a cell is 180 x 240 and an image box
                    // 96 x 144.
                    DevicePadding = (uint)(OriginalDevicePadding * zoom);
                    DeviceRec = new Rectangle((int)(OriginalDeviceRec.X * zoom), (int)(OriginalDeviceRec.Y * zoom), (int)(OriginalDeviceRec.Width * zoom), (int)(OriginalDeviceRec.Height * zoom));
                    Grid = new Rectangle((int)(OriginGrid.X * zoom), (int)(OriginGrid.Y * zoom), (int)(OriginGrid.Width * zoom), (int)(OriginGrid.Height * zoom));
                    Invalidate();
				}
			}
			else
			{
				base.OnMouseWheel(e);
			}
		}
		protected override void OnMouseUp(System.Windows.Forms.MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (OnDeviceMouseUp != null)
				OnDeviceMouseUp(this, new ScanDeviceDrawerEventArgs(e, SelectedDevices));
		}

		/// <summary>
		/// Works out the new selection from the button, modifier keys and the cell under the mouse,
		/// then raises OnDeviceMouseDown and takes focus.
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			ScanInformationVar device = GetDeviceHit(e.X, e.Y);
            ScanInformationVar fav_device = GetFavoriteDeviceOnScreen(e.X, e.Y);
            if (device != null)
			{
				bool deSelectAll = false;
                if (e.Button == MouseButtons.Left)
                {
                    // A left click on a favourite icon only toggles that device's flag and returns
                    // before the event is raised and focus is taken; the click must also fall in a
                    // device's cell.
                    if(fav_device != null)
                    {
                        fav_device.IsFavorite = !fav_device.IsFavorite;
                        return;
                    }
                    if (Keyboard.IsKeyDown(Keys.LShiftKey))
                    {
                        SuspendLayout();
                        // Shift selects a range from the last single or Ctrl selection. With no
                        // anchor, or one no longer drawn, the clicked device becomes the anchor.
                        ScanInformationVar start = lastSelectedDevice != null && devicePosition.ContainsKey(lastSelectedDevice) ? lastSelectedDevice : device;
                        DeSelectAllDevices(false);
                        lastSelectedDevice = start;
                        // The range runs in reading order from the anchor's cell to the clicked
                        // cell, whichever comes first.
                        IEnumerable<ScanInformationVar> devices = GetDevices(devicePosition[start].Row, devicePosition[start].Column, devicePosition[device].Row, devicePosition[device].Column);
                        SelectDevices(devices, true);
                        ResumeLayout();
                    }
                    else if (Keyboard.IsKeyDown(Keys.ControlKey))
                    {
                        // Ctrl toggles one device; only selecting it moves the anchor.
                        bool select = !SelectedDevices.Contains(device);
                        SelectDevice(device, select, true);
                        if (select)
                            lastSelectedDevice = device;
                    }
                    else
                    {
                        deSelectAll = true;
                    }
				}
                else if (e.Button == MouseButtons.Right)
				{
					// A right click on a device that is already selected keeps the current
					// selection; otherwise only that device is selected.
					deSelectAll = !SelectedDevices.Contains(device);
				}
				if (deSelectAll)
				{
                    SuspendLayout();
					DeSelectAllDevices(false);
					SelectDevice(device, true, true);
					lastSelectedDevice = device;
                    ResumeLayout();
                }
			}
			else
			{
				// A click on an empty area clears the selection unless Shift or Ctrl is held.
				if (!Keyboard.IsKeyDown(Keys.LShiftKey) && !Keyboard.IsKeyDown(Keys.ControlKey))
				{
                    DeSelectAllDevices(true);
				}

			}
			if (OnDeviceMouseDown != null)
				OnDeviceMouseDown(this, new ScanDeviceDrawerEventArgs(e, SelectedDevices));
            Focus();
        }

		protected override void OnMouseClick(System.Windows.Forms.MouseEventArgs e)
		{
			base.OnMouseClick(e);
			if (OnDeviceMouseClick != null)
				OnDeviceMouseClick(this, new ScanDeviceDrawerEventArgs(e, SelectedDevices));
		}

		/// <summary>
		/// Runs after OnMouseDown has selected the device under the mouse, and sends a command for
		/// all selected devices.
		/// </summary>
		protected override void OnMouseDoubleClick(System.Windows.Forms.MouseEventArgs e)
		{
			base.OnMouseDoubleClick(e);
			ScanInformationVar device = GetDeviceHit(e.X, e.Y);
			if (device != null)
			{
                // The command name sent is the enum member's name as a string.
                if (ViewDeviceProperties && device.DeviceTypeAttached.EnableIPAddressSetting && device.DeviceTypeAttached.IsIPAddressSettingPossible(device))
                    ServiceProvider.SendCommand(Enum.GetName(typeof(ServiceProviderCommand), ServiceProviderCommand.SettingAddress), new Zallevia.EditorSDK.CommandEventArgs(new CommandParameterScanInfoVariableList(SelectedDevices, false)));
                else
                    ServiceProvider.SendCommand(Enum.GetName(typeof(ServiceProviderCommand), ServiceProviderCommand.ViewProperties), new Zallevia.EditorSDK.CommandEventArgs(new CommandParameterScanInfoVariableList(SelectedDevices, false)));
            }
		}

        protected override void OnDragOver(DragEventArgs e)
        {
            base.OnDragOver(e);
            ScanInformationVar deviceAtMousePos = GetDeviceHitOnScreen(e.X, e.Y);
            // Only the first dropped file is checked; the drop is offered as a link only when that
            // file suits the device under the cursor.
            Array a = (Array)e.Data.GetData(DataFormats.FileDrop);
            if (a != null && deviceAtMousePos != null && CheckFileExtension(deviceAtMousePos, a.GetValue(0).ToString())) e.Effect = DragDropEffects.Link;
            else e.Effect = DragDropEffects.None;
        }

		protected override void OnDragDrop(DragEventArgs e)
		{
			base.OnDragDrop(e);
			ScanInformationVar scanInformation = GetDeviceHitOnScreen(e.X, e.Y);
			Array a = (Array)e.Data.GetData(DataFormats.FileDrop);
			if (a != null && scanInformation != null &&	CheckFileExtension(scanInformation, a.GetValue(0).ToString()))
			{
				string file = a.GetValue(0).ToString();
				// The file path is copied into a local before queuing, and handlers of
				// OnDeviceFwDragDrop run on a thread-pool thread, not the UI thread.
				if (OnDeviceFwDragDrop != null) ThreadPool.QueueUserWorkItem(delegate { OnDeviceFwDragDrop(this, new FwDragDropEventArgs(file, scanInformation)); });
			}
		}
		#endregion
	}
}
