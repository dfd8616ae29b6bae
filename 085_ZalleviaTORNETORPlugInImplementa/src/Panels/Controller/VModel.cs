/*
 * Hides single radio buttons in a message table where a message does not allow that reaction. For
 * a cell in a DrivesTable it reads the message at the grid row minus one. If the column is a
 * radio-button column whose group matches the warning or the ignore reaction, that message's
 * matching allowed flag decides visibility. Every other grid, column or group stays visible.
 */
using System;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.EditorSDK.Forms.Grid;
using Zallevia.EditorSDK.Forms.Grid.ColumnStyles;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Panels.Controller
{
    public class VModel : VModelRadioButton	
    {
        /// <summary>
        /// This methods returns false, if the cell should be hidden.
        /// Usually used to handle the visibility of the cell based on a complex test.
        /// </summary>
        public override bool IsVisible(SourceGrid2.Cells.ICellVirtual cell, SourceGrid2.Position position)
        {
            if (cell == null)
                throw new ArgumentNullException("cell");

            if (cell.Grid is DrivesTable)
            {
                var drivesTable = (DrivesTable) cell.Grid;

                ICMMXBaseVarsT ve = (ICMMXBaseVarsT) drivesTable.ServiceProvider.GlobalVariables;

                // Both flags are read before the column check, so every row needs a message entry
                // at Row-1.
                var isWarningAllowed = ve.Cmmx.Axis.Controller.Messages.List[position.Row-1].WarningAllowed.Value;
                var isIgnoreAllowed = ve.Cmmx.Axis.Controller.Messages.List[position.Row-1].IgnoreAllowed.Value;

                 // The as-cast yields null for columns without a radio-button style, which then
                 // fall through to visible.
                 var columnStyle = drivesTable.GetColStyle(position.Column) as RadioButtonColumnStyle;
                 if (columnStyle != null)
                 {
                     // Group indexes are compared with the reaction enum values, so each radio
                     // group's index must equal its reaction's numeric value.
                     switch (columnStyle.GroupIndex)
                     {
                             case (int) CMMXBaseVarsT.ErrorMessageReactionEnum.ShowWarning:
                                 return isWarningAllowed;
                             case (int) CMMXBaseVarsT.ErrorMessageReactionEnum.Ignore:
                                 return isIgnoreAllowed;

                     }
                }
            }

            return true;
        }

    }
}
