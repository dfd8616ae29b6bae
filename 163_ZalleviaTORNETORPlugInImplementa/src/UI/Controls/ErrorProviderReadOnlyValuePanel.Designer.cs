namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls
{
    using System.Drawing;
    using System.Windows.Forms;

    partial class ErrorProviderReadOnlyValuePanel
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private EditorSDK.Forms.Label labelLabel;
        private EditorSDK.Forms.TextBox textBoxValue;
        private TableLayoutPanel tableLayoutPanel;
        private EditorSDK.Forms.Label labelUnit;      
        private ToolTip toolTip;
        private ErrorProvider errorProvider;

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.labelLabel = new EditorSDK.Forms.Label();
            this.labelUnit = new EditorSDK.Forms.Label();
            this.textBoxValue = new EditorSDK.Forms.TextBox();            
            this.tableLayoutPanel = new TableLayoutPanel();
            this.tableLayoutPanel.SuspendLayout();            
            this.SuspendLayout();

            this.labelLabel.Anchor = ((AnchorStyles)(AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right));
            this.labelLabel.BackColor = Color.Transparent;
            this.labelLabel.DisplayFormat.ReadOnly = false;
            this.labelLabel.Location = new System.Drawing.Point(0, 3);
            this.labelLabel.Margin = new Padding(0, 3, 3, 0);
            this.labelLabel.Name = "labelLabel";
            this.labelLabel.Size = new Size(97, 21);
            this.labelLabel.TabIndex = 0;
            this.labelLabel.TextVarLink = null;

            this.labelUnit.Anchor = ((AnchorStyles)(AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right));
            this.labelUnit.BackColor = Color.Transparent;
            this.labelUnit.DisplayFormat.ReadOnly = false;
            this.labelUnit.Location = new System.Drawing.Point(266, 3);
            this.labelUnit.Margin = new Padding(6, 3, 0, 0);
            this.labelUnit.Name = "labelUnit";
            this.labelUnit.Size = new Size(34, 14);
            this.labelUnit.TabIndex = 1;
            this.labelUnit.TextVarLink = null;

            this.textBoxValue.BackColor = SystemColors.Control;
            this.textBoxValue.BorderStyle = BorderStyle.None;
            this.textBoxValue.DisplayFormat.ReadOnly = false;
            this.textBoxValue.Dock = DockStyle.Fill;
            this.textBoxValue.EditFormat.ReadOnly = false;
            this.textBoxValue.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, (byte)(0));
            this.textBoxValue.Location = new System.Drawing.Point(103, 3);
            this.textBoxValue.Name = "textBoxValue";
            this.textBoxValue.ReadOnly = true;
            this.textBoxValue.Size = new Size(154, 13);
            this.textBoxValue.TabIndex = 2;
            this.textBoxValue.TabStop = false;
            this.textBoxValue.TextAlign = HorizontalAlignment.Right;
            this.textBoxValue.ValueVarLink = null;           
            this.textBoxValue.TextChanged += textBoxValue_TextChanged;
            
            this.tableLayoutPanel.ColumnCount = 3;
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 40F));                                               
            this.tableLayoutPanel.Controls.Add(this.textBoxValue, 1, 0);
            this.tableLayoutPanel.Controls.Add(this.labelLabel, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.labelUnit, 2, 0);
            this.tableLayoutPanel.Dock = DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 1;
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));            
            this.tableLayoutPanel.Size = new Size(300, 24);
            this.tableLayoutPanel.TabIndex = 3;
            this.tableLayoutPanel.BackColorChanged += tableLayoutPanel_BackColorChanged;
            
            this.toolTip = new ToolTip(this.components);                        
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "ErrorProviderReadOnlyValuePanel";
            this.Size = new Size(300, 24);
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
