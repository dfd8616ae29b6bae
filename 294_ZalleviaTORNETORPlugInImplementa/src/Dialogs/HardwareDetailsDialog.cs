/*
 * Shows a modal, read-only grid of the automatically identified cylinder, sensor and valve
 * parameters for one Cmax axis. The static ShowDialog creates the dialog, sets the axis index and
 * then the service provider, and disposes the form when the modal loop ends. InitSP subscribes to
 * the axis's AutoHardwareIdentification variable and fills the grid. Each change notification
 * rebuilds the whole grid, and CleanupSP removes the subscription. FillGrid lays out three
 * sections, each a shaded header row followed by value rows that the Fill*Row helpers build
 * through CustomCellFactory.
 */
using System;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls;
using SourceGrid2.Cells.Real;
using Zallevia.EditorSDK.Forms.Grid;
using System.Windows.Forms;
using System.Drawing;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Dialogs
{
    public partial class HardwareDetailsDialog : CMAXBaseDialog
    {
        public HardwareDetailsDialog()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }


        #region HELPERS

        /// <summary>
        /// Zero-based index into Params.CMAX.Axis. Every grid row and the change subscription read
        /// it, so it must be set before InitSP runs.
        /// </summary>
        int AxisIndex
        {
            get { return m_axisIndex; }
            set { m_axisIndex = value; }
        }

        /// <summary>
        /// Show dialog
        /// </summary>
        /// <param name="provider"></param>
        /// <param name="owner">owner form</param>
        /// <param name="axisIndex">Zero based axis index of Cmax hardware</param>
        /// <returns></returns>
        public static DialogResult ShowDialog(IWin32Window owner, IEditorServiceProvider provider, int axisIndex)
        {
            // The using block disposes the form after the modal loop returns, because a form shown
            // with ShowDialog is not disposed when it closes.
            using (HardwareDetailsDialog dia = new HardwareDetailsDialog())
            {
                // AxisIndex is assigned first, since InitSP and FillGrid use it to select the
                // axis.
                dia.AxisIndex = axisIndex;
                dia.ServiceProvider = provider;

                // Returns Cancel when the user closes through the Close button or Escape, because
                // that button's DialogResult is Cancel and it is the form's CancelButton.
                return dia.ShowDialog(owner);
            }
        }


        #endregion


        #region SERVICE PROVIDER FUNCTIONS

        protected override void InitSP()
        {
            base.InitSP();
            buttonClose.TranslationKey = Translations.Close.ID;
            this.Text = Translations.DialogHardwareDetailsTitle.TranslatedMsg;

            // Subscribing here lets the grid refresh whenever the identification data changes
            // while the dialog is open. CleanupSP must undo this.
            Params.CMAX.Axis[AxisIndex].Device.AutoHardwareIdentification.GetVar().ValueChanged += new EventHandler(AutoHardwareIdentification_ValueChanged);

            FillGrid();
        }

        protected override void CleanupSP()
        {
            // A newly created delegate still removes the earlier subscription, because delegates
            // compare equal when they target the same instance and method. Without this, the
            // variable's event would keep referencing the dialog after it closes.
            Params.CMAX.Axis[AxisIndex].Device.AutoHardwareIdentification.GetVar().ValueChanged -= new EventHandler(AutoHardwareIdentification_ValueChanged);

            base.CleanupSP();
        }

        #endregion


        #region FILL GRID

        /// <summary>
        /// Rebuilds every cell on each call, so it serves both the first fill and each refresh.
        /// Redim(20, 3) gives rows 0–19 and columns 0–2, but only rows 1–19 and columns 1–2 are
        /// filled: column 1 holds the translated label and column 2 holds the value. Adding a row
        /// means raising the row count in Redim.
        /// </summary>
        void FillGrid()
        {
            // fill grid with data
            sDataGridDetails.Redim(20, 3);

            // cylinder
            FillHeaderRow(1, Translations.DialogHardwareDetailsCylinder.ID);
            // Each value row passes the parameter's FullName path string, not its value.
            // CustomCellFactory builds the column-2 cell from that path.
            FillEnumRow(2, Translations.DialogHardwareDetailsCylinderType.ID, Params.CMAX.Axis[AxisIndex].Device.AutoHardwareIdentification.Cylinder.Type.FullName);
            FillDoubleRow(3, Translations.DialogHardwareDetailsDiameter.ID, Params.CMAX.Axis[AxisIndex].Device.AutoHardwareIdentification.Cylinder.Diameter.FullName);
            FillDoubleRow(4, Translations.DialogHardwareDetailsCylinderNominalLength.ID, Params.CMAX.Axis[AxisIndex].Device.AutoHardwareIdentification.Cylinder.NominalLength.FullName);
            FillDoubleRow(5, Translations.DialogHardwareDetailsPistonRodDiameter.ID, Params.CMAX.Axis[AxisIndex].Device.AutoHardwareIdentification.Cylinder.PistonRodDiameter.FullName);
            FillDoubleRow(6, Translations.DialogHardwareDetailsCylinderUsableLength.ID, Params.CMAX.Axis[AxisIndex].Device.AutoHardwareIdentification.Cylinder.UsableLength.FullName);

            // sensor
            FillHeaderRow(7, Translations.DialogHardwareDetailsSensor.ID);
            FillEnumRow(8, Translations.DialogHardwareDetailsSensorType.ID, Params.CMAX.Axis[AxisIndex].Device.AutoHardwareIdentification.Sensor.Type.FullName);
            FillDoubleRow(9, Translations.DialogHardwareDetailsSensorLength.ID, Params.CMAX.Axis[AxisIndex].Device.AutoHardwareIdentification.Sensor.Length.FullName);
            // Serial numbers and firmware or hardware versions use the hex cell, while resolution,
            // sampling time and additional info use the unsigned-integer cell.
            FillHexRow(10, Translations.DialogHardwareDetailsSensorSerialNumber.ID, Params.CMAX.Axis[AxisIndex].Device.AutoHardwareIdentification.Sensor.SerialNumber.FullName);
            FillUIntRow(11, Translations.DialogHardwareDetailsSensorResolution.ID, Params.CMAX.Axis[AxisIndex].Device.AutoHardwareIdentification.Sensor.Resolution.DeviceValue.FullName);
            FillUIntRow(12, Translations.DialogHardwareDetailsSamplingTime.ID, Params.CMAX.Axis[AxisIndex].Device.AutoHardwareIdentification.Sensor.SamplingTime.FullName);
            FillUIntRow(13, Translations.DialogHardwareDetailsAdditionalInfo.ID, Params.CMAX.Axis[AxisIndex].Device.AutoHardwareIdentification.Sensor.Info.FullName);
            FillHexRow(14, Translations.DialogHardwareDetailsFirmwareVersion.ID, Params.CMAX.Axis[AxisIndex].Device.AutoHardwareIdentification.Sensor.FirmwareVersion.FullName);

            // valve
            FillHeaderRow(15, Translations.DialogHardwareDetailsValve.ID);
            FillEnumRow(16, Translations.DialogHardwareDetailsValveType.ID, Params.CMAX.Axis[AxisIndex].Device.AutoHardwareIdentification.Valve.Type.FullName);
            FillHexRow(17, Translations.DialogHardwareDetailsValveSerialNumber.ID, Params.CMAX.Axis[AxisIndex].Device.AutoHardwareIdentification.Valve.SerialNumber.FullName);
            FillHexRow(18, Translations.DialogHardwareDetailsFirmwareVersion.ID, Params.CMAX.Axis[AxisIndex].Device.AutoHardwareIdentification.Valve.FirmwareVersion.FullName);
            FillHexRow(19, Translations.DialogHardwareDetailsHardwareVersion.ID, Params.CMAX.Axis[AxisIndex].Device.AutoHardwareIdentification.Valve.HardwareVersion.FullName);

            sDataGridDetails.ShowRowHeader = false;
        }


        // Header: Cylinder, Sensor, Valve
        private void FillHeaderRow(int rowNumber, string fieldTransKey)
        {
            // Both cells of a header row get the ControlLight background, so each section title
            // reads as a band across the grid. Column 2 receives an empty cell rather than being
            // left unset.
            Cell cell = CustomCellFactory.CreateRowHeaderCell(ServiceProvider, fieldTransKey);
            cell.VisualModel.BackColor = SystemColors.ControlLight;
            sDataGridDetails[rowNumber, 1] = cell;

            cell = CustomCellFactory.CreateCell(string.Empty);
            cell.VisualModel.BackColor = SystemColors.ControlLight;
            sDataGridDetails[rowNumber, 2] = cell;
        }


        // fills a row with a label header and a text box for a Cmax:DeviceValue<UInt32> value
        private void FillHexRow(int rowNumber, string fieldTransKey, string autoHardwareValueString)
        {
            sDataGridDetails[rowNumber, 1] = CustomCellFactory.CreateRowHeaderCell(ServiceProvider, fieldTransKey);
            // The value cell goes into column 2 of the same row. The Unidentified translation key
            // is handed to the factory along with the path.
            CustomCellFactory.FillHexValueCell(ServiceProvider, sDataGridDetails, autoHardwareValueString, rowNumber, 2, Translations.DialogHardwareSynchronizationUnidentified.ID);
        }


        // fills a row with a label header and an combo box bound to a Cmax:Int32 type value
        private void FillEnumRow(int rowNumber, string fieldTransKey, string autoHardwareValueString)
        {
            sDataGridDetails[rowNumber, 1] = CustomCellFactory.CreateRowHeaderCell(ServiceProvider, fieldTransKey);
            // Unlike the other helpers, FillEnumCell takes the row and column before the path
            // string, and it receives the UnidentifiedType key instead of Unidentified.
            CustomCellFactory.FillEnumCell(ServiceProvider, sDataGridDetails, rowNumber, 2, autoHardwareValueString, Translations.DialogHardwareSynchronizationUnidentifiedType.ID);
        }


        // fills a row with a label header and a text box for a Cmax:DeviceValue<Double> value
        private void FillDoubleRow(int rowNumber, string fieldTransKey, string autoHardwareValueString)
        {
            sDataGridDetails[rowNumber, 1] = CustomCellFactory.CreateRowHeaderCell(ServiceProvider, fieldTransKey);
            CustomCellFactory.FillDoubleValueCell(ServiceProvider, sDataGridDetails, autoHardwareValueString, rowNumber, 2, Translations.DialogHardwareSynchronizationUnidentified.ID);
        }


        // fills a row with a label header and a text box for a Cmax:DeviceValue<UInt32> value
        private void FillUIntRow(int rowNumber, string fieldTransKey, string autoHardwareValueString)
        {
            sDataGridDetails[rowNumber, 1] = CustomCellFactory.CreateRowHeaderCell(ServiceProvider, fieldTransKey);
            CustomCellFactory.FillUIntValueCell(ServiceProvider, sDataGridDetails, autoHardwareValueString, rowNumber, 2, Translations.DialogHardwareSynchronizationUnidentified.ID);
        }

        #endregion


        private void buttonClose_Click(object sender, System.EventArgs e)
        {
            // In the modal case, the result is Cancel, which comes from the button's DialogResult
            // set in the designer.
            this.Close();
        }

        void AutoHardwareIdentification_ValueChanged(object sender, EventArgs e)
        {
            // Runs whenever the identification variable changes. The whole grid is rebuilt rather
            // than individual cells being updated.
            FillGrid();
        }

    }
}
