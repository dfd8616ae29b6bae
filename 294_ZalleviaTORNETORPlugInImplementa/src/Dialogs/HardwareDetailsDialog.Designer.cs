namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Dialogs
{
    partial class HardwareDetailsDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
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
        private void InitializeComponent()
        {
            this.sDataGridDetails = new Zallevia.EditorSDK.Forms.Grid.SDataGrid();
            this.textBoxColumnStyleParameter = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
            this.textBoxColumnStyleValue = new Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle();
            this.buttonClose = new Zallevia.EditorSDK.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.sDataGridDetails)).BeginInit();
            this.SuspendLayout();
            // 
            // sDataGridDetails
            // 
            this.sDataGridDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.sDataGridDetails.Autosort = false;
            this.sDataGridDetails.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.sDataGridDetails.ColumnStyles.AddRange(new Zallevia.EditorSDK.Forms.Grid.ColumnStyle[] {
            this.textBoxColumnStyleParameter,
            this.textBoxColumnStyleValue});
            this.sDataGridDetails.ContextMenuStyle = SourceGrid2.ContextMenuStyle.None;
            this.sDataGridDetails.GridToolTipActive = true;
            this.sDataGridDetails.HelpInfo.Bookmark = "DataGridDetails";
            this.sDataGridDetails.Location = new System.Drawing.Point(8, 8);
            this.sDataGridDetails.Name = "sDataGridDetails";
            this.sDataGridDetails.RowHeaderColumn.Comparer = null;
            this.sDataGridDetails.ShowColHeader = false;
            this.sDataGridDetails.ShowRowHeader = false;
            this.sDataGridDetails.Size = new System.Drawing.Size(336, 384);
            this.sDataGridDetails.SmallImageList = null;
            this.sDataGridDetails.SpecialKeys = ((SourceGrid2.GridSpecialKeys)(((((((((SourceGrid2.GridSpecialKeys.Arrows | SourceGrid2.GridSpecialKeys.Home) 
            | SourceGrid2.GridSpecialKeys.End) 
            | SourceGrid2.GridSpecialKeys.CtrlA) 
            | SourceGrid2.GridSpecialKeys.CtrlC) 
            | SourceGrid2.GridSpecialKeys.CtrlV) 
            | SourceGrid2.GridSpecialKeys.Space) 
            | SourceGrid2.GridSpecialKeys.Tab) 
            | SourceGrid2.GridSpecialKeys.PageDownUp)));
            this.sDataGridDetails.TabIndex = 0;
            // 
            // textBoxColumnStyleParameter
            // 
            this.textBoxColumnStyleParameter.Caption = "Parameter";
            this.textBoxColumnStyleParameter.Comparer = null;
            this.textBoxColumnStyleParameter.DataStyle.DisplayFormat.ReadOnly = false;
            this.textBoxColumnStyleParameter.DataStyle.EditFormat.ReadOnly = false;
            this.textBoxColumnStyleParameter.Editable = false;
            this.textBoxColumnStyleParameter.MappingName = "";
            this.textBoxColumnStyleParameter.Width = 178;
            // 
            // textBoxColumnStyleValue
            // 
            this.textBoxColumnStyleValue.Caption = "Value";
            this.textBoxColumnStyleValue.Comparer = null;
            this.textBoxColumnStyleValue.DataStyle.DisplayFormat.ReadOnly = false;
            this.textBoxColumnStyleValue.DataStyle.EditFormat.ReadOnly = false;
            this.textBoxColumnStyleValue.Editable = false;
            this.textBoxColumnStyleValue.MappingName = "";
            this.textBoxColumnStyleValue.Width = 154;
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.Command = null;
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.HelpInfo.Bookmark = "ButtonClose";
            this.buttonClose.Location = new System.Drawing.Point(272, 400);
            this.buttonClose.MouseDownCommand = null;
            this.buttonClose.MouseUpCommand = null;
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 23);
            this.buttonClose.TabIndex = 1;
            this.buttonClose.Text = "Close";
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // HardwareDetailsDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(354, 431);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.sDataGridDetails);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpInfo.Bookmark = "HardwareDetailsDialog";
            this.HelpInfo.HelpFile = "HardwareDetailsDialog";
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HardwareDetailsDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "HardwareDetailsDialog";
            ((System.ComponentModel.ISupportInitialize)(this.sDataGridDetails)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private Zallevia.EditorSDK.Forms.Button buttonClose;
        private Zallevia.EditorSDK.Forms.Grid.SDataGrid sDataGridDetails;
        private int m_axisIndex;
        private Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle textBoxColumnStyleParameter;
        private Zallevia.EditorSDK.Forms.Grid.TextBoxColumnStyle textBoxColumnStyleValue;
    }
}
