/*
 * Shows the connected device's application type, CPU and IO hardware versions and firmware string
 * in four read-only text boxes laid out in one row. The constructor keeps the communicator and
 * builds the controls. The InternalUpdate override reads two data blocks from the communicator and
 * writes their fields into the boxes, or blanks them when the device is disconnected and clearing
 * is requested.
 */
using Zallevia.EditorSDK;
using Zallevia.Firmware.Base;
using Zallevia.Firmware.Base.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zallevia.Firmware.CECC.Packets;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using System;
using Zallevia.FirmwareInterfaces;

namespace Zallevia.Firmware.CECC.Forms
{
  public class DeviceInformation : DeviceInformationBase
  {
    readonly FirmwareCommunicator communicator;

    private System.ComponentModel.IContainer components;
    private Zallevia.EditorSDK.Forms.TextBox hwVersionCPU;
    private Zallevia.EditorSDK.Forms.Label hwVersionCPULabel;
    private Zallevia.EditorSDK.Forms.TextBox applicationType;
    private Zallevia.EditorSDK.Forms.Label swVersionLabel;
    private Zallevia.EditorSDK.Forms.Label firmwareLabel;
    private Zallevia.EditorSDK.Forms.TextBox firmware;
    private Zallevia.EditorSDK.Forms.TextBox hwVersionIO;
    private Zallevia.EditorSDK.Forms.Label hwVersionIOLabel;

    public DeviceInformation(IFirmwareCommunicator communicator)
    {
      // The as-cast gives null for any other IFirmwareCommunicator implementation, and
      // InternalUpdate uses the field without a check, so a FirmwareCommunicator is expected here.
      this.communicator = communicator as FirmwareCommunicator;
      InitializeComponent();
    }

    protected override void InternalUpdate(bool clear)
    {
      // When offline and clear is false, the boxes keep the values from the last connected update.
      if (communicator.Connected)
      {
        // Blocks are looked up by the enum member's name as a string, and the results are cast to
        // the concrete block types.
        FISConfig fisConfig = (FISConfig)communicator.GetDeviceDataBlock(FlashTableList.FlashBlocks.FISConfig.ToString());
        Version version = (Version)communicator.GetDeviceDataBlock(FlashTableList.FlashBlocks.Version.ToString());

        Helper.SetText(applicationType, Convert.ToString(fisConfig.ApplicationType));
        Helper.SetText(hwVersionCPU, Convert.ToString(version.CPU_PCB));
        Helper.SetText(hwVersionIO, Convert.ToString(version.IO_PCB));
        Helper.SetText(firmware, fisConfig.FirmwareVersion);
      }
      else if (clear)
      {
        // Device offline: clear all
        Helper.SetText(applicationType, "");
        Helper.SetText(hwVersionCPU, "");
        Helper.SetText(hwVersionIO, "");
        Helper.SetText(firmware, "");
      }
    }


    #region Component Designer generated code

