/*
 * Base class for the axis-specific hardware synchronization wizard pages. It resolves the axis
 * from the owning HardwareSynchronizationWizard and fills four-column comparison grid rows: a
 * header, then detected hardware, device and project values. Each Fill*Row method writes the
 * header cell and three typed value cells through CustomCellFactory, then optionally compares the
 * values and colours the row. The value strings are names of global variables that are read
 * through ServiceProvider.GlobalVariables when highlighting.
 */
using System.Drawing;
using System.Windows.Forms;
using Zallevia.Common.ServiceProviderInterface;
using Zallevia.Common.Translation;
using Zallevia.TORNETOR.PlugInBase.Drives.Dialog.Wizard;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls;
using Zallevia.TORNETOR.PlugInBase.Drives.Dialog;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Dialogs.Wizard.HardwareSynchronization
{
    public class AxisInternalWizardPage : CMAXInternalWizardPage
    {
        /// <summary>
        /// Read through the wizard on every access; the direct cast throws if the page is hosted by
        /// a wizard of another type.
        /// </summary>
        protected int AxisIndex
        {
            get
            {
                return ((HardwareSynchronizationWizard)GetWizard()).AxisIndex;
            }
        }

        /// <summary>
        /// The detected column falls back to the unidentified-type text, while the device and
        /// project columns get no fallback key.
        /// </summary>
        protected void FillEnumRow(Zallevia.EditorSDK.Forms.Grid.SDataGrid grid, int rowNumber, string fieldTransKey,
            string autoHardwareValueString, string deviceValueString, string projectNewValueString, bool highlightDifference)
        {
            grid[rowNumber, 0] = CustomCellFactory.CreateRowHeaderCell(ServiceProvider, fieldTransKey);
            CustomCellFactory.FillEnumCell(ServiceProvider, grid, rowNumber, 1, autoHardwareValueString, Translations.DialogHardwareSynchronizationUnidentifiedType.ID);
            CustomCellFactory.FillEnumCell(ServiceProvider, grid, rowNumber, 2, deviceValueString);
            CustomCellFactory.FillEnumCell(ServiceProvider, grid, rowNumber, 3, projectNewValueString);

            if (highlightDifference) HighlightDifference(grid, rowNumber, autoHardwareValueString, projectNewValueString, deviceValueString);

        }

        /// <summary>
        /// All three value columns use the unidentified text as fallback.
        /// </summary>
        protected void FillDoubleRow(Zallevia.EditorSDK.Forms.Grid.SDataGrid grid, int rowNumber, string fieldTransKey,
            string autoHardwareValueString, string deviceValueString, string projectNewValueString, bool highlightDifference)
        {
            grid[rowNumber, 0] = CustomCellFactory.CreateRowHeaderCell(ServiceProvider, fieldTransKey);
            CustomCellFactory.FillDoubleValueCell(ServiceProvider, grid, autoHardwareValueString, rowNumber, 1, Translations.DialogHardwareSynchronizationUnidentified.ID);
            CustomCellFactory.FillDoubleValueCell(ServiceProvider, grid, deviceValueString, rowNumber, 2, Translations.DialogHardwareSynchronizationUnidentified.ID);
            CustomCellFactory.FillDoubleValueCell(ServiceProvider, grid, projectNewValueString, rowNumber, 3, Translations.DialogHardwareSynchronizationUnidentified.ID);

            if (highlightDifference) HighlightDifference(grid, rowNumber, autoHardwareValueString, projectNewValueString, deviceValueString);
        }

        /// <summary>
        /// Only the detected column gets a fallback text. Bool rows use the bool comparison, which
        /// does not treat a detected value of false as missing.
        /// </summary>
        protected void FillBoolRow(Zallevia.EditorSDK.Forms.Grid.SDataGrid grid, int rowNumber, string fieldTransKey,
            string autoHardwareValueString, string deviceValueString, string projectNewValueString, bool highlightDifference)
        {
            grid[rowNumber, 0] = CustomCellFactory.CreateRowHeaderCell(ServiceProvider, fieldTransKey);
            CustomCellFactory.FillBoolValueCell(ServiceProvider, grid, autoHardwareValueString, rowNumber, 1, Translations.DialogHardwareSynchronizationUnidentified.ID);
            CustomCellFactory.FillBoolValueCell(ServiceProvider, grid, deviceValueString, rowNumber, 2);
            CustomCellFactory.FillBoolValueCell(ServiceProvider, grid, projectNewValueString, rowNumber, 3);

            if (highlightDifference) HighlightBoolDifference(grid, rowNumber, autoHardwareValueString, projectNewValueString, deviceValueString);
        }

        /// <summary>
        /// Same layout as the double row, but the values are shown in hex.
        /// </summary>
        protected void FillHexRow(Zallevia.EditorSDK.Forms.Grid.SDataGrid grid, int rowNumber, string fieldTransKey,
            string autoHardwareValueString, string deviceValueString, string projectNewValueString, bool highlightDifference)
        {
            grid[rowNumber, 0] = CustomCellFactory.CreateRowHeaderCell(ServiceProvider, fieldTransKey);
            CustomCellFactory.FillHexValueCell(ServiceProvider, grid, autoHardwareValueString, rowNumber, 1, Translations.DialogHardwareSynchronizationUnidentified.ID);
            CustomCellFactory.FillHexValueCell(ServiceProvider, grid, deviceValueString, rowNumber, 2, Translations.DialogHardwareSynchronizationUnidentified.ID);
            CustomCellFactory.FillHexValueCell(ServiceProvider, grid, projectNewValueString, rowNumber, 3, Translations.DialogHardwareSynchronizationUnidentified.ID);

            if (highlightDifference) HighlightDifference(grid, rowNumber, autoHardwareValueString, projectNewValueString, deviceValueString);
        }

        /// <summary>
        /// Compares the named variables as doubles, using the second and third string arguments as
        /// the reference pair.
        /// </summary>
        private void HighlightDifference(Zallevia.EditorSDK.Forms.Grid.SDataGrid grid, int rowNumber, string autoHardwareValueString, string deviceValueString, string projectNewValueString)
        {
            // A detected value of 0 is treated like no detected variable. Example: detected 0,
            // second 5, third 5 gives no highlight because only the last two are compared.
            if (autoHardwareValueString != null && ServiceProvider.GlobalVariables[autoHardwareValueString].Value.DoubleValue != 0d)
            {
                // With a real detected value, the row turns red when that value or the third value
                // differs from the second.
                if ((ServiceProvider.GlobalVariables[autoHardwareValueString].Value.DoubleValue != ServiceProvider.GlobalVariables[deviceValueString].Value.DoubleValue) || (ServiceProvider.GlobalVariables[projectNewValueString].Value.DoubleValue != ServiceProvider.GlobalVariables[deviceValueString].Value.DoubleValue))
                {
                    HighlightRow(grid, rowNumber);
                }
            }
            else
            {
                if (ServiceProvider.GlobalVariables[projectNewValueString].Value.DoubleValue != ServiceProvider.GlobalVariables[deviceValueString].Value.DoubleValue)
                {
                    HighlightRow(grid, rowNumber);
                }
            }
        }

        /// <summary>
        /// Same decision as HighlightDifference but on BoolValue, and any non-null detected
        /// variable takes part.
        /// </summary>
        private void HighlightBoolDifference(Zallevia.EditorSDK.Forms.Grid.SDataGrid grid, int rowNumber, string autoHardwareValueString, string deviceValueString, string projectNewValueString)
        {
            if (autoHardwareValueString != null)
            {
                if ((ServiceProvider.GlobalVariables[autoHardwareValueString].Value.BoolValue != ServiceProvider.GlobalVariables[deviceValueString].Value.BoolValue) || (ServiceProvider.GlobalVariables[projectNewValueString].Value.BoolValue != ServiceProvider.GlobalVariables[deviceValueString].Value.BoolValue))
                {
                    HighlightRow(grid, rowNumber);
                }
            }
            else
            {
                if (ServiceProvider.GlobalVariables[projectNewValueString].Value.BoolValue != ServiceProvider.GlobalVariables[deviceValueString].Value.BoolValue)
                {
                    HighlightRow(grid, rowNumber);
                }
            }
        }

        /// <summary>
        /// Colours only the three value columns red, not the header. Each of those cells must be a
        /// SourceGrid2 real cell, because the as-cast otherwise yields null.
        /// </summary>
        private static void HighlightRow(Zallevia.EditorSDK.Forms.Grid.SDataGrid grid, int rowNumber)
        {
           (grid[rowNumber, 1] as SourceGrid2.Cells.Real.Cell).ForeColor = System.Drawing.Color.Red;
           (grid[rowNumber, 2] as SourceGrid2.Cells.Real.Cell).ForeColor = System.Drawing.Color.Red; 
           (grid[rowNumber, 3] as SourceGrid2.Cells.Real.Cell).ForeColor = System.Drawing.Color.Red;
        }
    }
}
