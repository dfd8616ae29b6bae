/*
 * Per-axis filter that lets only the Profibus, DeviceNet and Empty option slot entries through;
 * every other slot value is hidden.
 */
using Zallevia.Common.Parameter;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Filters
{
    public class OptionSlotFilter : AxisComboBoxFilter
    {
        public OptionSlotFilter(int axisIndex)
            : base(axisIndex)
        {
        }

        public override bool EnumEntryVisible(ParaEnumEntry enumEntry)
        {
            switch ((CMMXBaseVarsT.ConfigurationOptionSlotEnum) enumEntry.Value)
            {
                case CMMXBaseVarsT.ConfigurationOptionSlotEnum.Profibus:
                case CMMXBaseVarsT.ConfigurationOptionSlotEnum.DeviceNet:
                case CMMXBaseVarsT.ConfigurationOptionSlotEnum.Empty:
                    return true;

                default:
                    return false;
            }
        }

        /// <summary>
        /// The controller type argument is ignored, so this overload gives the same result as the
        /// one-argument version for any controller type.
        /// </summary>
        public bool EnumEntryVisible(CMMXBaseVarsT.ControllerTypeEnum controllerType, ParaEnumEntry paraEnumEntry)
        {
            return EnumEntryVisible(paraEnumEntry);
        }
    }
}
