namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Controls {
    partial class DeviceProperties {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.groupBoxProperties = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
			this.valuePanelType = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.valuePanelCanID = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.valuePanelComment = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.valuePanelDeviceName = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.comboPanelIOs = new Zallevia.EditorSDK.Forms.ComboPanel();
			this.groupBoxProperties.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxProperties
			// 
			this.groupBoxProperties.ComponentsEnabled = true;
			this.groupBoxProperties.Controls.Add(this.valuePanelType);
			this.groupBoxProperties.Controls.Add(this.valuePanelCanID);
			this.groupBoxProperties.Controls.Add(this.valuePanelComment);
			this.groupBoxProperties.Controls.Add(this.valuePanelDeviceName);
			this.groupBoxProperties.Controls.Add(this.comboPanelIOs);
			this.groupBoxProperties.Location = new System.Drawing.Point(0, 0);
			this.groupBoxProperties.Name = "groupBoxProperties";
			this.groupBoxProperties.Size = new System.Drawing.Size(519, 98);
			this.groupBoxProperties.TabIndex = 0;
			this.groupBoxProperties.TabStop = false;
			this.groupBoxProperties.Text = "groupBoxProperties";
			this.groupBoxProperties.TranslationKey = null;
			// 
			// valuePanelType
			// 
			this.valuePanelType.Editable = false;
			this.valuePanelType.LabelText = "valuePanelType";
			this.valuePanelType.LabelWidth = 144;
			this.valuePanelType.LinkedVar = null;
			this.valuePanelType.Location = new System.Drawing.Point(8, 41);
			this.valuePanelType.MaxValue = 0;
			this.valuePanelType.MinValue = 0;
			this.valuePanelType.Name = "valuePanelType";
			this.valuePanelType.Size = new System.Drawing.Size(264, 24);
			this.valuePanelType.TabIndex = 2;
			this.valuePanelType.TabStop = false;
			this.valuePanelType.UnitTranslate = false;
			this.valuePanelType.UnitWidth = 0;
			this.valuePanelType.ValueText = "";
			this.valuePanelType.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.valuePanelType.ValueTranslate = false;
			// 
			// valuePanelCanID
			// 
			this.valuePanelCanID.Editable = false;
			this.valuePanelCanID.LabelText = "valuePanelCanID";
			this.valuePanelCanID.LabelWidth = 124;
			this.valuePanelCanID.LinkedVar = null;
			this.valuePanelCanID.Location = new System.Drawing.Point(290, 16);
			this.valuePanelCanID.MaxValue = 0;
			this.valuePanelCanID.MinValue = 0;
			this.valuePanelCanID.Name = "valuePanelCanID";
			this.valuePanelCanID.Size = new System.Drawing.Size(157, 24);
			this.valuePanelCanID.TabIndex = 1;
			this.valuePanelCanID.TabStop = false;
			this.valuePanelCanID.UnitTranslate = false;
			this.valuePanelCanID.UnitWidth = 0;
			this.valuePanelCanID.ValueText = "";
			this.valuePanelCanID.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.valuePanelCanID.ValueTranslate = false;
			// 
			// valuePanelComment
			// 
			this.valuePanelComment.Editable = false;
			this.valuePanelComment.LabelText = "valuePanelComment";
			this.valuePanelComment.LabelWidth = 144;
			this.valuePanelComment.LinkedVar = null;
			this.valuePanelComment.Location = new System.Drawing.Point(8, 66);
			this.valuePanelComment.MaxValue = 0;
			this.valuePanelComment.MinValue = 0;
			this.valuePanelComment.Name = "valuePanelComment";
			this.valuePanelComment.Size = new System.Drawing.Size(493, 24);
			this.valuePanelComment.TabIndex = 4;
			this.valuePanelComment.TabStop = false;
			this.valuePanelComment.UnitTranslate = false;
			this.valuePanelComment.UnitWidth = 0;
			this.valuePanelComment.ValueText = "Gripper control device";
			this.valuePanelComment.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.valuePanelComment.ValueTranslate = false;
			// 
			// valuePanelDeviceName
			// 
			this.valuePanelDeviceName.Editable = false;
			this.valuePanelDeviceName.LabelText = "valuePanelDeviceName";
			this.valuePanelDeviceName.LabelWidth = 144;
			this.valuePanelDeviceName.LinkedVar = null;
			this.valuePanelDeviceName.Location = new System.Drawing.Point(8, 16);
			this.valuePanelDeviceName.MaxValue = 0;
			this.valuePanelDeviceName.MinValue = 0;
			this.valuePanelDeviceName.Name = "valuePanelDeviceName";
			this.valuePanelDeviceName.Size = new System.Drawing.Size(264, 24);
			this.valuePanelDeviceName.TabIndex = 0;
			this.valuePanelDeviceName.TabStop = false;
			this.valuePanelDeviceName.UnitTranslate = false;
			this.valuePanelDeviceName.UnitWidth = 0;
			this.valuePanelDeviceName.ValueText = "";
			this.valuePanelDeviceName.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.valuePanelDeviceName.ValueTranslate = false;
			// 
			// comboPanelIOs
			// 
			this.comboPanelIOs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboPanelIOs.LabelText = "comboPanelIOs";
			this.comboPanelIOs.LabelWidth = 124;
			this.comboPanelIOs.LinkedVar = null;
			this.comboPanelIOs.Location = new System.Drawing.Point(290, 41);
			this.comboPanelIOs.Name = "comboPanelIOs";
			this.comboPanelIOs.SelectedIndex = -1;
			this.comboPanelIOs.SelectedItem = null;
			this.comboPanelIOs.SelectedValue = null;
			this.comboPanelIOs.Size = new System.Drawing.Size(227, 24);
			this.comboPanelIOs.TabIndex = 3;
			// 
			// DeviceProperties
			// 
			this.Controls.Add(this.groupBoxProperties);
			this.Name = "DeviceProperties";
			this.Size = new System.Drawing.Size(527, 104);
			this.groupBoxProperties.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

        private Zallevia.EditorSDK.Forms.GroupBox groupBoxProperties;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelType;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelCanID;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelComment;
        private Zallevia.EditorSDK.Forms.ValuePanel valuePanelDeviceName;
		private Zallevia.EditorSDK.Forms.ComboPanel comboPanelIOs;
	}
}
