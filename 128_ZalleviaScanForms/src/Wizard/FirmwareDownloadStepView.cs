/*
 * Shows the summary step before a firmware download. It displays the first selected device type's
 * image, its name and interface, and the devices selected earlier, all read from the parent wizard
 * model. When the mouse moves over the device picture, the image's hotspot rectangle is scaled
 * into picture box coordinates. While the pointer is inside that rectangle, an accessory image
 * floats beside the cursor. Activating loads both images into fields that the mouse handler reads,
 * so the handler returns early until the step has been activated.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace Zallevia.Scan.Forms.Wizard
{
    public class FirmwareDownloadStepView : WizardStepView
    {
        protected FirmwareDownloadStepView()
        {
        }

        public FirmwareDownloadStepView(Zallevia.Scan.Interfaces.IWizardStep model)
            : base(model)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Adds entries for this view's title and its selected devices label to the base items.
        /// </summary>
        protected override IEnumerable<Zallevia.EditorSDK.Translation.TranslationItem> GetTranslationItems()
        {
            List<Zallevia.EditorSDK.Translation.TranslationItem> items =
                new List<Zallevia.EditorSDK.Translation.TranslationItem>(base.GetTranslationItems());
            items.Add(new Zallevia.EditorSDK.Translation.TranslationItem(new[] { "Firmware Download", "Firmware Download" }, "Firmware Download"));
            items.Add(new Zallevia.EditorSDK.Translation.TranslationItem(new[] { "Selected devices", "Ausgewählte Geräte" }, "Selected devices"));
            return items;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Makes the device label and the selected devices label bold, keeping each font's
            // family, size and unit.
            deviceLabel.Font = new Font(deviceLabel.Font.FontFamily, deviceLabel.Font.Size, FontStyle.Bold,
                deviceLabel.Font.Unit);
            selectedDevicesLabel.Font = new Font(selectedDevicesLabel.Font.FontFamily, selectedDevicesLabel.Font.Size,
                FontStyle.Bold, selectedDevicesLabel.Font.Unit);
        }

        public override void Activating()
        {
            base.Activating();
            IList<IDeviceType> deviceTypes = ParentModel.SelectedDeviceTypes;
            Debug.Assert(deviceTypes != null && deviceTypes.Count >= 1);
            Debug.Assert(ParentModel.SelectedInterfaceType != null);

            // Both images are chosen for the first selected device type and the selected interface
            // type; the mouse move handler later reads these fields.
            deviceImage = ParentModel.SelectedDeviceTypes[0].GetImage(ParentModel.SelectedInterfaceType);
            accessoryImage = deviceTypes[0].GetAccessoryImage(ParentModel.SelectedInterfaceType);

            devicePictureBox.Image = deviceImage.Image;
            deviceLabel.Text = deviceTypes[0].ToString();
            // Shows "interface (type)" when a concrete interface is chosen, otherwise only the
            // type name.
            if (ParentModel.SelectedInterface != null)
                interfaceLabel.Text = $"{ParentModel.SelectedInterface} ({ParentModel.SelectedInterfaceType})";
            else
                interfaceLabel.Text = ParentModel.SelectedInterfaceType.ToString();
            IList<ScanInformationVar> selectedDevices = ParentModel.SelectedDevices;

            // The label and text box are hidden when the selection is null or empty; otherwise
            // each device becomes one line of its name followed by its IP address in parentheses.
            bool showSelectedDevices = selectedDevices != null && selectedDevices.Count > 0;
            selectedDevicesLabel.Visible = showSelectedDevices;
            selectedDevicesTextBox.Visible = showSelectedDevices;

            if (showSelectedDevices)
            {
                List<string> deviceLines = new List<string>();
                foreach (ScanInformationVar device in selectedDevices)
                {
                    deviceLines.Add($"{device.DeviceName} ({device.IPAddress})");
                }

                selectedDevicesTextBox.Lines = deviceLines.ToArray();
            }
        }

        public override void Activated()
        {
            base.Activated();
        }

        /// <summary>
        /// Hides the base Model with a typed view of the same object, which ParentModel uses to
        /// reach the wizard.
        /// </summary>
        public new Zallevia.Scan.Interfaces.IWizardStep Model => (Zallevia.Scan.Interfaces.IWizardStep) base.Model;

        private Zallevia.Scan.Wizard.IDeviceWizard ParentModel => (Zallevia.Scan.Wizard.IDeviceWizard) Model.Parent;

        private void devicePictureBox_MouseMove(object sender, MouseEventArgs e)
        {
            // Restarting the timer on every move means its tick fires only after the pointer has
            // rested for the 500 millisecond interval.
            mouseHoverTimer.Stop();
            mouseHoverTimer.Start();
            var mousePoint = e.Location;
            if (deviceImage == null || deviceImage.Image == null)
                return;
            Rectangle hotspot = deviceImage.GetHotspot(ParentModel.SelectedInterfaceType);
            if (hotspot == Rectangle.Empty)
                return;

            // The picture box uses Zoom, so the image is scaled by one factor and centred, with
            // bars either at the sides or at top and bottom; this computes the bar offset and the
            // scale. For example, a 353x375 box showing an 800x600 image gives boxRatio 0.94,
            // below imgRatio 1.33, so the top offset is (375 - 264.75) / 2 = 55 and the factor is
            // 353 / 800 = 0.441.
            double boxRatio = (double) devicePictureBox.Width / (double) devicePictureBox.Height;
            double imgRatio = (double) deviceImage.Image.Width / (double) deviceImage.Image.Height;

            int devicePictureBoxStartX = 0;
            int devicePictureBoxStartY = 0;
            double hotspotFactor = 1;
            if (boxRatio > imgRatio)
            {
                devicePictureBoxStartX =
                    (int) ((devicePictureBox.Width - devicePictureBox.Height * imgRatio) / 2.0);
                hotspotFactor = devicePictureBox.Height /
                                (double) deviceImage.Image.Height;
            }
            else if (boxRatio < imgRatio)
            {
                devicePictureBoxStartY =
                    (int) ((devicePictureBox.Height - devicePictureBox.Width / imgRatio) / 2.0);
                hotspotFactor = devicePictureBox.Width / (double) deviceImage.Image.Width;
            }

            // Maps the hotspot edges into picture box pixels. With factor 0.441 and top offset 55
            // from the example above, a hotspot top of 100 lands at row 44 + 55 = 99.
            int hotspotLeft = (int) (hotspot.Left * hotspotFactor) + devicePictureBoxStartX;
            int hotspotRight = (int) (hotspot.Right * hotspotFactor) + devicePictureBoxStartX;
            int hotspotTop = (int) (hotspot.Top * hotspotFactor) + devicePictureBoxStartY;
            int hotspotBottom = (int) (hotspot.Bottom * hotspotFactor) + devicePictureBoxStartY;

            const int ACCESSORY_PICTUREBOX_OFFSET = 20;
            // The test includes the edges; moving outside the rectangle hides the accessory box
            // and releases its image.
            if (mousePoint.X >= hotspotLeft && mousePoint.X <= hotspotRight && mousePoint.Y >= hotspotTop &&
                mousePoint.Y <= hotspotBottom)
            {
                if (accessoryImage != null && accessoryImage.Image != null)
                {
                    accessoryPictureBox.Location = new Point(mousePoint.X + ACCESSORY_PICTUREBOX_OFFSET,
                        mousePoint.Y + ACCESSORY_PICTUREBOX_OFFSET);
                    // only set image once, because setting it always would cause a flicker
                    if (!accessoryPictureBox.Visible)
                    {
                        accessoryPictureBox.Image = accessoryImage.Image;
                        // Fits the accessory image into the space to the right of and below the
                        // hotspot, minus the 20-pixel offset, keeping its aspect ratio. For
                        // example, a 536x375 client area with hotspot right 200 and bottom 150
                        // leaves 316x205. A 400x200 image has ratio 2, above 1.54, so the height
                        // shrinks to 316 / 2 = 158.
                        int maxAccessoryPictureBoxWidth =
                            ClientSize.Width - hotspotRight - ACCESSORY_PICTUREBOX_OFFSET;
                        int maxAccessoryPictureBoxHeight =
                            ClientSize.Height - hotspotBottom - ACCESSORY_PICTUREBOX_OFFSET;
                        boxRatio = (double) maxAccessoryPictureBoxWidth /
                                   maxAccessoryPictureBoxHeight;
                        imgRatio = (double) accessoryImage.Image.Width /
                                   accessoryImage.Image.Height;
                        if (boxRatio > imgRatio)
                        {
                            maxAccessoryPictureBoxWidth =
                                (int) (maxAccessoryPictureBoxHeight * imgRatio);
                        }
                        else if (boxRatio < imgRatio)
                        {
                            maxAccessoryPictureBoxHeight =
                                (int) (maxAccessoryPictureBoxWidth / imgRatio);
                        }

                        accessoryPictureBox.Size = new Size(maxAccessoryPictureBoxWidth,
                            maxAccessoryPictureBoxHeight);
                        // The size is computed only when the box first becomes visible, so it
                        // stays fixed while the pointer keeps moving inside the hotspot.
                        accessoryPictureBox.Visible = true;
                    }
                }
            }
            else
            {
                accessoryPictureBox.Visible = false;
                accessoryPictureBox.Image = null;
            }
        }

        /// <summary>
        /// Last pointer position sampled by the hover timer; Point.Empty marks that no sample has
        /// been taken since the pointer entered the picture box.
        /// </summary>
        private Point lastPoint = Point.Empty;
        private DeviceImage deviceImage;
        private DeviceImage accessoryImage;

        private void mouseHoverTimer_Tick(object sender, EventArgs e)
        {
            mouseHoverTimer.Stop();
            var currentPoint = devicePictureBox.PointToClient(Cursor.Position);
            // A new position is recorded only when it differs from the last one by more than 5
            // pixels on either axis. For example, a move from (10, 10) to (14, 13) is ignored.
            if (lastPoint != Point.Empty)
            {
                if (Math.Abs(currentPoint.X - lastPoint.X) <= 5 &&
                    Math.Abs(currentPoint.Y - lastPoint.Y) <= 5)
                    return;
            }

            Debug.WriteLine($"XPos1= {currentPoint.X}, YPos1= {currentPoint.Y}\n");
            lastPoint = currentPoint;
        }

        private void devicePictureBox_MouseEnter(object sender, EventArgs e)
        {
            mouseHoverTimer.Start();
            // Resetting the sample makes the first tick after entering always record the pointer.
            lastPoint = Point.Empty;
        }

        private void devicePictureBox_MouseLeave(object sender, EventArgs e)
        {
            mouseHoverTimer.Stop();
        }

        #region Win-Generated Code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.splitContainer1 = new SplitContainer();
            this.accessoryPictureBox = new System.Windows.Forms.PictureBox();
            this.devicePictureBox = new System.Windows.Forms.PictureBox();
            this.infoPanel = new System.Windows.Forms.Panel();
            this.selectedDevicesTextBox = new System.Windows.Forms.RichTextBox();
            this.selectedDevicesLabel = new Zallevia.EditorSDK.Forms.Label();
            this.interfaceLabel = new System.Windows.Forms.Label();
            this.deviceLabel = new System.Windows.Forms.Label();
            this.mouseHoverTimer = new System.Windows.Forms.Timer(this.components);
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.accessoryPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.devicePictureBox)).BeginInit();
            this.infoPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.DrawSplitHandle = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.devicePictureBox);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.infoPanel);
            this.splitContainer1.Size = new System.Drawing.Size(536, 375);
            this.splitContainer1.SplitterDistance = 353;
            this.splitContainer1.TabIndex = 1;
            // 
            // accessoryPictureBox
            // 
            this.accessoryPictureBox.Location = new System.Drawing.Point(38, 38);
            this.accessoryPictureBox.Name = "accessoryPictureBox";
            this.accessoryPictureBox.Size = new System.Drawing.Size(269, 205);
            this.accessoryPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.accessoryPictureBox.TabIndex = 2;
            this.accessoryPictureBox.TabStop = false;
            this.accessoryPictureBox.Visible = false;
            // 
            // devicePictureBox
            // 
            this.devicePictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.devicePictureBox.Location = new System.Drawing.Point(0, 0);
            this.devicePictureBox.Name = "devicePictureBox";
            this.devicePictureBox.Size = new System.Drawing.Size(353, 375);
            this.devicePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.devicePictureBox.TabIndex = 0;
            this.devicePictureBox.TabStop = false;
            this.devicePictureBox.MouseEnter += new System.EventHandler(this.devicePictureBox_MouseEnter);
            this.devicePictureBox.MouseLeave += new System.EventHandler(this.devicePictureBox_MouseLeave);
            this.devicePictureBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.devicePictureBox_MouseMove);
            // 
            // infoPanel
            // 
            this.infoPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.infoPanel.Controls.Add(this.selectedDevicesTextBox);
            this.infoPanel.Controls.Add(this.selectedDevicesLabel);
            this.infoPanel.Controls.Add(this.interfaceLabel);
            this.infoPanel.Controls.Add(this.deviceLabel);
            this.infoPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.infoPanel.Location = new System.Drawing.Point(0, 0);
            this.infoPanel.Name = "infoPanel";
            this.infoPanel.Size = new System.Drawing.Size(179, 375);
            this.infoPanel.TabIndex = 4;
            // 
            // selectedDevicesTextBox
            // 
            this.selectedDevicesTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.selectedDevicesTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.selectedDevicesTextBox.Location = new System.Drawing.Point(0, 68);
            this.selectedDevicesTextBox.Name = "selectedDevicesTextBox";
            this.selectedDevicesTextBox.Size = new System.Drawing.Size(177, 305);
            this.selectedDevicesTextBox.TabIndex = 3;
            this.selectedDevicesTextBox.Text = "";
            // 
            // selectedDevicesLabel
            // 
            this.selectedDevicesLabel.DisplayFormat.ReadOnly = false;
            this.selectedDevicesLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.selectedDevicesLabel.Location = new System.Drawing.Point(0, 40);
            this.selectedDevicesLabel.Name = "selectedDevicesLabel";
            this.selectedDevicesLabel.Size = new System.Drawing.Size(177, 28);
            this.selectedDevicesLabel.TabIndex = 2;
            this.selectedDevicesLabel.Text = "Selected devices";
            this.selectedDevicesLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.selectedDevicesLabel.TextVarLink = null;
            // 
            // interfaceLabel
            // 
            this.interfaceLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.interfaceLabel.Location = new System.Drawing.Point(0, 20);
            this.interfaceLabel.Name = "interfaceLabel";
            this.interfaceLabel.Size = new System.Drawing.Size(177, 20);
            this.interfaceLabel.TabIndex = 1;
            this.interfaceLabel.Text = "Interface";
            this.interfaceLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // deviceLabel
            // 
            this.deviceLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.deviceLabel.Location = new System.Drawing.Point(0, 0);
            this.deviceLabel.Name = "deviceLabel";
            this.deviceLabel.Size = new System.Drawing.Size(177, 20);
            this.deviceLabel.TabIndex = 0;
            this.deviceLabel.Text = "Device";
            this.deviceLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mouseHoverTimer
            // 
            this.mouseHoverTimer.Interval = 500;
            this.mouseHoverTimer.Tick += new System.EventHandler(this.mouseHoverTimer_Tick);
            // 
            // FirmwareDownloadStepView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.accessoryPictureBox);
            this.Controls.Add(this.splitContainer1);
            this.Name = "FirmwareDownloadStepView";
            this.Size = new System.Drawing.Size(536, 375);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.accessoryPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.devicePictureBox)).EndInit();
            this.infoPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private Panel infoPanel;
        private Timer mouseHoverTimer;
        /// <summary>
        /// Added to the view before the split container, so it sits at the front of the z-order and
        /// draws above the device picture.
        /// </summary>
        private PictureBox accessoryPictureBox;
        private SplitContainer splitContainer1;
        private PictureBox devicePictureBox;
        private Label interfaceLabel;
        private Label deviceLabel;
        private RichTextBox selectedDevicesTextBox;
        private EditorSDK.Forms.Label selectedDevicesLabel;

        #endregion
    }
}
