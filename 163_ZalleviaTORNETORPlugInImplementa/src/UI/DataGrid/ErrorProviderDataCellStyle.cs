/*
 * Cell factory for error-provider columns that builds each data cell as an ErrorProviderDataCell,
 * with this style's tooltip and visual model plus the data model passed in.
 */
using System.Data;
using SourceGrid2.Cells.Real;
using SourceGrid2.DataModels;
using Zallevia.EditorSDK.Forms.Grid;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.DataGrid
{
    public class ErrorProviderDataCellStyle : DataCellStyle
    {
        public override Cell CreateCell(DataRow dataRow, DataColumn dataColumn, IDataModel dataModel, ColumnStyle colStyle)
        {
            // The column style has to implement IMapping, or this cast throws.
            var cell = new ErrorProviderDataCell(dataRow, dataColumn, (IMapping) colStyle);
            cell.ToolTipText = ToolTipText;
            cell.DataModel = dataModel;
            cell.VisualModel = VisualModel;
            cell.Behaviors[0] = BModelDataCommon.Default;
            SetBehaviors(cell, false);
            return cell;
        }
    }
}
