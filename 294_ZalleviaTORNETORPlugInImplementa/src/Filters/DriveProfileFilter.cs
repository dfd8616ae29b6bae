/*
 * Decides which drive profiles one position-table row may use. Standard is always allowed;
 * Optimized is allowed only for Position control when the previous row's step condition is No or
 * MC. InitPsp registers the row's own control type and the previous row's step condition.
 */
using Zallevia.Common.Parameter;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Filters
{
    public class DriveProfileFilter : PositionTableItemValueFilter
    {
        #region Construction and Disposing
        public DriveProfileFilter(int axisIndex, int tableIndex) : base(axisIndex,tableIndex)
        {
        }
        #endregion

        #region public override bool EnumEntryVisible(ParaEnumEntry enumEntry)
        public override bool EnumEntryVisible(ParaEnumEntry enumEntry)
        {
            CMAXVarsT.ControlTypeEnum controlType = PositionTableItem.ControlType.Value;

            // Row 0 has no predecessor, so its step condition defaults to No, which lets Optimized
            // through for a Position row.
            CMAXVarsT.StepConditionEnum stepCondition = CMAXVarsT.StepConditionEnum.No;
            if (TableIndex > 0)
            {
                int preIndex = TableIndex - 1;
                
                // Example: TableIndex 3 reads row 2's StepCondition; if that is MC and row 3 uses
                // Position control, Optimized is shown.
                stepCondition = Params.CMAX.Axis[AxisIndex].PositionTable[preIndex].StepCondition.Value;
            }
            switch ((CMAXVarsT.DriveProfileEnum)enumEntry.Value)
            {
                case (CMAXVarsT.DriveProfileEnum.Standard):
                    return true;
                case (CMAXVarsT.DriveProfileEnum.Optimized):
                    return controlType == CMAXVarsT.ControlTypeEnum.Position && (stepCondition == CMAXVarsT.StepConditionEnum.No || stepCondition == CMAXVarsT.StepConditionEnum.MC);
                default:
                    return false;
            }
        }
        #endregion


        #region protected override void InitPsp()

        protected override void InitPsp()
        {
            base.InitPsp();
            AddVariableDependency(PositionTableItem.ControlType.FullName);
            // Repeats the TableIndex guard from EnumEntryVisible, so row 0 never indexes row -1.
            if (TableIndex > 0)
            {
                int preIndex = TableIndex - 1;
                AddVariableDependency(Params.CMAX.Axis[AxisIndex].PositionTable[preIndex].StepCondition.FullName);
            }
            
        }
        #endregion
    }
}
