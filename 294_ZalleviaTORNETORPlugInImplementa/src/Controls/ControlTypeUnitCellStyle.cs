/*
 * Cell style that builds ControlTypeUnitCell instances for the unit column: a text visual model,
 * no data model, an unselectable first behavior, and UpdateVariable called so the mapping and unit
 * type match the row's current control type before the cell is returned.
 */
using Zallevia.EditorSDK.Forms.Grid;
using SourceGrid2.DataModels;
using System.Data;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls
{
    public class ControlTypeUnitCellStyle : UnitCellStyle
    {
        public ControlTypeUnitCellStyle()
            : base(new VModelText(), typeof(DataModelBase))
        {
        }

        public override SourceGrid2.Cells.Real.Cell CreateCell(DataRow dataRow, DataColumn dataColumn, IDataModel dataModel, ColumnStyle colStyle)
        {
            ControlTypeUnitCell cell = new ControlTypeUnitCell(dataRow, dataColumn, colStyle);
            cell.DataModel = null;
            cell.VisualModel = VisualModel;
            cell.Behaviors[0] = SourceGrid2.BehaviorModels.Unselectable.Default;
            SetBehaviors(cell, false);
            // Without this call the cell keeps its constructor's position unit type even for rows
            // whose ControlType is Force.
            cell.UpdateVariable();
            return cell;

        }
    }
}
