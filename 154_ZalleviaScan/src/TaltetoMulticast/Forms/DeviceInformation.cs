/*
 * A read-only, one-row strip that shows the name, MAC, device type and firmware of a connected
 * device. The constructor builds the controls first and then attaches help info to two of the text
 * boxes. Callers push data through SetScanInformation, which sends every write through SetText.
 * From a worker thread, each write is queued to the GUI thread with BeginInvoke, so the fields may
 * change after the call has returned. Passing null blanks all four fields.
 */
using System.Windows.Forms;
using Zallevia.EditorSDK.Forms;

namespace Zallevia.Scan.TaltetoMulticast.Forms {
    /// <summary>
    /// Diese Benutzersteuerelement zeigt die Geräteinformationen des
    /// verbundenen Geräts an.
    /// </summary>
    public class DeviceInformation : Zallevia.EditorSDK.Forms.UserControl {
        /// <summary>
        /// Zeigt den Namen des verbundenen Geräts an.
        /// </summary>
        private Zallevia.EditorSDK.Forms.TextBox device;

        /// <summary>
        /// Das Label für den Gerätenamen.
        /// </summary>
        private Zallevia.EditorSDK.Forms.Label deviceLabel;

        /// <summary>
        /// Zeigt den Geräte-Typ an.
        /// </summary>
        private Zallevia.EditorSDK.Forms.TextBox hwType;

        /// <summary>
        /// Das Label für den Geräte-Typ.
        /// </summary>
        private Zallevia.EditorSDK.Forms.Label hwTypeLabel;

        /// <summary>
        /// Das Label für die MAC.
        /// </summary>
        private Zallevia.EditorSDK.Forms.Label macLabel;

        /// <summary>
        /// Das Textfeld für die MAC.
        /// </summary>
        private Zallevia.EditorSDK.Forms.TextBox mac;

        /// <summary>
        /// Das Label für die Firmware.
        /// </summary>
        private Zallevia.EditorSDK.Forms.Label label1;

        /// <summary>
        /// Das Textfeld für die Firmware.
        /// </summary>
        private Zallevia.EditorSDK.Forms.TextBox firmware;
        /// <summary>
        /// Needed for designer support
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Initialisiert alle WinForm-Steuerelemente.
        /// </summary>
        public DeviceInformation() {
            InitializeComponent();
            // This call must come after InitializeComponent, because it uses device and hwType,
            // which stay null until the designer code creates them.
            InitializeHelpInfo();
        }

        /// <summary>
        /// Diese Methode setzt einen angegebenen Text in ein angegebenes Textfeld, 
        /// falls man vorher <c>Invoke</c> aufgerufen hat. Sonst kommt es zu großen
        /// Problemen, denn Windows-Controls müssen immer im GUI-Thread modifiziert werden.
        /// </summary>
        /// <param name="textBox">Das Textfeld in das der Text eingetragen werden soll.</param>
        /// <param name="text">Der Text, der eingetragen werden soll.</param>
        private static void SetText(Zallevia.EditorSDK.Forms.TextBox textBox, string text)
        {
            // Off the GUI thread the text is marshalled through BeginInvoke, so the update is queued
            // to the GUI thread and happens after this call returns.
            if (textBox.InvokeRequired) textBox.BeginInvoke((MethodInvoker)delegate { textBox.Text = text; });
            else textBox.Text = text;
        }
        /// <summary>
        /// Setzt die angezeigten Geräteinformationen des Userkontrol.
        /// </summary>
        /// <param name="taltetoInformationVar">Die Geräteinformationen des Geräts.</param>
        public void SetScanInformation(TaltetoInformationVar taltetoInformationVar)
        {
            // A null argument clears the display instead of throwing, so callers can pass null to
            // reset the strip.
            if (taltetoInformationVar != null)
            {
                // DisplayName() and the property reads run here on the calling thread. Only the
                // assignment to each text box's Text is marshalled.
                SetText(device, taltetoInformationVar.DisplayName());
                SetText(mac, taltetoInformationVar.MAC);
                SetText(hwType, taltetoInformationVar.DeviceType);
                SetText(firmware, taltetoInformationVar.FirmwareVersion);
            }
            else
            {
                // clear all fields
                SetText(device, "");
                SetText(mac, "");
                SetText(hwType, "");
                SetText(firmware, "");
            }
        }

