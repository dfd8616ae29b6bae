using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager;
using SourceGrid2.Cells;
using SourceGrid2.Cells.Virtual;
using Zallevia.EditorSDK.Forms.Grid;
using System.Drawing;
using Zallevia.Common;
using SourceGrid2;
using Zallevia.EditorSDK.Unit;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls
{
    public class VelocityUnitVModel : VelocityVModel
    {
        /// <summary>
        /// Constructor for <see cref="VelocityUnitVModel"/> objects.
        /// Initializes an instance of the <see cref="VelocityUnitVModel"/> class with the specified axis index, manager, and visual model.
        /// </summary>
        /// <param name="serviceProvider">The service provider.</param>
        /// <param name="axisIndex">The axis index.</param>
        /// <param name="positionTableParameterManager">The position table parameter manager.</param>
        /// <param name="original">The original.</param>
        public VelocityUnitVModel(IEditorServiceProvider serviceProvider, int axisIndex, PositionTableParameterManager positionTableParameterManager, VModelText original)
            : base(serviceProvider, axisIndex, positionTableParameterManager, original)
        {
        }

        #region SetForeColor

        /// <summary>
        /// Sets the fore color.
        /// </summary>
        /// <param name="p_Cell">The p_ cell.</param>
        /// <param name="p_CellPosition">The p_ cell position.</param>
        protected override void SetForeColor(ICellVirtual p_Cell, Position p_CellPosition)
        {
            if (IsDefaultValue(p_Cell as DataCell) && !p_Cell.Grid.GetCell(p_CellPosition.Row, p_CellPosition.Column - 1).IsEditing(new Position(p_CellPosition.Row, p_CellPosition.Column - 1)))
            {
                ForeColor = Color.DarkGray;
            }
            else
            {
                ForeColor = SystemColors.WindowText;
            }
        }
        #endregion
    }
}
