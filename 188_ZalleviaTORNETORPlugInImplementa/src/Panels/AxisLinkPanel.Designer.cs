namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Panels
{
	partial class AxisLinkPanel
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.valuePanelHandlingType = new Zallevia.EditorSDK.Forms.ValuePanel();
			this.axisLinkTable = new Zallevia.TORNETOR.PlugInImplementation.CMXR.Controls.AxisLinkTable();
			this.ghostBox1 = new Zallevia.EditorSDK.Forms.GhostBox();
			((System.ComponentModel.ISupportInitialize)(this.axisLinkTable)).BeginInit();
			this.ghostBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// valuePanelHandlingType
			// 
			this.valuePanelHandlingType.Command = null;
			this.valuePanelHandlingType.Editable = false;
			this.valuePanelHandlingType.EnumBinding = true;
			this.valuePanelHandlingType.LabelText = "valuePanelHandlingType";
			this.valuePanelHandlingType.LabelWidth = 144;
			this.valuePanelHandlingType.LinkedVar = null;
			this.valuePanelHandlingType.Location = new System.Drawing.Point(8, 16);
			this.valuePanelHandlingType.MaxValue = 0D;
			this.valuePanelHandlingType.MinValue = 0D;
			this.valuePanelHandlingType.Name = "valuePanelHandlingType";
			this.valuePanelHandlingType.ShowUnit = false;
			this.valuePanelHandlingType.Size = new System.Drawing.Size(384, 24);
			this.valuePanelHandlingType.TabIndex = 0;
			this.valuePanelHandlingType.TabStop = false;
			this.valuePanelHandlingType.UnitWidth = 40;
			this.valuePanelHandlingType.ValueBackColor = System.Drawing.SystemColors.Control;
			this.valuePanelHandlingType.ValueText = "";
			this.valuePanelHandlingType.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// axisLinkTable
			// 
			this.axisLinkTable.Autosort = false;
			this.axisLinkTable.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.axisLinkTable.ContextMenuStyle = SourceGrid2.ContextMenuStyle.None;
			this.axisLinkTable.CounterOffsetVar = null;
			this.axisLinkTable.DataSource = null;
			this.axisLinkTable.GridToolTipActive = true;
			this.axisLinkTable.IsAuxiliaryAxesTable = false;
			this.axisLinkTable.Location = new System.Drawing.Point(8, 48);
			this.axisLinkTable.Name = "axisLinkTable";
			this.axisLinkTable.RowHeaderColumn.DataStyle.ToolTipText = null;
			this.axisLinkTable.RowHeaderColumn.Editable = false;
			this.axisLinkTable.RowHeaderColumn.HeaderStyle.ToolTipText = null;
			this.axisLinkTable.Size = new System.Drawing.Size(536, 336);
			this.axisLinkTable.SmallImageList = null;
			this.axisLinkTable.SpecialKeys = SourceGrid2.GridSpecialKeys.Default;
			this.axisLinkTable.TabIndex = 1;
			// 
			// ghostBox1
			// 
			this.ghostBox1.ComponentsEnabled = true;
			this.ghostBox1.Controls.Add(this.valuePanelHandlingType);
			this.ghostBox1.Location = new System.Drawing.Point(8, 0);
			this.ghostBox1.Name = "ghostBox1";
			this.ghostBox1.Size = new System.Drawing.Size(400, 48);
			this.ghostBox1.TabIndex = 2;
			this.ghostBox1.TabStop = false;
			this.ghostBox1.Text = "GhostBox TM";
			this.ghostBox1.TranslationKey = null;
			// 
			// AxisLinkPanel
			// 
			this.Controls.Add(this.ghostBox1);
			this.Controls.Add(this.axisLinkTable);
			this.HelpInfo.Bookmark = "";
			this.HelpInfo.HelpFile = null;
			this.Name = "AxisLinkPanel";
			this.Size = new System.Drawing.Size(1433, 575);
			((System.ComponentModel.ISupportInitialize)(this.axisLinkTable)).EndInit();
			this.ghostBox1.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private Zallevia.EditorSDK.Forms.ValuePanel valuePanelHandlingType;
		private Zallevia.TORNETOR.PlugInImplementation.CMXR.Controls.AxisLinkTable axisLinkTable;
		private Zallevia.EditorSDK.Forms.GhostBox ghostBox1;
	}
}
