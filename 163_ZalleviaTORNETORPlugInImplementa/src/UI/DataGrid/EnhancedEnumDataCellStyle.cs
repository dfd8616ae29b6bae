/*
 * Cell factory that makes each data cell in an enhanced-enum column an EnhancedEnumDataCell, with
 * this style's tooltip and visual model and the data model passed in.
 */
using System.Data;
using SourceGrid2.Cells.Real;
using SourceGrid2.DataModels;
using Zallevia.EditorSDK.Forms.Grid;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.DataGrid
{
    public class EnhancedEnumDataCellStyle : DataCellStyle
    {
        public override Cell CreateCell(DataRow dataRow, DataColumn dataColumn, IDataModel dataModel, ColumnStyle colStyle)
        {
            // The column style must implement IMapping, or this cast throws.
            var cell = new EnhancedEnumDataCell(dataRow, dataColumn, (IMapping) colStyle);
            cell.ToolTipText = ToolTipText;
            cell.DataModel = dataModel;
            cell.VisualModel = VisualModel;
            cell.Behaviors[0] = BModelDataCommon.Default;
            SetBehaviors(cell, false);
            return cell;
        }
    }
}
