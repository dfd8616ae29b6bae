/*
 * Tab page that shows the handling type and a grid of tripod parameters bound to a data-source
 * string from the panel configuration. The grid stays read-only until the edit button toggles it.
 * The import button fills the main-axis parameters from a configuration file the user picks. The
 * data source is attached in InitSP and detached in CleanupSP, and validity comes from the tripod
 * parameter set itself.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Panels
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    using Zallevia.EditorSDK.Forms;
    using Zallevia.TORNETOR.PlugInBase.Drives;
    using Zallevia.TORNETOR.PlugInBase.Drives.Dialog;
    using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
    using Zallevia.TORNETOR.PlugInImplementation.CMXR.Classes;
    using Zallevia.TORNETOR.PlugInImplementation.CMXR.ConfigurationAccess;

    using Button = Zallevia.EditorSDK.Forms.Button;
    using MessageBox = Zallevia.TORNETOR.PlugInBase.Drives.Dialog.MessageBox;

    public class TripodPanel : DrivesMainPage
    {
        #region Private data members

        private ValuePanel valuePanelHandlingType;
        private CMXR.Controls.TripodTable table;
        private string dataSource;
        private Button buttonEditEnable;
        private GhostBox ghostBox1;
        /// <summary>
        /// Starts false, matching the table that the designer creates disabled; only
        /// buttonEditEnable toggles it.
        /// </summary>
        private bool isEditable;
        private Button buttonImport;

        private Container components = null;

        #endregion
        #region Public constructor
        /// <summary>
        /// Translation keys, the variable binding and help bookmarks are set after
        /// InitializeComponent, which assigns placeholder texts and empty help data.
        /// </summary>
        public TripodPanel(AxisLinkPanelConfiguration configuration)
        {
            this.InitializeComponent();

            valuePanelHandlingType.LabelTranslationKey = "AxisLink_HandlingType";
            buttonEditEnable.TranslationKey = "EnableEditing";
            buttonImport.TranslationKey = "DHParamters_Import";

            valuePanelHandlingType.ValueVar = Constants.Params.Cmxr.Handling.HandlingType.Fullname;

            valuePanelHandlingType.HelpInfo.Bookmark = "AxisLink_HandlingType";
            table.HelpInfo.Bookmark = table.Name;
            buttonEditEnable.HelpInfo.Bookmark = "EnableEditing";
            buttonImport.HelpInfo.Bookmark = "DHParamters_Import";
            this.HelpInfo.HelpFile = "Transformations";

            // Only stored here; the table is bound to it in InitSP.
            dataSource = configuration.DataSource;
        }

        #endregion

        #region Public methods
        public override bool IsValid()
        {
            return Constants.Params.Cmxr.Transformations.Tripod.IsValid(ServiceProvider);
        }

        #endregion

        #region Disposal
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }


        #endregion

        #region Designer generated component initialization
        private void InitializeComponent()
        {
            this.valuePanelHandlingType = new ValuePanel();
            this.table = new CMXR.Controls.TripodTable();
            this.buttonEditEnable = new Button();
            this.ghostBox1 = new GhostBox();
            this.buttonImport = new Button();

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
            this.valuePanelHandlingType.Location = new Point(8, 16);
            this.valuePanelHandlingType.MaxValue = 0;
            this.valuePanelHandlingType.MinValue = 0;
            this.valuePanelHandlingType.Name = "valuePanelHandlingType";
            this.valuePanelHandlingType.ShowUnit = false;
            this.valuePanelHandlingType.Size = new Size(384, 24);
            this.valuePanelHandlingType.TabIndex = 0;
            this.valuePanelHandlingType.TabStop = false;
            this.valuePanelHandlingType.UnitWidth = 40;
            this.valuePanelHandlingType.ValueText = "";
            this.valuePanelHandlingType.ValueTextAlign = HorizontalAlignment.Left;

            //
            // table
            //
            this.table.BorderStyle = BorderStyle.FixedSingle;
            this.table.ContextMenuStyle = SourceGrid2.ContextMenuStyle.None;
            this.table.DataSource = null;
            this.table.Enabled = false;
            this.table.GridToolTipActive = true;
            this.table.Location = new Point(8, 48);
            this.table.Name = "table";
            this.table.RowHeaderColumn.Editable = false;
            this.table.Size = new Size(536, 336);
            this.table.SpecialKeys = SourceGrid2.GridSpecialKeys.Default;
            this.table.TabIndex = 1;
            this.table.Resize += new EventHandler(this.table_Resize);

            //
            // buttonEditEnable
            //
            this.buttonEditEnable.Location = new Point(8, 392);
            this.buttonEditEnable.MouseDownCommand = null;
            this.buttonEditEnable.MouseUpCommand = null;
            this.buttonEditEnable.Name = "buttonEditEnable";
            this.buttonEditEnable.Size = new Size(180, 24);
            this.buttonEditEnable.TabIndex = 2;
            this.buttonEditEnable.Text = "buttonEditEnable";
            this.buttonEditEnable.Click += new EventHandler(this.buttonEditEnable_Click);

            //
            // ghostBox1
            //
            this.ghostBox1.ComponentsEnabled = true;
            this.ghostBox1.Controls.Add(this.valuePanelHandlingType);
            this.ghostBox1.Location = new Point(8, 0);
            this.ghostBox1.Name = "ghostBox1";
            this.ghostBox1.Size = new Size(400, 48);
            this.ghostBox1.TabIndex = 0;
            this.ghostBox1.TabStop = false;
            this.ghostBox1.Text = "ghostBox1";
            this.ghostBox1.TransKey = null;

            //
            // buttonImport
            //
            this.buttonImport.Location = new Point(200, 392);
            this.buttonImport.MouseDownCommand = null;
            this.buttonImport.MouseUpCommand = null;
            this.buttonImport.Name = "buttonImport";
            this.buttonImport.Size = new Size(180, 24);
            this.buttonImport.TabIndex = 3;
            this.buttonImport.Text = "buttonImport";
            this.buttonImport.Click += new EventHandler(this.buttonImport_Click);

            this.Controls.Add(this.buttonImport);
            this.Controls.Add(this.ghostBox1);
            this.Controls.Add(this.buttonEditEnable);
            this.Controls.Add(this.table);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "TripodPanel";
            this.Size = new Size(1085, 569);

            ((System.ComponentModel.ISupportInitialize)(this.table)).EndInit();
            this.ghostBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }


        #endregion
        #region Protected overrides
        protected override void InitSP()
        {
            base.InitSP();
            // The table gets its data source after base setup and loses it before base cleanup, so
            // it is bound only between the two.
            table.DataSource = dataSource;
        }

        protected override void CleanupSP()
        {
            table.DataSource = null;
            base.CleanupSP();
        }

        public override void OnSelection()
        {
            base.OnSelection();
            // Reapplies the current flag on every selection, so the cells and the button text
            // match isEditable.
            SetEditability();
        }


        #endregion
        #region Private methods
        private void table_Resize(object sender, EventArgs e)
        {
            // Keeps both buttons 8 pixels below the table; with the designer values of Y 48 and
            // height 336, this gives 392.
            buttonEditEnable.Location = new Point(buttonEditEnable.Location.X, table.Location.Y + table.Height + 8);
            buttonImport.Location = new Point(buttonImport.Location.X, table.Location.Y + table.Height + 8);
        }

        private void buttonEditEnable_Click(object sender, EventArgs e)
        {
            isEditable = !isEditable;
            SetEditability();
        }
        private void SetEditability()
        {
            table.Enabled = isEditable;
            // Starting at 1 leaves row 0 and column 0 untouched.
            for (int row = 1; row < table.RowsCount; row++)
            {
                for (int column = 1; column < table.ColumnsCount; column++)
                {
                    Zallevia.TORNETOR.PlugInImplementation.CMXR.Classes.SetGridCellsEditability.SetCellEditable(table, row, column, isEditable);
                }
            }

            if (isEditable)
            {
                // The button's text names the action the next click performs.
                buttonEditEnable.TranslationKey = "DisableEditing";
            }
            else
            {
                buttonEditEnable.TranslationKey = "EnableEditing";
            }
            table.Refresh();
        }

        private void buttonImport_Click(object sender, EventArgs e)
        {
            OpenFileDialog openDialog = new OpenFileDialog();
            DialogResult result = openDialog.ShowDialog(this);

            if (result == DialogResult.OK)
            {
                try
                {
                    IConfigurationAccess configAcc = ConfigurationAccessFactory.CreateConfiguration();

                    using (System.IO.TextReader reader = new System.IO.StreamReader(openDialog.OpenFile()))
                    {
                        configAcc.ReadConfiguration(reader);
                        reader.Close();
                    }

                    // A missing section or key, or text that is not an invariant-culture number,
                    // throws and ends in the error message below.
                    IConfigurationSection configSecTra = configAcc["MC.TRIPOD:0.Geometry"];

                    int i = 0;
                    // For the axis at index i, the keys are the parameter name plus i, while LL
                    // uses i + 1. So the first axis reads F10 to P30 and LL1, and the second reads
                    // F11 to P31 and LL2. Values are set one at a time, so a failure partway
                    // through leaves earlier values changed.
                    foreach (Constants.Types.TypeDHParametersTripod dhParam in Constants.Params.Cmxr.Transformations.Tripod.MainAxes.GetEnumerator(ServiceProvider))
                    {
                        dhParam.F1.SetValue(ServiceProvider, double.Parse(configSecTra["F1" + i].Value, System.Globalization.CultureInfo.InvariantCulture));
                        dhParam.F2.SetValue(ServiceProvider, double.Parse(configSecTra["F2" + i].Value, System.Globalization.CultureInfo.InvariantCulture));
                        dhParam.F3.SetValue(ServiceProvider, double.Parse(configSecTra["F3" + i].Value, System.Globalization.CultureInfo.InvariantCulture));
                        dhParam.D1.SetValue(ServiceProvider, double.Parse(configSecTra["D1" + i].Value, System.Globalization.CultureInfo.InvariantCulture));
                        dhParam.D2.SetValue(ServiceProvider, double.Parse(configSecTra["D2" + i].Value, System.Globalization.CultureInfo.InvariantCulture));
                        dhParam.D3.SetValue(ServiceProvider, double.Parse(configSecTra["D3" + i].Value, System.Globalization.CultureInfo.InvariantCulture));
                        dhParam.P1.SetValue(ServiceProvider, double.Parse(configSecTra["P1" + i].Value, System.Globalization.CultureInfo.InvariantCulture));
                        dhParam.P2.SetValue(ServiceProvider, double.Parse(configSecTra["P2" + i].Value, System.Globalization.CultureInfo.InvariantCulture));
                        dhParam.P3.SetValue(ServiceProvider, double.Parse(configSecTra["P3" + i].Value, System.Globalization.CultureInfo.InvariantCulture));
                        dhParam.LL.SetValue(ServiceProvider, double.Parse(configSecTra["LL" + (i + 1)].Value, System.Globalization.CultureInfo.InvariantCulture));
                        i++;
                    }
                    // Shown only after every main axis was set without an exception.
                    MessageBox.Show(this, ServiceProvider, "TransformationsPanel_ImportSuccess", "MessageBoxTitle_Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch
                {
                    MessageBox.Show(this, ServiceProvider, "TransformationsPanel_ImportError", "MessageBoxTitle_Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        #endregion
    }
}
