/*
 * Grid data cell for enum columns whose tooltip shows extra text for the value currently
 * displayed. GetToolTipText asks the grid for the cell at the hovered position and returns an
 * empty string when that cell is hidden from display. Otherwise it passes the cell's display text
 * to its DataModelEnhancedEnum, which returns the additional text.
 */
using System.Data;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms.Grid;
using SourceGrid2;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.DataGrid
{
    public class EnhancedEnumDataCell: DataCell
    {
        public EnhancedEnumDataCell(DataRow row, DataColumn column) : base(row, column)
        {
        }

        public EnhancedEnumDataCell(DataRow row, DataColumn column, IMapping mapping) : base(row, column, mapping)
        {
        }

        public EnhancedEnumDataCell(DataCell baseCell) : base(baseCell)
        {
        }

        public EnhancedEnumDataCell(Variable var) : base(var)
        {
        }

        public override string GetToolTipText(Position position)
        {
            if (Grid is SDataGrid && Variable != null)
            {
                var dataGrid = Grid as SDataGrid;
                var dataCell = (DataCell) dataGrid.GetCell(position);
                if (!dataCell.DisplayEnable)
                {
                    return "";
                }

                // The cell's data model must be a DataModelEnhancedEnum, because any other model
                // makes this cast throw.
                var dataModel = (DataModelEnhancedEnum) dataCell.DataModel;
                return dataModel.GetAdditionalText(dataCell.GetDisplayText(position));
            }

            return "";
        }
    }
}
