/*
 * Decides which step-condition entries a position-table row may show. The decision uses the axis's
 * DisableForce flag, the row's control type and the drive profile of the following row. InitPsp
 * adds those same variables as dependencies on top of the base ones.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Filters
{
    public class StepConditionFilter : PositionTableItemValueFilter
    {
        public StepConditionFilter(int axisIndex, int tableIndex)
            : base(axisIndex, tableIndex)
        { }

        protected override void InitPsp()
        {
            base.InitPsp();

            AddVariableDependency(Params.CMAX.Axis[AxisIndex].DisableForce.FullName);
            AddVariableDependency(PositionTableItem.ControlType.FullName);

            // Only rows below 127 have a following row whose drive profile is registered. For row
            // 127, the next index would be 128.
            if (TableIndex < 127)
            {
                int nextIndex = TableIndex + 1;
                AddVariableDependency(Params.CMAX.Axis[AxisIndex].PositionTable[nextIndex].DriveProfile.FullName);
            }
        }

        public override bool EnumEntryVisible(Zallevia.Common.Parameter.ParaEnumEntry enumEntry)
        {
            CMAXVarsT.ControlTypeEnum currentControlType = PositionTableItem.ControlType.Value;

            CMAXVarsT.DriveProfileEnum nextDriveProfile = CMAXVarsT.DriveProfileEnum.Standard;
            // Last index limit: 128 when firmware compatibility checking is off. When it is on,
            // the limit is 128 with the drive-records extension and 64 without it.
            int riLastIndex = Params.Runtime.CheckFirmwareCompatibility.Value ?
                Params.Runtime.DeviceSupports.DriveRecordsExtension.Value ? 128 : 64 : 128;

            int nextIndex = TableIndex + 1;

            if (TableIndex < 127)
            {
                nextDriveProfile = Params.CMAX.Axis[AxisIndex].PositionTable[nextIndex].DriveProfile.Value;
            }

            // Example: with a limit of 64, table index 63 gives a next index of 64, which is not
            // below the limit. Only the entry with value 0 stays visible.
            if (nextIndex >= riLastIndex)
            {
                return enumEntry.Value == 0;
            }
            else
            {
                switch ((CMAXVarsT.StepConditionEnum)enumEntry.Value)
                {
                    case CMAXVarsT.StepConditionEnum.Force:
                        // Force is offered only when force is not disabled for the axis and the
                        // next row uses the Standard drive profile.
                        return !Params.CMAX.Axis[AxisIndex].DisableForce.Value && nextDriveProfile == CMAXVarsT.DriveProfileEnum.Standard;
                    case CMAXVarsT.StepConditionEnum.No:
                    case CMAXVarsT.StepConditionEnum.MC:
                        return true;
                    case CMAXVarsT.StepConditionEnum.StrokeAfterForce:
                    case CMAXVarsT.StepConditionEnum.PositionAtForce:
                        // These entries also require the current row to be under force control,
                        // and the next drive profile's numeric value to be 0.
                        return !Params.CMAX.Axis[AxisIndex].DisableForce.Value && (int)nextDriveProfile == 0 && currentControlType == CMAXVarsT.ControlTypeEnum.Force;
                    default:
                        return nextDriveProfile == CMAXVarsT.DriveProfileEnum.Standard;
                }
            }
        }
    }
}
