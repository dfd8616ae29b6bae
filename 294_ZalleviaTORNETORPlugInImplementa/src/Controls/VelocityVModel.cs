using Zallevia.EditorSDK;
using SourceGrid2.VisualModels;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager;
using SourceGrid2.Cells.Real;
using SourceGrid2.Cells.Virtual;
using Zallevia.EditorSDK.Forms.Grid;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls
{
    public class VelocityVModel : CustomVModel
    {
        /// <summary>
        /// Constructor for <see cref="VelocityVModel"/> objects.
        /// Initializes an instance of the <see cref="VelocityVModel"/> class with the specified axis index, manager, and visual model.
        /// </summary>
        /// <param name="serviceProvider">The service provider.</param>
        /// <param name="axisIndex">The axis index.</param>
        /// <param name="positionTableParameterManager">The position table parameter manager.</param>
        /// <param name="original">The original.</param>
        public VelocityVModel(IEditorServiceProvider serviceProvider, int axisIndex, PositionTableParameterManager positionTableParameterManager, VModelText original)
            : base(serviceProvider, axisIndex, positionTableParameterManager, original)
        {
        }

        /// <summary>
        /// Determines whether [is default value] [the specified data cell].
        /// </summary>
        /// <param name="dataCell">The data cell.</param>
        /// <returns>
        /// 	<c>true</c> if [is default value] [the specified data cell]; otherwise, <c>false</c>.
        /// </returns>
        protected override bool IsDefaultValue(DataCell dataCell)
        {
            switch (Params.CMAX.Axis[AxisIndex].PositionTable[dataCell.Row - 1].ControlType.Value)
            {
                case CMAXVarsT.ControlTypeEnum.Position:
                    return !PositionTableParameterManager.GetPNU403Bit(Params.CMAX.Axis[AxisIndex].PositionTable[dataCell.Row - 1], PositionTableConstants.BitPosition.PositionVelocity);
                case CMAXVarsT.ControlTypeEnum.Force:
                    return !PositionTableParameterManager.GetPNU403Bit(Params.CMAX.Axis[AxisIndex].PositionTable[dataCell.Row - 1], PositionTableConstants.BitPosition.ForceVelocity);
                default:
                    return false;
            }

        }
    }

}
