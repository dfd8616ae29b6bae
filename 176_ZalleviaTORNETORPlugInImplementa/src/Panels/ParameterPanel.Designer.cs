namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Panels
{
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;
    using Zallevia.EditorSDK.Forms;
    using Zallevia.TORNETOR.PlugInBase.Drives.Forms;

    partial class ParameterPanel
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBoxOnline = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.valuePanelFirmwareVersion = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelHardwareVersion = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.controllerPictureBox = new Zallevia.EditorSDK.Forms.IndexedPictureBox(this.components);
            this.valuePanelGatewayAddress = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelSubnetMask = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelIpAddress = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.comboPanelControlInterface = new Zallevia.EditorSDK.Forms.ComboPanel();
            this.groupBoxNetwork = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.groupBoxInterface = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.valuePanelInterfaceType = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelWatchdogTimeout = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelInterfaceName = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.groupBoxOnline.SuspendLayout();
            this.groupBoxNetwork.SuspendLayout();
            this.groupBoxInterface.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxOnline
            // 
            this.groupBoxOnline.ComponentsEnabled = true;
            this.groupBoxOnline.Controls.Add(this.valuePanelFirmwareVersion);
            this.groupBoxOnline.Controls.Add(this.valuePanelHardwareVersion);
            this.groupBoxOnline.Location = new System.Drawing.Point(8, 8);
            this.groupBoxOnline.Name = "groupBoxOnline";
            this.groupBoxOnline.Size = new System.Drawing.Size(408, 80);
            this.groupBoxOnline.TabIndex = 0;
            this.groupBoxOnline.TabStop = false;
            this.groupBoxOnline.Text = "groupBoxOnline";
            this.groupBoxOnline.TransKey = null;
            // 
            // valuePanelFirmwareVersion
            // 
            this.valuePanelFirmwareVersion.Editable = false;
            this.valuePanelFirmwareVersion.LabelText = "valuePanelFirmwareVersion";
            this.valuePanelFirmwareVersion.LabelWidth = 144;
            this.valuePanelFirmwareVersion.LinkedVar = null;
            this.valuePanelFirmwareVersion.Location = new System.Drawing.Point(8, 48);
            this.valuePanelFirmwareVersion.MaxValue = 0D;
            this.valuePanelFirmwareVersion.MinValue = 0D;
            this.valuePanelFirmwareVersion.Name = "valuePanelFirmwareVersion";
            this.valuePanelFirmwareVersion.ShowUnit = false;
            this.valuePanelFirmwareVersion.Size = new System.Drawing.Size(384, 24);
            this.valuePanelFirmwareVersion.TabIndex = 1;
            this.valuePanelFirmwareVersion.TabStop = false;
            this.valuePanelFirmwareVersion.UnitWidth = 40;
            this.valuePanelFirmwareVersion.ValueText = "";
            this.valuePanelFirmwareVersion.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.valuePanelFirmwareVersion.ValueTranslate = false;
            // 
            // valuePanelHardwareVersion
            // 
            this.valuePanelHardwareVersion.Editable = false;
            this.valuePanelHardwareVersion.LabelText = "valuePanelHardwareVersion";
            this.valuePanelHardwareVersion.LabelWidth = 144;
            this.valuePanelHardwareVersion.LinkedVar = null;
            this.valuePanelHardwareVersion.Location = new System.Drawing.Point(8, 24);
            this.valuePanelHardwareVersion.MaxValue = 0D;
            this.valuePanelHardwareVersion.MinValue = 0D;
            this.valuePanelHardwareVersion.Name = "valuePanelHardwareVersion";
            this.valuePanelHardwareVersion.ShowUnit = false;
            this.valuePanelHardwareVersion.Size = new System.Drawing.Size(384, 24);
            this.valuePanelHardwareVersion.TabIndex = 0;
            this.valuePanelHardwareVersion.TabStop = false;
            this.valuePanelHardwareVersion.UnitWidth = 40;
            this.valuePanelHardwareVersion.ValueText = "";
            this.valuePanelHardwareVersion.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.valuePanelHardwareVersion.ValueTranslate = false;
            // 
            // controllerPictureBox
            // 
            this.controllerPictureBox.BackColor = System.Drawing.Color.White;
            this.controllerPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.controllerPictureBox.HelpInfo.Events.MouseDownEvent = true;
            this.controllerPictureBox.Location = new System.Drawing.Point(424, 12);
            this.controllerPictureBox.Name = "controllerPictureBox";
            this.controllerPictureBox.Size = new System.Drawing.Size(205, 180);
            this.controllerPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.controllerPictureBox.TabIndex = 1;
            this.controllerPictureBox.TabStop = false;
            // 
            // valuePanelGatewayAddress
            // 
            this.valuePanelGatewayAddress.DisplayFormat.FormatString = "IP";
            this.valuePanelGatewayAddress.EditFormat.FormatString = "IP";
            this.valuePanelGatewayAddress.LabelText = "valuePanelGatewayAddress";
            this.valuePanelGatewayAddress.LabelWidth = 144;
            this.valuePanelGatewayAddress.LinkedVar = null;
            this.valuePanelGatewayAddress.Location = new System.Drawing.Point(8, 72);
            this.valuePanelGatewayAddress.MaxValue = 0D;
            this.valuePanelGatewayAddress.MinValue = 0D;
            this.valuePanelGatewayAddress.Name = "valuePanelGatewayAddress";
            this.valuePanelGatewayAddress.ShowUnit = false;
            this.valuePanelGatewayAddress.Size = new System.Drawing.Size(384, 24);
            this.valuePanelGatewayAddress.TabIndex = 2;
            this.valuePanelGatewayAddress.UnitWidth = 40;
            this.valuePanelGatewayAddress.ValueText = "";
            this.valuePanelGatewayAddress.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.valuePanelGatewayAddress.ValueTranslate = false;
            // 
            // valuePanelSubnetMask
            // 
            this.valuePanelSubnetMask.DisplayFormat.FormatString = "IP";
            this.valuePanelSubnetMask.EditFormat.FormatString = "IP";
            this.valuePanelSubnetMask.LabelText = "valuePanelSubnetMask";
            this.valuePanelSubnetMask.LabelWidth = 144;
            this.valuePanelSubnetMask.LinkedVar = null;
            this.valuePanelSubnetMask.Location = new System.Drawing.Point(8, 48);
            this.valuePanelSubnetMask.MaxValue = 0D;
            this.valuePanelSubnetMask.MinValue = 0D;
            this.valuePanelSubnetMask.Name = "valuePanelSubnetMask";
            this.valuePanelSubnetMask.ShowUnit = false;
            this.valuePanelSubnetMask.Size = new System.Drawing.Size(384, 24);
            this.valuePanelSubnetMask.TabIndex = 1;
            this.valuePanelSubnetMask.UnitWidth = 40;
            this.valuePanelSubnetMask.ValueText = "";
            this.valuePanelSubnetMask.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.valuePanelSubnetMask.ValueTranslate = false;
            // 
            // valuePanelIpAddress
            // 
            this.valuePanelIpAddress.DisplayFormat.FormatString = "IP";
            this.valuePanelIpAddress.EditFormat.FormatString = "IP";
            this.valuePanelIpAddress.LabelText = "valuePanelIpAddress";
            this.valuePanelIpAddress.LabelWidth = 144;
            this.valuePanelIpAddress.LinkedVar = null;
            this.valuePanelIpAddress.Location = new System.Drawing.Point(8, 24);
            this.valuePanelIpAddress.MaxValue = 0D;
            this.valuePanelIpAddress.MinValue = 0D;
            this.valuePanelIpAddress.Name = "valuePanelIpAddress";
            this.valuePanelIpAddress.ShowUnit = false;
            this.valuePanelIpAddress.Size = new System.Drawing.Size(384, 24);
            this.valuePanelIpAddress.TabIndex = 0;
            this.valuePanelIpAddress.UnitWidth = 40;
            this.valuePanelIpAddress.ValueText = "";
            this.valuePanelIpAddress.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.valuePanelIpAddress.ValueTranslate = false;
            // 
            // comboPanelControlInterface
            // 
            this.comboPanelControlInterface.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPanelControlInterface.LabelText = "comboPanelControlInterface";
            this.comboPanelControlInterface.LabelWidth = 144;
            this.comboPanelControlInterface.LinkedVar = null;
            this.comboPanelControlInterface.Location = new System.Drawing.Point(8, 88);
            this.comboPanelControlInterface.Name = "comboPanelControlInterface";
            this.comboPanelControlInterface.SelectedIndex = -1;
            this.comboPanelControlInterface.SelectedItem = null;
            this.comboPanelControlInterface.SelectedValue = null;
            this.comboPanelControlInterface.Size = new System.Drawing.Size(400, 24);
            this.comboPanelControlInterface.TabIndex = 0;
            // 
            // groupBoxNetwork
            // 
            this.groupBoxNetwork.ComponentsEnabled = true;
            this.groupBoxNetwork.Controls.Add(this.valuePanelGatewayAddress);
            this.groupBoxNetwork.Controls.Add(this.valuePanelSubnetMask);
            this.groupBoxNetwork.Controls.Add(this.valuePanelIpAddress);
            this.groupBoxNetwork.Location = new System.Drawing.Point(8, 192);
            this.groupBoxNetwork.Name = "groupBoxNetwork";
            this.groupBoxNetwork.Size = new System.Drawing.Size(408, 104);
            this.groupBoxNetwork.TabIndex = 2;
            this.groupBoxNetwork.TabStop = false;
            this.groupBoxNetwork.Text = "groupBoxNetwork";
            this.groupBoxNetwork.TransKey = null;
            // 
            // groupBoxInterface
            // 
            this.groupBoxInterface.ComponentsEnabled = true;
            this.groupBoxInterface.Controls.Add(this.valuePanelInterfaceType);
            this.groupBoxInterface.Controls.Add(this.valuePanelWatchdogTimeout);
            this.groupBoxInterface.Controls.Add(this.valuePanelInterfaceName);
            this.groupBoxInterface.Location = new System.Drawing.Point(8, 88);
            this.groupBoxInterface.Name = "groupBoxInterface";
            this.groupBoxInterface.Size = new System.Drawing.Size(408, 104);
            this.groupBoxInterface.TabIndex = 1;
            this.groupBoxInterface.TabStop = false;
            this.groupBoxInterface.Text = "groupBoxInterface";
            this.groupBoxInterface.TransKey = null;
            // 
            // valuePanelInterfaceType
            // 
            this.valuePanelInterfaceType.Editable = false;
            this.valuePanelInterfaceType.EnumBinding = true;
            this.valuePanelInterfaceType.LabelText = "valuePanelInterfaceType";
            this.valuePanelInterfaceType.LabelWidth = 144;
            this.valuePanelInterfaceType.LinkedVar = null;
            this.valuePanelInterfaceType.Location = new System.Drawing.Point(8, 24);
            this.valuePanelInterfaceType.MaxValue = 0D;
            this.valuePanelInterfaceType.MinValue = 0D;
            this.valuePanelInterfaceType.Name = "valuePanelInterfaceType";
            this.valuePanelInterfaceType.ShowUnit = false;
            this.valuePanelInterfaceType.Size = new System.Drawing.Size(382, 24);
            this.valuePanelInterfaceType.TabIndex = 0;
            this.valuePanelInterfaceType.TabStop = false;
            this.valuePanelInterfaceType.UnitWidth = 40;
            this.valuePanelInterfaceType.ValueText = "";
            this.valuePanelInterfaceType.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // valuePanelWatchdogTimeout
            // 
            this.valuePanelWatchdogTimeout.LabelText = "valuePanelWatchdogTimeout";
            this.valuePanelWatchdogTimeout.LabelWidth = 144;
            this.valuePanelWatchdogTimeout.LinkedVar = null;
            this.valuePanelWatchdogTimeout.Location = new System.Drawing.Point(8, 72);
            this.valuePanelWatchdogTimeout.MaxValue = 0D;
            this.valuePanelWatchdogTimeout.MinValue = 0D;
            this.valuePanelWatchdogTimeout.Name = "valuePanelWatchdogTimeout";
            this.valuePanelWatchdogTimeout.Size = new System.Drawing.Size(248, 24);
            this.valuePanelWatchdogTimeout.TabIndex = 2;
            this.valuePanelWatchdogTimeout.UnitWidth = 40;
            this.valuePanelWatchdogTimeout.ValueText = "";
            // 
            // valuePanelInterfaceName
            // 
            this.valuePanelInterfaceName.DisplayFormat.FormatString = "IP";
            this.valuePanelInterfaceName.EditFormat.FormatString = "IP";
            this.valuePanelInterfaceName.LabelText = "valuePanelInterfaceName";
            this.valuePanelInterfaceName.LabelWidth = 144;
            this.valuePanelInterfaceName.LinkedVar = null;
            this.valuePanelInterfaceName.Location = new System.Drawing.Point(8, 48);
            this.valuePanelInterfaceName.MaxValue = 0D;
            this.valuePanelInterfaceName.MinValue = 0D;
            this.valuePanelInterfaceName.Name = "valuePanelInterfaceName";
            this.valuePanelInterfaceName.Size = new System.Drawing.Size(398, 24);
            this.valuePanelInterfaceName.TabIndex = 1;
            this.valuePanelInterfaceName.UnitWidth = 12;
            this.valuePanelInterfaceName.ValueText = "";
            this.valuePanelInterfaceName.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.valuePanelInterfaceName.ValueTranslate = false;
            // 
            // ParameterPanel
            // 
            this.Controls.Add(this.groupBoxInterface);
            this.Controls.Add(this.groupBoxNetwork);
            this.Controls.Add(this.controllerPictureBox);
            this.Controls.Add(this.groupBoxOnline);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "ParameterPanel";
            this.Size = new System.Drawing.Size(1085, 569);
            this.groupBoxOnline.ResumeLayout(false);
            this.groupBoxNetwork.ResumeLayout(false);
            this.groupBoxInterface.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
