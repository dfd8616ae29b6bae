namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.UI.ParameterPages.Controller.Safety
{
    partial class SwitchModulePage
    {
        #region Component Designer generated code

        private System.ComponentModel.IContainer components;

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.valuePanelOptionSlot3 = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.valuePanelControllerDescription = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.buttonConfirmModule = new Zallevia.EditorSDK.Forms.Button();
            this.SuspendLayout();
            // 
            // valuePanelOptionSlot3
            // 
            this.valuePanelOptionSlot3.BackColor = System.Drawing.SystemColors.Control;
            this.valuePanelOptionSlot3.Command = null;
            this.valuePanelOptionSlot3.DisplayFormat.ReadOnly = false;
            this.valuePanelOptionSlot3.Editable = false;
            this.valuePanelOptionSlot3.EditFormat.ReadOnly = false;
            this.valuePanelOptionSlot3.EnumBinding = true;
            this.valuePanelOptionSlot3.LabelText = "valuePanelOptionSlot3";
            this.valuePanelOptionSlot3.LabelWidth = 144;
            this.valuePanelOptionSlot3.LinkedVar = null;
            this.valuePanelOptionSlot3.Location = new System.Drawing.Point(14, 49);
            this.valuePanelOptionSlot3.MaxValue = 0;
            this.valuePanelOptionSlot3.MinValue = 0;
            this.valuePanelOptionSlot3.Name = "valuePanelOptionSlot3";
            this.valuePanelOptionSlot3.Size = new System.Drawing.Size(408, 24);
            this.valuePanelOptionSlot3.TabIndex = 81;
            this.valuePanelOptionSlot3.TabStop = false;
            this.valuePanelOptionSlot3.UnitTranslate = false;
            this.valuePanelOptionSlot3.UnitWidth = 20;
            this.valuePanelOptionSlot3.ValueBackColor = System.Drawing.Color.Yellow;
            this.valuePanelOptionSlot3.ValueText = "";
            this.valuePanelOptionSlot3.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // valuePanelControllerDescription
            // 
            this.valuePanelControllerDescription.Command = null;
            this.valuePanelControllerDescription.DisplayFormat.ReadOnly = false;
            this.valuePanelControllerDescription.Editable = false;
            this.valuePanelControllerDescription.EditFormat.ReadOnly = false;
            this.valuePanelControllerDescription.LabelText = "valuePanelControllerDescription";
            this.valuePanelControllerDescription.LabelWidth = 144;
            this.valuePanelControllerDescription.LinkedVar = null;
            this.valuePanelControllerDescription.Location = new System.Drawing.Point(14, 19);
            this.valuePanelControllerDescription.MaxValue = 0;
            this.valuePanelControllerDescription.MinValue = 0;
            this.valuePanelControllerDescription.Name = "valuePanelControllerDescription";
            this.valuePanelControllerDescription.Size = new System.Drawing.Size(408, 24);
            this.valuePanelControllerDescription.TabIndex = 80;
            this.valuePanelControllerDescription.TabStop = false;
            this.valuePanelControllerDescription.UnitTranslate = false;
            this.valuePanelControllerDescription.UnitWidth = 20;
            this.valuePanelControllerDescription.ValueBackColor = System.Drawing.SystemColors.Control;
            this.valuePanelControllerDescription.ValueText = "";
            this.valuePanelControllerDescription.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.valuePanelControllerDescription.ValueTranslate = false;
            // 
            // buttonConfirmModule
            // 
            this.buttonConfirmModule.Command = null;
            this.buttonConfirmModule.Location = new System.Drawing.Point(16, 105);
            this.buttonConfirmModule.MouseDownCommand = null;
            this.buttonConfirmModule.MouseUpCommand = null;
            this.buttonConfirmModule.Name = "buttonConfirmModule";
            this.buttonConfirmModule.Size = new System.Drawing.Size(170, 27);
            this.buttonConfirmModule.TabIndex = 84;
            this.buttonConfirmModule.Text = "buttonConfirmModule";
            this.buttonConfirmModule.Click += new System.EventHandler(this.buttonConfirmModule_Click);
            // 
            // SwitchModulePage
            // 
            this.Controls.Add(this.buttonConfirmModule);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = "SwitchModulePage";
            this.Name = "SwitchModulePage";
            this.Size = new System.Drawing.Size(1315, 1028);
            this.Controls.SetChildIndex(this.buttonConfirmModule, 0);
            this.ResumeLayout(false);
        }

        #endregion

        private Zallevia.EditorSDK.Forms.Button buttonConfirmModule;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelOptionSlot3;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelControllerDescription;
    }
}
