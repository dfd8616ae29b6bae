using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Forms.Grid;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager;
namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls
{
    /// <summary>
    /// A viewmodel class for the tolerance column
    /// </summary>
    public class ToleranceVModel : CustomVModel
    {
        #region Constructor

        /// <summary>
        /// Constructor for the viewmodel.
        /// It is used to create the proper data management, provide the themes, background and edit mode for each column
        /// in the Table.
        /// </summary>
        public ToleranceVModel(IEditorServiceProvider serviceProvider, int axisIndex, PositionTableParameterManager positionTableParameterManager, VModelText original) :
            base(serviceProvider, axisIndex, positionTableParameterManager, original)
        {
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Determines whether the tolerance of the row is the default value, depending on control type
        /// </summary>
        protected override bool IsDefaultValue(DataCell dataCell)
        {
            switch (Params.CMAX.Axis[AxisIndex].PositionTable[((SourceGrid2.Cells.Real.Cell)dataCell).Row - 1].ControlType.Value)
            {
                case CMAXVarsT.ControlTypeEnum.Position:
                    return !PositionTableParameterManager.GetPNU403Bit(Params.CMAX.Axis[AxisIndex].PositionTable[((SourceGrid2.Cells.Real.Cell)dataCell).Row - 1], PositionTableConstants.BitPosition.PositionTolerance);
                case CMAXVarsT.ControlTypeEnum.Force:
                    return !PositionTableParameterManager.GetPNU403Bit(Params.CMAX.Axis[AxisIndex].PositionTable[((SourceGrid2.Cells.Real.Cell)dataCell).Row - 1], PositionTableConstants.BitPosition.ForceTolerance);
            }
            return false;
        }

        #endregion

    }
}