    /// Clean up any resources being used.
    protected override void Dispose(bool disposing)
    {
      // Disposes the designer container only when disposing is true, that is, on an explicit
      // Dispose call rather than from a finalizer.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    // NOTE: The following procedure is required by the Designer.
    // It can be modified using the Designer.  Do not modify it
    // using the code editor.
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.hwVersionCPU = new Zallevia.EditorSDK.Forms.TextBox();
      this.hwVersionCPULabel = new Zallevia.EditorSDK.Forms.Label();
      this.applicationType = new Zallevia.EditorSDK.Forms.TextBox();
      this.swVersionLabel = new Zallevia.EditorSDK.Forms.Label();
      this.firmwareLabel = new Zallevia.EditorSDK.Forms.Label();
      this.firmware = new Zallevia.EditorSDK.Forms.TextBox();
      this.hwVersionIO = new Zallevia.EditorSDK.Forms.TextBox();
      this.hwVersionIOLabel = new Zallevia.EditorSDK.Forms.Label();
      this.SuspendLayout();
      // 
      // hwVersionCPU
      // 
      this.hwVersionCPU.BackColor = System.Drawing.SystemColors.Control;
      this.hwVersionCPU.DisplayFormat.ReadOnly = false;
      this.hwVersionCPU.EditFormat.ReadOnly = false;
      this.hwVersionCPU.Location = new System.Drawing.Point(65, 5);
      this.hwVersionCPU.Name = "hwVersionCPU";
      this.hwVersionCPU.ReadOnly = true;
      this.hwVersionCPU.Size = new System.Drawing.Size(35, 20);
      this.hwVersionCPU.TabIndex = 46;
      this.hwVersionCPU.TabStop = false;
      this.hwVersionCPU.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.hwVersionCPU.ToolTipText = "The unique hardware (CPU) identification of the device the firmware downloader is" +
          " connected to.";
      this.hwVersionCPU.Translate = true;
      this.hwVersionCPU.ValueVarLink = null;
      // 
      // hwVersionCPULabel
      // 
      this.hwVersionCPULabel.DisplayFormat.ReadOnly = false;
      this.hwVersionCPULabel.Location = new System.Drawing.Point(5, 5);
      this.hwVersionCPULabel.Name = "hwVersionCPULabel";
      this.hwVersionCPULabel.Size = new System.Drawing.Size(54, 20);
      this.hwVersionCPULabel.TabIndex = 45;
      this.hwVersionCPULabel.Text = "HW-CPU:";
      this.hwVersionCPULabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.hwVersionCPULabel.TextVarLink = null;
      this.hwVersionCPULabel.Translate = false;
      // 
      // applicationType
      // 
      this.applicationType.BackColor = System.Drawing.SystemColors.Control;
      this.applicationType.DisplayFormat.ReadOnly = false;
      this.applicationType.EditFormat.ReadOnly = false;
      this.applicationType.Location = new System.Drawing.Point(251, 5);
      this.applicationType.Name = "applicationType";
      this.applicationType.ReadOnly = true;
      this.applicationType.Size = new System.Drawing.Size(35, 20);
      this.applicationType.TabIndex = 42;
      this.applicationType.TabStop = false;
      this.applicationType.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.applicationType.ToolTipText = "The application type of the device the firmware downloader is connected to.";
      this.applicationType.Translate = true;
      this.applicationType.ValueVarLink = null;
      // 
      // swVersionLabel
      // 
      this.swVersionLabel.DisplayFormat.ReadOnly = false;
      this.swVersionLabel.Location = new System.Drawing.Point(195, 5);
      this.swVersionLabel.Name = "swVersionLabel";
      this.swVersionLabel.Size = new System.Drawing.Size(50, 20);
      this.swVersionLabel.TabIndex = 41;
      this.swVersionLabel.Text = "App-Typ:";
      this.swVersionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.swVersionLabel.TextVarLink = null;
      this.swVersionLabel.Translate = false;
      this.swVersionLabel.TranslationKey = "App-Type:";
      // 
      // firmwareLabel
      // 
      this.firmwareLabel.DisplayFormat.ReadOnly = false;
      this.firmwareLabel.Location = new System.Drawing.Point(292, 5);
      this.firmwareLabel.Name = "firmwareLabel";
      this.firmwareLabel.Size = new System.Drawing.Size(55, 20);
      this.firmwareLabel.TabIndex = 47;
      this.firmwareLabel.Text = "Firmware:";
      this.firmwareLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.firmwareLabel.TextVarLink = null;
      this.firmwareLabel.TranslationKey = "Firmware:";
      // 
      // firmware
      // 
      this.firmware.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.firmware.BackColor = System.Drawing.SystemColors.Control;
      this.firmware.DisplayFormat.ReadOnly = false;
      this.firmware.EditFormat.ReadOnly = false;
      this.firmware.Location = new System.Drawing.Point(353, 5);
      this.firmware.Name = "firmware";
      this.firmware.ReadOnly = true;
      this.firmware.Size = new System.Drawing.Size(494, 20);
      this.firmware.TabIndex = 48;
      this.firmware.TabStop = false;
      this.firmware.ToolTipText = "The firmware of the device the firmware downloader is connected to.";
      this.firmware.Translate = true;
      this.firmware.ValueVarLink = null;
      // 
      // hwVersionIO
      // 
      this.hwVersionIO.BackColor = System.Drawing.SystemColors.Control;
      this.hwVersionIO.DisplayFormat.ReadOnly = false;
      this.hwVersionIO.EditFormat.ReadOnly = false;
      this.hwVersionIO.Location = new System.Drawing.Point(154, 5);
      this.hwVersionIO.Name = "hwVersionIO";
      this.hwVersionIO.ReadOnly = true;
      this.hwVersionIO.Size = new System.Drawing.Size(35, 20);
      this.hwVersionIO.TabIndex = 50;
      this.hwVersionIO.TabStop = false;
      this.hwVersionIO.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.hwVersionIO.ToolTipText = "The unique hardware (IO) identification of the device the firmware downloader is " +
          "connected to.";
      this.hwVersionIO.Translate = true;
      this.hwVersionIO.ValueVarLink = null;
      // 
      // hwVersionIOLabel
      // 
      this.hwVersionIOLabel.DisplayFormat.ReadOnly = false;
      this.hwVersionIOLabel.Location = new System.Drawing.Point(106, 5);
      this.hwVersionIOLabel.Name = "hwVersionIOLabel";
      this.hwVersionIOLabel.Size = new System.Drawing.Size(42, 20);
      this.hwVersionIOLabel.TabIndex = 49;
      this.hwVersionIOLabel.Text = "HW-IO:";
      this.hwVersionIOLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.hwVersionIOLabel.TextVarLink = null;
      this.hwVersionIOLabel.Translate = false;
      // 
      // DeviceInformation
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.hwVersionIO);
      this.Controls.Add(this.hwVersionIOLabel);
      this.Controls.Add(this.firmware);
      this.Controls.Add(this.firmwareLabel);
      this.Controls.Add(this.hwVersionCPU);
      this.Controls.Add(this.hwVersionCPULabel);
      this.Controls.Add(this.applicationType);
      this.Controls.Add(this.swVersionLabel);
      this.Name = "DeviceInformation";
      this.Size = new System.Drawing.Size(850, 30);
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion
  }
}
