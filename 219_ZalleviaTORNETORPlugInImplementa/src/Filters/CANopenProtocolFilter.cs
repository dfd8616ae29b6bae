/*
 * This filter shows only the CANopenDS402 and ZalleviaFHPP entries of the CANopen protocol list.
 * It reads nothing but the entry itself, so it registers no variable dependency.
 */
using Zallevia.Common.Parameter;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Filters
{
    public class CANopenProtocolFilter : CmmpAsComboBoxFilter
    {
        #region Overridden Methodes
        public override bool EnumEntryVisible(ParaEnumEntry enumEntry)
        {
            CMMPASVarsT.CANopenProtocolEnum currentValue = (CMMPASVarsT.CANopenProtocolEnum)enumEntry.Value;

            if (currentValue == CMMPASVarsT.CANopenProtocolEnum.CANopenDS402 ||
                currentValue == CMMPASVarsT.CANopenProtocolEnum.ZalleviaFHPP)
            {
                return true;
            }

            return false;
        }

        #endregion Overridden Methodes
    }
}
