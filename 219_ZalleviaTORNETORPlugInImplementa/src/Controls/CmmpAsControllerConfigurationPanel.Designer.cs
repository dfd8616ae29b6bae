using System.Drawing;
using System.Windows.Forms;
using Zallevia.EditorSDK.Forms;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls
{
    /// <summary>
    /// Wizard panel for selecting the controller and its option slots.
    /// </summary>
    public partial class CmmpAsControllerConfigurationPanel
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private PictureBox pictureBoxController;
        private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.GroupLine groupLineController;
        private Zallevia.TORNETOR.PlugInBase.Drives.ConfigurationWizard.UI.UserControls.ComboBoxPanel comboBoxPanelFamily;
        private Zallevia.TORNETOR.PlugInBase.Drives.ConfigurationWizard.UI.UserControls.ComboBoxPanel comboBoxPanelType;
        private Zallevia.TORNETOR.PlugInBase.Drives.ConfigurationWizard.UI.UserControls.ComboBoxPanel comboBoxPanelOptionSlot1;
        private Zallevia.TORNETOR.PlugInBase.Drives.ConfigurationWizard.UI.UserControls.ComboBoxPanel comboBoxPanelOptionSlot2;
        private Zallevia.TORNETOR.PlugInBase.Drives.ConfigurationWizard.UI.UserControls.ComboBoxPanel comboBoxPanelOptionSlot3;
        private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.RadioPanel radioPanelPowerSupply;
        private ErrorProvider errorProvider;

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.comboBoxPanelFamily = new Zallevia.TORNETOR.PlugInBase.Drives.ConfigurationWizard.UI.UserControls.ComboBoxPanel();
            this.pictureBoxController = new System.Windows.Forms.PictureBox();
            this.groupLineController = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.GroupLine();
            this.comboBoxPanelType = new Zallevia.TORNETOR.PlugInBase.Drives.ConfigurationWizard.UI.UserControls.ComboBoxPanel();
            this.comboBoxPanelOptionSlot1 = new Zallevia.TORNETOR.PlugInBase.Drives.ConfigurationWizard.UI.UserControls.ComboBoxPanel();
            this.comboBoxPanelOptionSlot2 = new Zallevia.TORNETOR.PlugInBase.Drives.ConfigurationWizard.UI.UserControls.ComboBoxPanel();
            this.comboBoxPanelOptionSlot3 = new Zallevia.TORNETOR.PlugInBase.Drives.ConfigurationWizard.UI.UserControls.ComboBoxPanel();
            this.radioPanelPowerSupply = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.RadioPanel();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxController)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            //
            // comboBoxPanelFamily
            //
            this.comboBoxPanelFamily.ComboBoxFilter = null;
            this.comboBoxPanelFamily.Command = null;
            this.comboBoxPanelFamily.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPanelFamily.DynamicallyEnumerated = true;
            this.comboBoxPanelFamily.LabelText = "Familie:";
            this.comboBoxPanelFamily.LabelWidth = 144F;
            this.comboBoxPanelFamily.LinkedVar = null;
            this.comboBoxPanelFamily.Location = new System.Drawing.Point(10, 29);
            this.comboBoxPanelFamily.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.comboBoxPanelFamily.Name = "comboBoxPanelFamily";
            this.comboBoxPanelFamily.SelectedIndex = -1;
            this.comboBoxPanelFamily.SelectedItem = null;
            this.comboBoxPanelFamily.SelectedValue = null;
            this.comboBoxPanelFamily.Size = new System.Drawing.Size(384, 24);
            this.comboBoxPanelFamily.TabIndex = 1;
            this.comboBoxPanelFamily.ValueText = "";
            //
            // pictureBoxController
            //
            this.pictureBoxController.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBoxController.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.pictureBoxController.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxController.Location = new System.Drawing.Point(420, 29);
            this.pictureBoxController.Margin = new System.Windows.Forms.Padding(3, 3, 10, 3);
            this.pictureBoxController.Name = "pictureBoxController";
            this.pictureBoxController.Size = new System.Drawing.Size(170, 120);
            this.pictureBoxController.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxController.TabIndex = 0;
            this.pictureBoxController.TabStop = false;
            //
            // groupLineController
            //
            this.groupLineController.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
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
            // comboBoxPanelType
            //
            this.comboBoxPanelType.ComboBoxFilter = null;
            this.comboBoxPanelType.Command = null;
            this.comboBoxPanelType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPanelType.DynamicallyEnumerated = true;
            this.comboBoxPanelType.LabelText = "Typ:";
            this.comboBoxPanelType.LabelWidth = 144F;
            this.comboBoxPanelType.LinkedVar = null;
            this.comboBoxPanelType.Location = new System.Drawing.Point(10, 59);
            this.comboBoxPanelType.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.comboBoxPanelType.Name = "comboBoxPanelType";
            this.comboBoxPanelType.SelectedIndex = -1;
            this.comboBoxPanelType.SelectedItem = null;
            this.comboBoxPanelType.SelectedValue = null;
            this.comboBoxPanelType.Size = new System.Drawing.Size(384, 24);
            this.comboBoxPanelType.TabIndex = 3;
            this.comboBoxPanelType.ValueText = "";
            //
            // comboBoxPanelOptionSlot1
            //
            this.comboBoxPanelOptionSlot1.ComboBoxFilter = null;
            this.comboBoxPanelOptionSlot1.Command = null;
            this.comboBoxPanelOptionSlot1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPanelOptionSlot1.DynamicallyEnumerated = true;
            this.comboBoxPanelOptionSlot1.LabelText = "Optionsschacht 1:";
            this.comboBoxPanelOptionSlot1.LabelWidth = 144F;
            this.comboBoxPanelOptionSlot1.LinkedVar = null;
            this.comboBoxPanelOptionSlot1.Location = new System.Drawing.Point(10, 101);
            this.comboBoxPanelOptionSlot1.Margin = new System.Windows.Forms.Padding(10, 15, 3, 3);
            this.comboBoxPanelOptionSlot1.Name = "comboBoxPanelOptionSlot1";
            this.comboBoxPanelOptionSlot1.SelectedIndex = -1;
            this.comboBoxPanelOptionSlot1.SelectedItem = null;
            this.comboBoxPanelOptionSlot1.SelectedValue = null;
            this.comboBoxPanelOptionSlot1.Size = new System.Drawing.Size(384, 24);
            this.comboBoxPanelOptionSlot1.TabIndex = 4;
            this.comboBoxPanelOptionSlot1.ValueText = "";
            //
            // comboBoxPanelOptionSlot2
            //
            this.comboBoxPanelOptionSlot2.ComboBoxFilter = null;
            this.comboBoxPanelOptionSlot2.Command = null;
            this.comboBoxPanelOptionSlot2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPanelOptionSlot2.DynamicallyEnumerated = true;
            this.comboBoxPanelOptionSlot2.LabelText = "Optionsschacht 2:";
            this.comboBoxPanelOptionSlot2.LabelWidth = 144F;
            this.comboBoxPanelOptionSlot2.LinkedVar = null;
            this.comboBoxPanelOptionSlot2.Location = new System.Drawing.Point(10, 131);
            this.comboBoxPanelOptionSlot2.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.comboBoxPanelOptionSlot2.Name = "comboBoxPanelOptionSlot2";
            this.comboBoxPanelOptionSlot2.SelectedIndex = -1;
            this.comboBoxPanelOptionSlot2.SelectedItem = null;
            this.comboBoxPanelOptionSlot2.SelectedValue = null;
            this.comboBoxPanelOptionSlot2.Size = new System.Drawing.Size(384, 24);
            this.comboBoxPanelOptionSlot2.TabIndex = 5;
            this.comboBoxPanelOptionSlot2.ValueText = "";
            //
            // comboBoxPanelOptionSlot3
            //
            this.comboBoxPanelOptionSlot3.ComboBoxFilter = null;
            this.comboBoxPanelOptionSlot3.Command = null;
            this.comboBoxPanelOptionSlot3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPanelOptionSlot3.DynamicallyEnumerated = true;
            this.comboBoxPanelOptionSlot3.LabelText = "Optionsschacht Safety:";
            this.comboBoxPanelOptionSlot3.LabelWidth = 144F;
            this.comboBoxPanelOptionSlot3.LinkedVar = null;
            this.comboBoxPanelOptionSlot3.Location = new System.Drawing.Point(10, 161);
            this.comboBoxPanelOptionSlot3.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.comboBoxPanelOptionSlot3.Name = "comboBoxPanelOptionSlot3";
            this.comboBoxPanelOptionSlot3.SelectedIndex = -1;
            this.comboBoxPanelOptionSlot3.SelectedItem = null;
            this.comboBoxPanelOptionSlot3.SelectedValue = null;
            this.comboBoxPanelOptionSlot3.Size = new System.Drawing.Size(384, 24);
            this.comboBoxPanelOptionSlot3.TabIndex = 6;
            this.comboBoxPanelOptionSlot3.ValueText = "";
            //
            // radioPanelPowerSupply
            //
            this.radioPanelPowerSupply.Command = null;
            this.radioPanelPowerSupply.EnumBinding = false;
            this.radioPanelPowerSupply.HideSelection = true;
            this.radioPanelPowerSupply.LabelText = "Leistungsversorgung:";
            this.radioPanelPowerSupply.LabelWidth = 144;
            this.radioPanelPowerSupply.LinkedVar = null;
            this.radioPanelPowerSupply.Location = new System.Drawing.Point(10, 203);
            this.radioPanelPowerSupply.Margin = new System.Windows.Forms.Padding(10, 15, 3, 3);
            this.radioPanelPowerSupply.MinimumSize = new System.Drawing.Size(0, 24);
            this.radioPanelPowerSupply.Name = "radioPanelPowerSupply";
            this.radioPanelPowerSupply.Padding = new System.Windows.Forms.Padding(0, 0, 0, 6);
            this.radioPanelPowerSupply.RadioButton1Text = "AC";
            this.radioPanelPowerSupply.RadioButton1Width = 100;
            this.radioPanelPowerSupply.RadioButton2Text = "DC";
            this.radioPanelPowerSupply.RadioButton2Width = 100;
            this.radioPanelPowerSupply.Size = new System.Drawing.Size(384, 24);
            this.radioPanelPowerSupply.TabIndex = 7;
            //
            // errorProvider
            //
            this.errorProvider.ContainerControl = this;
            //
            // CmmpAsControllerConfigurationPanel
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.radioPanelPowerSupply);
            this.Controls.Add(this.comboBoxPanelOptionSlot3);
            this.Controls.Add(this.comboBoxPanelOptionSlot2);
            this.Controls.Add(this.comboBoxPanelOptionSlot1);
            this.Controls.Add(this.comboBoxPanelType);
            this.Controls.Add(this.groupLineController);
            this.Controls.Add(this.comboBoxPanelFamily);
            this.Controls.Add(this.pictureBoxController);
            this.Name = "CmmpAsControllerConfigurationPanel";
            this.Controls.SetChildIndex(this.pictureBoxController, 0);
            this.Controls.SetChildIndex(this.comboBoxPanelFamily, 0);
            this.Controls.SetChildIndex(this.groupLineController, 0);
            this.Controls.SetChildIndex(this.comboBoxPanelType, 0);
            this.Controls.SetChildIndex(this.comboBoxPanelOptionSlot1, 0);
            this.Controls.SetChildIndex(this.comboBoxPanelOptionSlot2, 0);
            this.Controls.SetChildIndex(this.comboBoxPanelOptionSlot3, 0);
            this.Controls.SetChildIndex(this.radioPanelPowerSupply, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxController)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
        }

    }
}
