/*
 * Shows read-only details of the device that a FirmwareCommunicator is connected to, laid out as
 * one row of text boxes, and exposes the control through IFirmwareDeviceInformation. The
 * constructor keeps the communicator and builds the controls. Update then fills the boxes: the
 * device name comes from the communicator, while the type, revision, application type and firmware
 * version come from two configuration data blocks read from the device. When the device is
 * disconnected and clearing is requested, Update blanks the boxes instead. DisplayName reads and
 * writes the same device-name box that Update fills.
 */
using Zallevia.EditorSDK.Forms;
using Zallevia.Firmware.Base.Packets;
using Zallevia.FirmwareInterfaces;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Zallevia.Firmware.Base.Forms
{
    public class DeviceInformation : Zallevia.EditorSDK.Forms.UserControl, IFirmwareDeviceInformation
    {
        private readonly FirmwareCommunicator communicator;

        #region Designer

        private System.ComponentModel.IContainer components;
        private Zallevia.EditorSDK.Forms.TextBox hwVersion;
        private Zallevia.EditorSDK.Forms.Label hwVersionLabel;
        private Zallevia.EditorSDK.Forms.TextBox device;
        private Zallevia.EditorSDK.Forms.Label deviceLabel;
        private Zallevia.EditorSDK.Forms.TextBox applicationType;
        private Zallevia.EditorSDK.Forms.TextBox hwType;
        private Zallevia.EditorSDK.Forms.Label swVersionLabel;
        private Zallevia.EditorSDK.Forms.Label hwTypeLabel;
        private Zallevia.EditorSDK.Forms.Label firmwareLabel;
        private Zallevia.EditorSDK.Forms.TextBox firmware;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.hwVersion = new Zallevia.EditorSDK.Forms.TextBox();
            this.hwVersionLabel = new Zallevia.EditorSDK.Forms.Label();
            this.device = new Zallevia.EditorSDK.Forms.TextBox();
            this.deviceLabel = new Zallevia.EditorSDK.Forms.Label();
            this.applicationType = new Zallevia.EditorSDK.Forms.TextBox();
            this.hwType = new Zallevia.EditorSDK.Forms.TextBox();
            this.swVersionLabel = new Zallevia.EditorSDK.Forms.Label();
            this.hwTypeLabel = new Zallevia.EditorSDK.Forms.Label();
            this.firmwareLabel = new Zallevia.EditorSDK.Forms.Label();
            this.firmware = new Zallevia.EditorSDK.Forms.TextBox();
            this.SuspendLayout();
            // 
            // hwVersion
            // 
            this.hwVersion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.hwVersion.BackColor = System.Drawing.SystemColors.Control;
            this.hwVersion.Location = new System.Drawing.Point(552, 5);
            this.hwVersion.Name = "hwVersion";
            this.hwVersion.ReadOnly = true;
            this.hwVersion.Size = new System.Drawing.Size(25, 20);
            this.hwVersion.TabIndex = 46;
            this.hwVersion.TabStop = false;
            this.hwVersion.ToolTipText = "The unique hardware identification of the device the firmware downloader is connected to.";
            this.hwVersion.Translate = true;
            // 
            // hwVersionLabel
            // 
            this.hwVersionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.hwVersionLabel.Location = new System.Drawing.Point(476, 5);
            this.hwVersionLabel.Name = "hwVersionLabel";
            this.hwVersionLabel.Size = new System.Drawing.Size(70, 20);
            this.hwVersionLabel.TabIndex = 45;
            this.hwVersionLabel.Text = "CBUS-Rev.:";
            this.hwVersionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.hwVersionLabel.TranslationKey = "CBUS-Rev.:";
            // 
            // device
            // 
            this.device.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.device.BackColor = System.Drawing.SystemColors.Control;
            this.device.Location = new System.Drawing.Point(73, 6);
            this.device.Name = "device";
            this.device.ReadOnly = true;
            this.device.Size = new System.Drawing.Size(270, 20);
            this.device.TabIndex = 44;
            this.device.TabStop = false;
            this.device.ToolTipText = "The name of the device the firmware downloader is connected to.";
            this.device.Translate = true;
            // 
            // deviceLabel
            // 
            this.deviceLabel.Location = new System.Drawing.Point(0, 6);
            this.deviceLabel.Name = "deviceLabel";
            this.deviceLabel.Size = new System.Drawing.Size(81, 20);
            this.deviceLabel.TabIndex = 43;
            this.deviceLabel.Text = "Geräte-Name:";
            this.deviceLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.deviceLabel.TranslationKey = "Device-Name:";
            // 
            // applicationType
            // 
            this.applicationType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.applicationType.BackColor = System.Drawing.SystemColors.Control;
            this.applicationType.Location = new System.Drawing.Point(649, 5);
            this.applicationType.Name = "applicationType";
            this.applicationType.ReadOnly = true;
            this.applicationType.Size = new System.Drawing.Size(25, 20);
            this.applicationType.TabIndex = 42;
            this.applicationType.TabStop = false;
            this.applicationType.ToolTipText = "The application type of the device the firmware downloader is connected to.";
            this.applicationType.Translate = true;
            // 
            // hwType
            // 
            this.hwType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.hwType.BackColor = System.Drawing.SystemColors.Control;
            this.hwType.Location = new System.Drawing.Point(420, 5);
            this.hwType.Name = "hwType";
            this.hwType.ReadOnly = true;
            this.hwType.Size = new System.Drawing.Size(50, 20);
            this.hwType.TabIndex = 40;
            this.hwType.TabStop = false;
            this.hwType.ToolTipText = "The type of the device the firmware downloader is connected to.";
            this.hwType.Translate = true;
            // 
            // swVersionLabel
            // 
            this.swVersionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.swVersionLabel.Location = new System.Drawing.Point(583, 5);
            this.swVersionLabel.Name = "swVersionLabel";
            this.swVersionLabel.Size = new System.Drawing.Size(60, 20);
            this.swVersionLabel.TabIndex = 41;
            this.swVersionLabel.Text = "App-Typ:";
            this.swVersionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.swVersionLabel.TranslationKey = "App-Type:";
            // 
            // hwTypeLabel
            // 
            this.hwTypeLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.hwTypeLabel.Location = new System.Drawing.Point(349, 6);
            this.hwTypeLabel.Name = "hwTypeLabel";
            this.hwTypeLabel.Size = new System.Drawing.Size(65, 20);
            this.hwTypeLabel.TabIndex = 39;
            this.hwTypeLabel.Text = "Geräte-Typ:";
            this.hwTypeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.hwTypeLabel.TranslationKey = "Device-Type:";
            // 
            // firmwareLabel
            // 
            this.firmwareLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.firmwareLabel.Location = new System.Drawing.Point(680, 5);
            this.firmwareLabel.Name = "firmwareLabel";
            this.firmwareLabel.Size = new System.Drawing.Size(60, 20);
            this.firmwareLabel.TabIndex = 47;
            this.firmwareLabel.Text = "Firmware:";
            this.firmwareLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.firmwareLabel.TranslationKey = "Firmware:";
            // 
            // firmware
            // 
            this.firmware.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.firmware.BackColor = System.Drawing.SystemColors.Control;
            this.firmware.Location = new System.Drawing.Point(746, 5);
            this.firmware.Name = "firmware";
            this.firmware.ReadOnly = true;
            this.firmware.Size = new System.Drawing.Size(101, 20);
            this.firmware.TabIndex = 48;
            this.firmware.TabStop = false;
            this.firmware.ToolTipText = "The firmware of the device the firmware downloader is connected to.";
            this.firmware.Translate = true;
            // 
            // DeviceInformation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.firmware);
            this.Controls.Add(this.firmwareLabel);
            this.Controls.Add(this.hwVersion);
            this.Controls.Add(this.hwVersionLabel);
            this.Controls.Add(this.device);
            this.Controls.Add(this.deviceLabel);
            this.Controls.Add(this.applicationType);
            this.Controls.Add(this.hwType);
            this.Controls.Add(this.swVersionLabel);
            this.Controls.Add(this.hwTypeLabel);
            this.Name = "DeviceInformation";
            this.Size = new System.Drawing.Size(850, 30);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        public DeviceInformation(IFirmwareCommunicator communicator)
        {
            // Taken with an as-cast, so the field holds null when the passed communicator is not a
            // FirmwareCommunicator.
            this.communicator = communicator as FirmwareCommunicator;

            InitializeComponent();
        }

        #region IFirmwareDeviceInformation implementation
        public System.Windows.Forms.UserControl UserControl { get { return this; } }

        /// <summary>
        /// Shares the device box with Update, so a value set here is replaced by the communicator's
        /// name on the next connected Update.
        /// </summary>
        public String DisplayName
        {
            get
            {
                return this.device.Text;
            }
            set
            {
                this.device.Text = value;
            }
        }
        #endregion

        /// <summary>
        /// The clear flag only matters while disconnected: true blanks all five boxes, false leaves
        /// the last values on screen.
        /// </summary>
        public void Update(Boolean clear)
        {
            if (communicator.Connected)
            {
                // Blocks are requested by the enum member's name as a string, so this one is
                // looked up as "ZALLEVIA_CONFIG_0".
                ZalleviaConfig0 zalleviaConfig0 = (communicator.GetDeviceDataBlock(Enum.GetName(typeof(FlashTableList.FlashBlocks), FlashTableList.FlashBlocks.ZALLEVIA_CONFIG_0)) as ZalleviaConfig0);
                ZalleviaConfig1 zalleviaConfig1 = (communicator.GetDeviceDataBlock(Enum.GetName(typeof(FlashTableList.FlashBlocks), FlashTableList.FlashBlocks.ZALLEVIA_CONFIG_1)) as ZalleviaConfig1);

                Helper.SetText(device, communicator.DisplayName);
                Helper.SetText(applicationType, zalleviaConfig1.ApplicationType.ToString());
                Helper.SetText(hwVersion, zalleviaConfig1.HardwareRevision.ToString());
                // The hardware type box is filled by a separate helper from the numeric id instead
                // of a ToString call like the other boxes.
                Helper.SetHardwareType(zalleviaConfig1.HardwareTypeId, hwType);
                Helper.SetText(firmware, zalleviaConfig0.FirmwareVersion);
            }
            else
            {
                if (clear)
                {
                    Helper.SetText(device, "");
                    Helper.SetText(applicationType, "");
                    Helper.SetText(hwVersion, "");
                    Helper.SetText(hwType, "");
                    Helper.SetText(firmware, "");
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
