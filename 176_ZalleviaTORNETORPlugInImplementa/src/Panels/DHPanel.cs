/*
 * Shows the read-only handling type above a DHTable of DH transformation parameters, with a button
 * that switches the table between locked and editable. The constructor copies the data source and
 * offset variable from the configuration into fields. InitSP later passes them to the table, and
 * CleanupSP detaches the data source. The edit state lives in one flag: SetEditability applies it
 * to the table and its inner cells whenever the button is clicked or the page is selected.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Panels
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    using Zallevia.EditorSDK.Forms;
    using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
    using Zallevia.TORNETOR.PlugInImplementation.CMXR.Classes;
    using Zallevia.TORNETOR.PlugInImplementation.CMXR.Controls;
    using Zallevia.TORNETOR.PlugInImplementation.CMXR.Grid;

    /// <summary>
    ///  Page showing the handling type and the DH transformation parameters.
    /// </summary>
    public class DHPanel : CmxrMainPage
    {
        #region Fields

        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private Container components = null;
        private ValuePanel valuePanelHandlingType;
        private DHTable table;

        private Zallevia.EditorSDK.Data.Variable dataSource;
        private Zallevia.EditorSDK.Data.Variable counterOffsetVar;
        private Zallevia.EditorSDK.Forms.Button buttonEditEnable;
        /// <summary>
        /// Defaults to false, so the table starts locked; the value persists across page selections
        /// because OnSelection only reapplies it.
        /// </summary>
        private bool isEditable;
        private Zallevia.EditorSDK.Forms.GhostBox ghostBox1;
        #endregion

        #region Constructors and destructor

        /// <summary>
        /// Initializes a new instance of the <see cref="DHPanel"/> class. 
        /// </summary>
        public DHPanel(AxisLinkPanelConfiguration configuration)
        {
            // Required designer initialization
            this.InitializeComponent();

            this.valuePanelHandlingType.LabelTranslationKey = "AxisLinkHandlingType";
            buttonEditEnable.TranslationKey = "EnableEditing";

            this.valuePanelHandlingType.HelpInfo.Bookmark = "AxisLinkHandlingType";
            table.HelpInfo.Bookmark = table.Name;
            buttonEditEnable.HelpInfo.Bookmark = "EnableEditing";
            this.HelpInfo.HelpFile = "Transformations";

            // Kept in fields until InitSP, because the table is bound to data only once the
            // service provider is available.
            this.dataSource = configuration.DataSource;
            this.counterOffsetVar = configuration.CounterOffsetVar;
        }

        #endregion

        #region Disposal

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Validate the content of the panels. Checks for inconsistencies in parameters and informs the user in case
        /// any invalid state is detected.
        /// </summary>
        /// <returns>True, if panel states indicate a proper configuration of the device, false, otherwise.</returns>
        public override bool IsValid()
        {
            // Validity comes only from the DH variable's Valid flag; the handling type and the
            // table state play no part.
            return Params.Cmxr.Transformations.DH.GetVar().Valid;
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify 
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.valuePanelHandlingType = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.table = new Zallevia.TORNETOR.PlugInImplementation.CMXR.Controls.DHTable();
            this.buttonEditEnable = new Zallevia.EditorSDK.Forms.Button();
            this.ghostBox1 = new Zallevia.EditorSDK.Forms.GhostBox();
            ((System.ComponentModel.ISupportInitialize)(this.table)).BeginInit();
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
            // table
            // 
            this.table.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.table.ContextMenuStyle = SourceGrid2.ContextMenuStyle.None;
            this.table.CounterOffsetVar = null;
            this.table.DataSource = null;
            this.table.Enabled = false;
            this.table.GridToolTipActive = true;
            this.table.Location = new System.Drawing.Point(8, 48);
            this.table.Name = "table";
            this.table.RowHeaderColumn.Editable = false;
            this.table.Size = new System.Drawing.Size(536, 336);
            this.table.SpecialKeys = ((SourceGrid2.GridSpecialKeys)((((((((((SourceGrid2.GridSpecialKeys.Ctrl_C | SourceGrid2.GridSpecialKeys.Ctrl_V)
                        | SourceGrid2.GridSpecialKeys.Ctrl_X)
                        | SourceGrid2.GridSpecialKeys.Delete)
                        | SourceGrid2.GridSpecialKeys.Arrows)
                        | SourceGrid2.GridSpecialKeys.Tab)
                        | SourceGrid2.GridSpecialKeys.PageDownUp)
                        | SourceGrid2.GridSpecialKeys.Enter)
                        | SourceGrid2.GridSpecialKeys.Escape)
                        | SourceGrid2.GridSpecialKeys.Control)
                        | SourceGrid2.GridSpecialKeys.Shift));
            this.table.TabIndex = 1;
            this.table.Resize += new System.EventHandler(this.table_Resize);
            // 
            // buttonEditEnable
            // 
            this.buttonEditEnable.Location = new System.Drawing.Point(8, 392);
            this.buttonEditEnable.MouseDownCommand = null;
            this.buttonEditEnable.MouseUpCommand = null;
            this.buttonEditEnable.Name = "buttonEditEnable";
            this.buttonEditEnable.Size = new System.Drawing.Size(180, 24);
            this.buttonEditEnable.TabIndex = 2;
            this.buttonEditEnable.Text = "buttonEditEnable";
            this.buttonEditEnable.Click += new System.EventHandler(this.buttonEditEnable_Click);
            // 
            // ghostBox1
            // 
            this.ghostBox1.ComponentsEnabled = true;
            this.ghostBox1.Controls.Add(this.valuePanelHandlingType);
            this.ghostBox1.Location = new System.Drawing.Point(8, 0);
            this.ghostBox1.Name = "ghostBox1";
            this.ghostBox1.Size = new System.Drawing.Size(400, 48);
            this.ghostBox1.TabIndex = 0;
            this.ghostBox1.TabStop = false;
            this.ghostBox1.Text = "ghostBox1";
            this.ghostBox1.TransKey = null;
            // 
            // DHPanel
            // 
            this.Controls.Add(this.ghostBox1);
            this.Controls.Add(this.buttonEditEnable);
            this.Controls.Add(this.table);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "DHPanel";
            this.Size = new System.Drawing.Size(1085, 569);
            ((System.ComponentModel.ISupportInitialize)(this.table)).EndInit();
            this.ghostBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        protected override void InitSP()
        {
            base.InitSP();

            // Binds the handling-type display to its parameter; the panel is set non-editable in
            // InitializeComponent, so it only shows the value.
            this.valuePanelHandlingType.ValueVarLink = Params.Cmxr.Handling.HandlingType;
            // The offset variable is set before the data source, matching the order in which the
            // table receives its settings.
            this.table.CounterOffsetVar = counterOffsetVar;
            this.table.DataSource = dataSource;
        }

        protected override void CleanupSP()
        {
            // Only the data source is detached here; the offset variable stays on the table until
            // the next InitSP overwrites it.
            this.table.DataSource = null;

            base.CleanupSP();
        }

        public override void OnSelection()
        {
            base.OnSelection();

            // Reapplied on every selection so the table's enabled state and cell editability
            // always match the current flag.
            SetEditability();
        }

        #region Events handlers
        private void table_Resize(object sender, EventArgs e)
        {
            // Keeps the button 8 pixels below the table's bottom edge at its current X position
            // when the table changes height.
            this.buttonEditEnable.Location = new Point(this.buttonEditEnable.Location.X,this.table.Location.Y+this.table.Height+8);
        }

        private void buttonEditEnable_Click(object sender, EventArgs e)
        {
            isEditable = !isEditable;

            SetEditability();
        }
        #endregion

        private void SetEditability()
        {
            this.table.Enabled = isEditable;

            // Skips row 0 and the first two and last columns; with 5 columns only columns 2 and 3
            // of rows 1 onward are toggled.
            for (int i = 1; i < table.RowsCount; ++i)
            {
                for (int j = 2; j < table.ColumnsCount - 1; ++j)
                {
                    SetGridCellsEditability.SetCellEditable(table,i,j,isEditable);
                }
            }

            // The button label names the next action, so it reads as the opposite of the current
            // state.
            if (isEditable)
                buttonEditEnable.TranslationKey = "DisableEditing";
            else
                buttonEditEnable.TranslationKey = "EnableEditing";

            // Redraws the table so the changed cell editability shows at once.
            table.Refresh();
        }
    }
}
