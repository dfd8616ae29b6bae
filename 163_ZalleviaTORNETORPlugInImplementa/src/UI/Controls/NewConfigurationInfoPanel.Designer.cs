namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls
{
    partial class NewConfigurationInfoPanel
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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.linkLabelConfigure = new System.Windows.Forms.LinkLabel();
            this.labelNoConfiguration = new Zallevia.EditorSDK.Forms.Label();
            this.panel1 = new Zallevia.EditorSDK.Forms.Panel();
            this.textBoxRestart = new Zallevia.EditorSDK.Forms.TextBox();
            this.iconboxResetData = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.IconboxUserControl();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.AutoSize = true;
            this.tableLayoutPanel.ColumnCount = 3;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel.Location = new System.Drawing.Point(10, 10);
            this.tableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 2;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(612, 38);
            this.tableLayoutPanel.TabIndex = 10;
            // 
            // linkLabelConfigure
            // 
            this.linkLabelConfigure.AutoSize = true;
            this.linkLabelConfigure.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabelConfigure.ForeColor = System.Drawing.Color.FromArgb(0, 145, 220);
            this.linkLabelConfigure.LinkColor = System.Drawing.Color.FromArgb(0, 145, 220);
            this.linkLabelConfigure.Location = new System.Drawing.Point(210, 20);
            this.linkLabelConfigure.Name = "linkLabelConfigure";
            this.linkLabelConfigure.Size = new System.Drawing.Size(232, 16);
            this.linkLabelConfigure.TabIndex = 12;
            this.linkLabelConfigure.TabStop = true;
            this.linkLabelConfigure.Text = "Neue Antriebskonfiguration erstellen...";
            this.linkLabelConfigure.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkLabelConfigure.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabelConfigure_LinkClicked);
            // 
            // labelNoConfiguration
            // 
            this.labelNoConfiguration.AutoSize = true;
            this.labelNoConfiguration.DisplayFormat.ReadOnly = false;
            this.labelNoConfiguration.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelNoConfiguration.ForeColor = System.Drawing.Color.Black;
            this.labelNoConfiguration.Location = new System.Drawing.Point(12, 20);
            this.labelNoConfiguration.Name = "labelNoConfiguration";
            this.labelNoConfiguration.Size = new System.Drawing.Size(147, 16);
            this.labelNoConfiguration.TabIndex = 11;
            this.labelNoConfiguration.Text = "Kein Antrieb konfiguriert";
            this.labelNoConfiguration.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelNoConfiguration.TextVarLink = null;
            // 
            // panel1
            // 
            this.panel1.AutoSize = true;
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.Controls.Add(this.tableLayoutPanel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(987, 48);
            this.panel1.TabIndex = 0;
            // 
            // textBoxRestart
            // 
            this.textBoxRestart.BackColor = System.Drawing.SystemColors.Control;
            this.textBoxRestart.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxRestart.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.textBoxRestart.DisplayFormat.ReadOnly = false;
            this.textBoxRestart.EditFormat.ReadOnly = false;
            this.textBoxRestart.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxRestart.ForeColor = System.Drawing.Color.Red;
            this.textBoxRestart.Location = new System.Drawing.Point(420, 21);
            this.textBoxRestart.Name = "textBoxRestart";
            this.textBoxRestart.ReadOnly = true;
            this.textBoxRestart.Size = new System.Drawing.Size(300, 15);
            this.textBoxRestart.TabIndex = 1;
            this.textBoxRestart.TabStop = false;
            this.textBoxRestart.Text = "Neustart erforderlich";
            this.textBoxRestart.ValueVarLink = null;
            // 
            // iconboxResetData
            // 
            this.iconboxResetData.Command = null;
            this.iconboxResetData.Icon = null;
            this.iconboxResetData.LinkedVar = null;
            this.iconboxResetData.Location = new System.Drawing.Point(380, 12);
            this.iconboxResetData.Name = "iconboxResetData";
            this.iconboxResetData.Size = new System.Drawing.Size(32, 32);
            this.iconboxResetData.TabIndex = 18;
            // 
            // NewConfigurationInfoPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.linkLabelConfigure);
            this.Controls.Add(this.iconboxResetData);
            this.Controls.Add(this.labelNoConfiguration);
            this.Controls.Add(this.textBoxRestart);
            this.Controls.Add(this.panel1);
            this.Margin = new System.Windows.Forms.Padding(10);
            this.Name = "NewConfigurationInfoPanel";
            this.Size = new System.Drawing.Size(987, 59);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private Zallevia.EditorSDK.Forms.Panel panel1;
        private Zallevia.EditorSDK.Forms.Label labelNoConfiguration;
        private System.Windows.Forms.LinkLabel linkLabelConfigure;
        private Zallevia.EditorSDK.Forms.TextBox textBoxRestart;
        private Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.IconboxUserControl iconboxResetData;
    }
}
