/*
 * This filter limits the DeviceNet baud rate list to 125k, 250k and 500k. It depends only on each
 * entry's value, so it needs no variable dependency.
 */
using Zallevia.Common.Parameter;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Filters
{
    public class DeviceNetBaudrateFilter : CmmpAsComboBoxFilter
    {
        #region Overridden Methodes

        public override bool EnumEntryVisible(ParaEnumEntry enumEntry)
        {
            CMMPASVarsT.DeviceNetBaudrateEnum currentValue = (CMMPASVarsT.DeviceNetBaudrateEnum)enumEntry.Value;

            switch (currentValue)
            {
                case CMMPASVarsT.DeviceNetBaudrateEnum.Baudrate125k:
                case CMMPASVarsT.DeviceNetBaudrateEnum.Baudrate250k:
                case CMMPASVarsT.DeviceNetBaudrateEnum.Baudrate500k:
                    return true;
                default:
                    // Every other baud rate value is hidden, including any added to the enum
                    // later.
                    return false;
            }
        }
        #endregion Overridden Methodes
    }
}
