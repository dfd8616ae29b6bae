/*
 * Creates PreselectionUnitCell instances that show unit names only. The cells share the style's
 * visual model, have no data model, and use the Unselectable behavior.
 */
#region Imports

using Zallevia.EditorSDK.Forms.Grid;
using SourceGrid2.Cells.Real;
using SourceGrid2.DataModels;
using Zallevia.EditorSDK.Unit;
using SourceGrid2.BehaviorModels;

#endregion

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls
{
    public class PreselectionUnitCellStyle : UnitCellStyle
    {
        public PreselectionUnitCellStyle() : base(new VModelText(), typeof(DataModelBase))
        {
        }

        public override Cell CreateCell(System.Data.DataRow dataRow, System.Data.DataColumn dataColumn, IDataModel dataModel, ColumnStyle colStyle)
        {
            // The visual model is shared here, not cloned, because these cells never rewrite
            // formats. UpdateVariable runs before returning, so UnitType matches the row's step
            // condition from the start.
            var cell = new PreselectionUnitCell(dataRow, dataColumn, colStyle);
            cell.DataModel = null;
            cell.VisualModel = VisualModel;
            cell.Behaviors[0] = Unselectable.Default;
            SetBehaviors(cell);
            cell.UpdateVariable();
            return cell;
        }
    }
}
