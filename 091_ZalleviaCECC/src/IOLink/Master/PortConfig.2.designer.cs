namespace Zallevia.CECC.IOLink.Master
{
    partial class PortConfig 
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PortConfig));
            this.lblValidation = new System.Windows.Forms.Label();
            this.txtboxSerial = new System.Windows.Forms.TextBox();
            this.chkbxAutoswitch = new System.Windows.Forms.CheckBox();
            this.cmbbxValidation = new System.Windows.Forms.ComboBox();
            this.lblSerial = new System.Windows.Forms.Label();
            this.lblAutoswitch = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.clearButton = new System.Windows.Forms.Button();
            this.txtboxParameterServer = new System.Windows.Forms.TextBox();
            this.chkbxParameterServer = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.ParServStoreButton = new System.Windows.Forms.Button();
            this.readButton = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblValidation
            // 
            resources.ApplyResources(this.lblValidation, "lblValidation");
            this.lblValidation.Name = "lblValidation";
            // 
            // txtboxSerial
            // 
            resources.ApplyResources(this.txtboxSerial, "txtboxSerial");
            this.txtboxSerial.Name = "txtboxSerial";
            this.txtboxSerial.TextChanged += new System.EventHandler(this.anyValueChanged);
            // 
            // chkbxAutoswitch
            // 
            resources.ApplyResources(this.chkbxAutoswitch, "chkbxAutoswitch");
            this.chkbxAutoswitch.Checked = true;
            this.chkbxAutoswitch.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkbxAutoswitch.Name = "chkbxAutoswitch";
            this.chkbxAutoswitch.UseVisualStyleBackColor = true;
            this.chkbxAutoswitch.CheckedChanged += new System.EventHandler(this.anyValueChanged);
            // 
            // cmbbxValidation
            // 
            this.cmbbxValidation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbbxValidation.Items.AddRange(new object[] {
            resources.GetString("cmbbxValidation.Items"),
            resources.GetString("cmbbxValidation.Items1"),
            resources.GetString("cmbbxValidation.Items2")});
            resources.ApplyResources(this.cmbbxValidation, "cmbbxValidation");
            this.cmbbxValidation.Name = "cmbbxValidation";
            this.cmbbxValidation.SelectedIndexChanged += new System.EventHandler(this.anyValueChanged);
            // 
            // lblSerial
            // 
            resources.ApplyResources(this.lblSerial, "lblSerial");
            this.lblSerial.Name = "lblSerial";
            // 
            // lblAutoswitch
            // 
            resources.ApplyResources(this.lblAutoswitch, "lblAutoswitch");
            this.lblAutoswitch.Name = "lblAutoswitch";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.clearButton);
            this.groupBox1.Controls.Add(this.txtboxParameterServer);
            this.groupBox1.Controls.Add(this.chkbxParameterServer);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.ParServStoreButton);
            this.groupBox1.Controls.Add(this.readButton);
            this.groupBox1.Controls.Add(this.lblSerial);
            this.groupBox1.Controls.Add(this.lblAutoswitch);
            this.groupBox1.Controls.Add(this.lblValidation);
            this.groupBox1.Controls.Add(this.txtboxSerial);
            this.groupBox1.Controls.Add(this.cmbbxValidation);
            this.groupBox1.Controls.Add(this.chkbxAutoswitch);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // clearButton
            // 
            resources.ApplyResources(this.clearButton, "clearButton");
            this.clearButton.Name = "clearButton";
            this.clearButton.UseVisualStyleBackColor = true;
            this.clearButton.Click += new System.EventHandler(this.clearButton_Click);
            // 
            // txtboxParameterServer
            // 
            resources.ApplyResources(this.txtboxParameterServer, "txtboxParameterServer");
            this.txtboxParameterServer.Name = "txtboxParameterServer";
            this.txtboxParameterServer.ReadOnly = true;
            // 
            // chkbxParameterServer
            // 
            resources.ApplyResources(this.chkbxParameterServer, "chkbxParameterServer");
            this.chkbxParameterServer.Name = "chkbxParameterServer";
            this.chkbxParameterServer.UseVisualStyleBackColor = true;
            this.chkbxParameterServer.CheckedChanged += new System.EventHandler(this.chkbxParameterServer_CheckedChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // ParServStoreButton
            // 
            resources.ApplyResources(this.ParServStoreButton, "ParServStoreButton");
            this.ParServStoreButton.Name = "ParServStoreButton";
            this.ParServStoreButton.UseVisualStyleBackColor = true;
            // 
            // readButton
            // 
            resources.ApplyResources(this.readButton, "readButton");
            this.readButton.Name = "readButton";
            this.readButton.UseVisualStyleBackColor = true;
            // 
            // PortConfig
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "PortConfig";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblValidation;

        private System.Windows.Forms.TextBox txtboxSerial;
        private System.Windows.Forms.CheckBox chkbxAutoswitch;
        private System.Windows.Forms.ComboBox cmbbxValidation;
        private System.Windows.Forms.Label lblSerial;
        private System.Windows.Forms.Label lblAutoswitch;
        private System.Windows.Forms.GroupBox groupBox1;
        public System.Windows.Forms.Button readButton;
        public System.Windows.Forms.Button ParServStoreButton;
        private System.Windows.Forms.CheckBox chkbxParameterServer;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtboxParameterServer;
        public System.Windows.Forms.Button clearButton;
    }
}
