namespace Zallevia.TORNETOR.PlugInImplementation.CmmsSt.Panels
{
    partial class CmmsStConfigurationPanel
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pictureBoxController = new System.Windows.Forms.PictureBox();
            this.groupLineController = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.GroupLine();
            this.comboPanelOptionSlot = new Zallevia.TORNETOR.PlugInBase.Drives.ConfigurationWizard.UI.UserControls.ComboBoxPanel();
            this.comboPanelLoadVoltage = new Zallevia.TORNETOR.PlugInBase.Drives.ConfigurationWizard.UI.UserControls.ComboBoxPanel();
            this.comboPanelControllerType = new Zallevia.TORNETOR.PlugInBase.Drives.ConfigurationWizard.UI.UserControls.ComboBoxPanel();
            this.panelPicture = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxController)).BeginInit();
            this.panelPicture.SuspendLayout();
            this.SuspendLayout();
            //
            // pictureBoxController
            //
            this.pictureBoxController.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxController.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxController.Location = new System.Drawing.Point(5, 5);
            this.pictureBoxController.Margin = new System.Windows.Forms.Padding(3, 3, 10, 3);
            this.pictureBoxController.Name = "pictureBoxController";
            this.pictureBoxController.Padding = new System.Windows.Forms.Padding(5);
            this.pictureBoxController.Size = new System.Drawing.Size(158, 108);
            this.pictureBoxController.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxController.TabIndex = 0;
            this.pictureBoxController.TabStop = false;
            //
            // groupLineController
            //
            this.groupLineController.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupLineController.BackColor = System.Drawing.SystemColors.Control;
            this.groupLineController.Command = null;
            this.groupLineController.LinkedVar = null;
            this.groupLineController.Location = new System.Drawing.Point(10, 0);
            this.groupLineController.Margin = new System.Windows.Forms.Padding(10, 3, 10, 3);
            this.groupLineController.Name = "groupLineController";
            this.groupLineController.Size = new System.Drawing.Size(580, 23);
            this.groupLineController.TabIndex = 2;
            this.groupLineController.Title = "Controller";
            //
            // comboPanelOptionSlot
            //
            this.comboPanelOptionSlot.ComboBoxFilter = null;
            this.comboPanelOptionSlot.Command = null;
            this.comboPanelOptionSlot.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPanelOptionSlot.DynamicallyEnumerated = true;
            this.comboPanelOptionSlot.LabelText = "Option Slot:";
            this.comboPanelOptionSlot.LabelWidth = 144F;
            this.comboPanelOptionSlot.LinkedVar = null;
            this.comboPanelOptionSlot.Location = new System.Drawing.Point(10, 59);
            this.comboPanelOptionSlot.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.comboPanelOptionSlot.Name = "comboPanelOptionSlot";
            this.comboPanelOptionSlot.SelectedIndex = -1;
            this.comboPanelOptionSlot.SelectedItem = null;
            this.comboPanelOptionSlot.SelectedValue = null;
            this.comboPanelOptionSlot.Size = new System.Drawing.Size(384, 24);
            this.comboPanelOptionSlot.TabIndex = 3;
            this.comboPanelOptionSlot.ValueText = "";
            //
            // comboPanelLoadVoltage
            //
            this.comboPanelLoadVoltage.ComboBoxFilter = null;
            this.comboPanelLoadVoltage.Command = null;
            this.comboPanelLoadVoltage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPanelLoadVoltage.DynamicallyEnumerated = true;
            this.comboPanelLoadVoltage.LabelText = "Load Voltage:";
            this.comboPanelLoadVoltage.LabelWidth = 144F;
            this.comboPanelLoadVoltage.LinkedVar = null;
            this.comboPanelLoadVoltage.Location = new System.Drawing.Point(10, 89);
            this.comboPanelLoadVoltage.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.comboPanelLoadVoltage.Name = "comboPanelLoadVoltage";
            this.comboPanelLoadVoltage.SelectedIndex = -1;
            this.comboPanelLoadVoltage.SelectedItem = null;
            this.comboPanelLoadVoltage.SelectedValue = null;
            this.comboPanelLoadVoltage.Size = new System.Drawing.Size(384, 24);
            this.comboPanelLoadVoltage.TabIndex = 4;
            this.comboPanelLoadVoltage.ValueText = "";
            //
            // comboPanelControllerType
            //
            this.comboPanelControllerType.ComboBoxFilter = null;
            this.comboPanelControllerType.Command = null;
            this.comboPanelControllerType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPanelControllerType.DynamicallyEnumerated = false;
            this.comboPanelControllerType.LabelText = "Controller-Typ:";
            this.comboPanelControllerType.LabelWidth = 144F;
            this.comboPanelControllerType.LinkedVar = null;
            this.comboPanelControllerType.Location = new System.Drawing.Point(10, 29);
            this.comboPanelControllerType.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.comboPanelControllerType.Name = "comboPanelControllerType";
            this.comboPanelControllerType.SelectedIndex = -1;
            this.comboPanelControllerType.SelectedItem = null;
            this.comboPanelControllerType.SelectedValue = null;
            this.comboPanelControllerType.Size = new System.Drawing.Size(384, 24);
            this.comboPanelControllerType.TabIndex = 8;
            this.comboPanelControllerType.ValueText = "CMMS-ST-...";
            //
            // panelPicture
            //
            this.panelPicture.BackColor = System.Drawing.Color.White;
            this.panelPicture.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelPicture.Controls.Add(this.pictureBoxController);
            this.panelPicture.Location = new System.Drawing.Point(420, 29);
            this.panelPicture.Name = "panelPicture";
            this.panelPicture.Padding = new System.Windows.Forms.Padding(5);
            this.panelPicture.Size = new System.Drawing.Size(170, 120);
            this.panelPicture.TabIndex = 9;
            //
            // CmmsStConfigurationPanel
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.comboPanelControllerType);
            this.Controls.Add(this.comboPanelLoadVoltage);
            this.Controls.Add(this.comboPanelOptionSlot);
            this.Controls.Add(this.groupLineController);
            this.Controls.Add(this.panelPicture);
            this.Name = "CmmsStConfigurationPanel";
            this.Controls.SetChildIndex(this.panelPicture, 0);
            this.Controls.SetChildIndex(this.groupLineController, 0);
            this.Controls.SetChildIndex(this.comboPanelOptionSlot, 0);
            this.Controls.SetChildIndex(this.comboPanelLoadVoltage, 0);
            this.Controls.SetChildIndex(this.comboPanelControllerType, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxController)).EndInit();
            this.panelPicture.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBoxController;
        private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.GroupLine groupLineController;
        private Zallevia.TORNETOR.PlugInBase.Drives.ConfigurationWizard.UI.UserControls.ComboBoxPanel comboPanelOptionSlot;
        private Zallevia.TORNETOR.PlugInBase.Drives.ConfigurationWizard.UI.UserControls.ComboBoxPanel comboPanelLoadVoltage;
        private Zallevia.TORNETOR.PlugInBase.Drives.ConfigurationWizard.UI.UserControls.ComboBoxPanel comboPanelControllerType;
        private System.Windows.Forms.Panel panelPicture;
    }
}
