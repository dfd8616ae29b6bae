namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls
{
    using System.ComponentModel;
	using System.Windows.Forms;

	partial class LimitToolTipValuePanel
	{
        private IContainer components = null;

        /// <summary>
        /// Releases the resources used by the control.
        /// </summary>
        /// <param name="disposing">true to release managed resources.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                this.toolTip.Popup -= this.toolTip_Popup;
                this.toolTip.Draw -= this.toolTip_Draw;
                this.toolTip.Dispose();
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.labelLabel = new Zallevia.EditorSDK.Forms.Label();
            this.labelUnit = new Zallevia.EditorSDK.Forms.Label();
            this.textBoxValue = new Zallevia.EditorSDK.Forms.TextBox();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelLabel
            // 
            this.labelLabel.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right));
            this.labelLabel.BackColor = System.Drawing.SystemColors.Control;
            this.labelLabel.DisplayFormat.ReadOnly = false;
            this.labelLabel.Location = new System.Drawing.Point(0, 3);
            this.labelLabel.Margin = new System.Windows.Forms.Padding(0, 3, 3, 0);
            this.labelLabel.Name = "labelLabel";
            this.labelLabel.Size = new System.Drawing.Size(97, 21);
            this.labelLabel.TabIndex = 0;
            this.labelLabel.TextVarLink = null;
            // 
            // labelUnit
            // 
            this.labelUnit.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) 
                        | AnchorStyles.Right));
            this.labelUnit.BackColor = System.Drawing.SystemColors.Control;
            this.labelUnit.DisplayFormat.ReadOnly = false;
            this.labelUnit.Location = new System.Drawing.Point(266, 3);
            this.labelUnit.Margin = new System.Windows.Forms.Padding(6, 3, 0, 0);
            this.labelUnit.Name = "labelUnit";
            this.labelUnit.Size = new System.Drawing.Size(34, 18);
            this.labelUnit.TabIndex = 1;
            this.labelUnit.TextVarLink = null;
            // 
            // textBoxValue
            // 
            this.textBoxValue.DisplayFormat.ReadOnly = false;
            this.textBoxValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxValue.EditFormat.ReadOnly = false;
            this.textBoxValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxValue.Location = new System.Drawing.Point(100, 0);
            this.textBoxValue.Margin = new System.Windows.Forms.Padding(0);
            this.textBoxValue.Name = "textBoxValue";
            this.textBoxValue.Size = new System.Drawing.Size(160, 20);
            this.textBoxValue.TabIndex = 2;
            this.textBoxValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxValue.ValueVarLink = null;
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 3;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel.Controls.Add(this.textBoxValue, 1, 0);
            this.tableLayoutPanel.Controls.Add(this.labelLabel, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.labelUnit, 2, 0);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 1;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(300, 24);
            this.tableLayoutPanel.TabIndex = 3;
            this.tableLayoutPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.tableLayoutPanel_Paint);
            // 
            // LimitToolTipValuePanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "LimitToolTipValuePanel";
            this.Size = new System.Drawing.Size(300, 24);
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);

		}
	    #endregion
		
		#region Controls

		private Zallevia.EditorSDK.Forms.Label labelLabel;
		private Zallevia.EditorSDK.Forms.Label labelUnit;
		private Zallevia.EditorSDK.Forms.TextBox textBoxValue;
        private TableLayoutPanel tableLayoutPanel;

		#endregion
	}
}