        /// <summary>
        /// Diese Methode wird aufgerufen, um die Hilfeinformationen für die 
        /// Textfelder zu hinterlegen. 
        /// </summary>
        private void InitializeHelpInfo()
        {
            device.HelpInfo.HelpFile = "Dialog_FirmwareDownloader";
            device.HelpInfo.Bookmark = "device";
            // hwType reuses the help file set on device, so changing the name in the line above
            // changes it for both. mac and firmware get no help info here.
            hwType.HelpInfo.HelpFile = device.HelpInfo.HelpFile;
            hwType.HelpInfo.Bookmark = "hwType";
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // components is disposed only when disposing is true. On the finalizer path (disposing
            // false), managed objects are left alone and only the base cleanup runs.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer layout that places eight controls on an 800x30 row. device is anchored left and
        /// right, so it stretches with the width. deviceLabel keeps the default top-left anchor,
        /// and the other six are anchored top-right, so they stay at the right edge.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.device = new Zallevia.EditorSDK.Forms.TextBox();
            this.deviceLabel = new Zallevia.EditorSDK.Forms.Label();
            this.hwType = new Zallevia.EditorSDK.Forms.TextBox();
            this.hwTypeLabel = new Zallevia.EditorSDK.Forms.Label();
            this.macLabel = new Zallevia.EditorSDK.Forms.Label();
            this.mac = new Zallevia.EditorSDK.Forms.TextBox();
            this.label1 = new Zallevia.EditorSDK.Forms.Label();
            this.firmware = new Zallevia.EditorSDK.Forms.TextBox();
            this.SuspendLayout();
            // 
            // device
            // 
            this.device.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.device.BackColor = System.Drawing.SystemColors.Control;
            this.device.Location = new System.Drawing.Point(73, 6);
            this.device.Name = "device";
            this.device.ReadOnly = true;
            this.device.Size = new System.Drawing.Size(150, 20);
            this.device.TabIndex = 44;
            this.device.TabStop = false;
            this.device.ToolTipText = "The name of the device the firmware downloader is connected to.";
            this.device.Translate = true;
            this.device.ValueVarLink = null;
            // 
            // deviceLabel
            // 
            this.deviceLabel.Location = new System.Drawing.Point(0, 6);
            this.deviceLabel.Name = "deviceLabel";
            this.deviceLabel.Size = new System.Drawing.Size(81, 20);
            this.deviceLabel.TabIndex = 43;
            this.deviceLabel.Text = "Geräte-Name:";
            this.deviceLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.deviceLabel.TextVarLink = null;
            this.deviceLabel.TranslationKey = "Device-Name:";
            // 
            // hwType
            // 
            this.hwType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.hwType.BackColor = System.Drawing.SystemColors.Control;
            this.hwType.Location = new System.Drawing.Point(464, 7);
            this.hwType.Name = "hwType";
            this.hwType.ReadOnly = true;
            this.hwType.Size = new System.Drawing.Size(120, 20);
            this.hwType.TabIndex = 40;
            this.hwType.TabStop = false;
            this.hwType.ToolTipText = "The type of the device the firmware downloader is connected to.";
            this.hwType.Translate = true;
            this.hwType.ValueVarLink = null;
            // 
            // hwTypeLabel
            // 
            this.hwTypeLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.hwTypeLabel.Location = new System.Drawing.Point(385, 6);
            this.hwTypeLabel.Name = "hwTypeLabel";
            this.hwTypeLabel.Size = new System.Drawing.Size(73, 20);
            this.hwTypeLabel.TabIndex = 39;
            this.hwTypeLabel.Text = "Geräte-Typ:";
            this.hwTypeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.hwTypeLabel.TextVarLink = null;
            this.hwTypeLabel.TranslationKey = "Device-Type:";
            // 
            // macLabel
            // 
            this.macLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.macLabel.Location = new System.Drawing.Point(228, 6);
            this.macLabel.Name = "macLabel";
            this.macLabel.Size = new System.Drawing.Size(43, 20);
            this.macLabel.TabIndex = 45;
            this.macLabel.Text = "MAC:";
            this.macLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.macLabel.TextVarLink = null;
            this.macLabel.Translate = false;
            // 
            // mac
            // 
            this.mac.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mac.BackColor = System.Drawing.SystemColors.Control;
            this.mac.Location = new System.Drawing.Point(277, 6);
            this.mac.Name = "mac";
            this.mac.ReadOnly = true;
            this.mac.Size = new System.Drawing.Size(102, 20);
            this.mac.TabIndex = 46;
            this.mac.TabStop = false;
            this.mac.ToolTipText = "The type of the device the firmware downloader is connected to.";
            this.mac.Translate = true;
            this.mac.ValueVarLink = null;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.Location = new System.Drawing.Point(590, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 20);
            this.label1.TabIndex = 47;
            this.label1.Text = "Firmware:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label1.TextVarLink = null;
            this.label1.TranslationKey = "Firmware:";
            // 
            // firmware
            // 
            this.firmware.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.firmware.BackColor = System.Drawing.SystemColors.Control;
            this.firmware.Location = new System.Drawing.Point(655, 6);
            this.firmware.Name = "firmware";
            this.firmware.ReadOnly = true;
            this.firmware.Size = new System.Drawing.Size(142, 20);
            this.firmware.TabIndex = 48;
            this.firmware.TabStop = false;
            this.firmware.ToolTipText = "The firmware of the device the firmware downloader is connected to.";
            this.firmware.Translate = true;
            this.firmware.ValueVarLink = null;
            // 
            // DeviceInformation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.firmware);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.mac);
            this.Controls.Add(this.macLabel);
            this.Controls.Add(this.device);
            this.Controls.Add(this.deviceLabel);
            this.Controls.Add(this.hwType);
            this.Controls.Add(this.hwTypeLabel);
            this.Name = "DeviceInformation";
            this.Size = new System.Drawing.Size(800, 30);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
