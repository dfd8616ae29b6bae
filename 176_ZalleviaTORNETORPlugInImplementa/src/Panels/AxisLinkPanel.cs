/*
 * Shows a read-only handling type value above an axis link table. The constructor copies the data
 * source and counter offset variable names from its configuration. These are bound to the table
 * only in InitSP, and the data source is cleared again in CleanupSP. An auxiliary-axis
 * configuration switches the table into auxiliary mode. Validity comes from the global variable
 * named by the data source. Copy yields nothing and paste ignores its input.
 */
using System.Windows.Forms;
using System.Drawing;
using Zallevia.Common.Translation;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.CopyPaste;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Struct;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Controls;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Variables;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Panels
{
	/// <summary>
	/// Summary description for AxisLinkPanel.
	/// </summary>
    public class AxisLinkPanel : DrivesMainPage
    {
        private ValuePanel valuePanelHandlingType;
        private AxisLinkTable axisLinkTable;
        private string dataSource;
        private string counterOffsetVar;
        private GhostBox ghostBox1;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public AxisLinkPanel(AxisLinkPanelConfiguration configuration)
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();
            valuePanelHandlingType.LabelTranslationKey = "AxisLink_HandlingType";
            valuePanelHandlingType.ValueVar = Constants.Params.Cmxr.Handling.HandlingType.Fullname;
            valuePanelHandlingType.HelpInfo.Bookmark = "AxisLink_HandlingType";
            axisLinkTable.HelpInfo.Bookmark = axisLinkTable.Name;
            // Both names are only stored here; the table gets them in InitSP.
            dataSource = configuration.DataSource;
            counterOffsetVar = configuration.CounterOffsetVar;
            // Any AuxiliaryAxisLinkPanelConfiguration, including subclasses, switches the table to
            // auxiliary axes; any other configuration leaves the default.
            if (configuration is AuxiliaryAxisLinkPanelConfiguration)
                axisLinkTable.IsAuxiliaryAxesTable = true;

            HelpInfo.HelpFile = GetType().Name;
        }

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
        public override bool IsValid()
        {
            // The global variable is looked up by the data source name, and its Valid flag decides
            // validity.
            return ServiceProvider.GlobalVariables[dataSource].Valid;
        }
        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.valuePanelHandlingType = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.axisLinkTable = new Zallevia.TORNETOR.PlugInImplementation.CMXR.Controls.AxisLinkTable();
            this.ghostBox1 = new Zallevia.EditorSDK.Forms.GhostBox();
            ((System.ComponentModel.ISupportInitialize)(this.axisLinkTable)).BeginInit();
            this.ghostBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // valuePanelHandlingType
            // 
            this.valuePanelHandlingType.Editable = false;
            this.valuePanelHandlingType.EnumBinding = true;
            this.valuePanelHandlingType.LabelText = "valuePanelHandlingType";
            this.valuePanelHandlingType.LabelWidth = 144;
            this.valuePanelHandlingType.LinkedVar = null;
            this.valuePanelHandlingType.Location = new System.Drawing.Point(8, 16);
            this.valuePanelHandlingType.MaxValue = 0;
            this.valuePanelHandlingType.MinValue = 0;
            this.valuePanelHandlingType.Name = "valuePanelHandlingType";
            this.valuePanelHandlingType.ShowUnit = false;
            this.valuePanelHandlingType.Size = new System.Drawing.Size(384, 24);
            this.valuePanelHandlingType.TabIndex = 0;
            this.valuePanelHandlingType.TabStop = false;
            this.valuePanelHandlingType.UnitWidth = 40;
            this.valuePanelHandlingType.ValueText = "";
            this.valuePanelHandlingType.ValueTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // axisLinkTable
            // 
            this.axisLinkTable.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.axisLinkTable.ContextMenuStyle = SourceGrid2.ContextMenuStyle.None;
            this.axisLinkTable.CounterOffsetVar = null;
            this.axisLinkTable.DataSource = null;
            this.axisLinkTable.GridToolTipActive = true;
            this.axisLinkTable.Location = new System.Drawing.Point(8, 48);
            this.axisLinkTable.Name = "axisLinkTable";
            this.axisLinkTable.RowHeaderColumn.Editable = false;
            this.axisLinkTable.Size = new System.Drawing.Size(536, 336);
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
            this.ghostBox1.Text = "ghostBox1";
            this.ghostBox1.TransKey = null;
            // 
            // AxisLinkPanel
            // 
            this.Controls.Add(this.ghostBox1);
            this.Controls.Add(this.axisLinkTable);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "AxisLinkPanel";
            this.Size = new System.Drawing.Size(1062, 604);
            ((System.ComponentModel.ISupportInitialize)(this.axisLinkTable)).EndInit();
            this.ghostBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        protected override void InitSP()
        {
            base.InitSP();
            // The table is bound only while the page is set up, and it gets the counter offset
            // variable before the data source.
            axisLinkTable.CounterOffsetVar = counterOffsetVar;
            axisLinkTable.DataSource = dataSource;
        }
        protected override void CleanupSP()
        {
            // Only the data source is detached, and CounterOffsetVar is kept; the next InitSP
            // assigns both again.
            axisLinkTable.DataSource = null;
            base.CleanupSP();
        }

        public override CopyPasteVariable[] GetCopyVariables()
        {
            // Returning null means this page offers no variables to copy.
            return null;
        }

        public override void PasteVariables(CopyPasteVariable[] pastedVariables)
        {
        }
    }
}
