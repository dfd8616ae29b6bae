/*
 * Colours text in a unit column the way the base model colours default values, dark gray for a
 * default and normal text colour otherwise. The difference is that unit text stays in the normal
 * colour while the value cell to its left is being edited.
 */
using System.Drawing;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Forms.Grid;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager;
using SourceGrid2;
using SourceGrid2.Cells;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls
{
    public class CustomUnitVModel : CustomVModel
    {
        public CustomUnitVModel(IEditorServiceProvider serviceProvider, int axisIndex,
            PositionTableParameterManager positionTableParameterManager, VModelText original)
            : base(serviceProvider, axisIndex, positionTableParameterManager, original)
        {
        }

        /// <summary>
        /// Reads column - 1 in the same row, so the unit cell must not be in the grid's first
        /// column. Because the default check is evaluated first, the neighbour is looked up only
        /// when the value is a default.
        /// </summary>
        protected override void SetForeColor(ICellVirtual p_Cell, Position p_CellPosition)
        {
            // Unit is grayed out for a default value unless the value cell to its left is being edited
            if (IsDefaultValue(p_Cell as DataCell) && !p_Cell.Grid.GetCell(p_CellPosition.Row, p_CellPosition.Column - 1).IsEditing(
                new Position(p_CellPosition.Row, p_CellPosition.Column - 1)))
            {
                ForeColor = Color.DarkGray;
            }
            else
            {
                ForeColor = SystemColors.WindowText;
            }
        }
    }
}
