/*
 * Restricts a SERCOS light power level combo box to the twelve entries Entry0 through Entry11,
 * each listed as its own switch case.
 */
using System.Windows.Forms;
using Zallevia.Common.Parameter;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Filters
{
    public class SercosLightPowerLevelFilter : CmmpAsComboBoxFilter
    {
        public override bool EnumEntryVisible(ParaEnumEntry enumEntry)
        {
            var value = (CMMPASVarsT.SERCOSLightPowerLevelEnum)enumEntry.Value;
            switch (value)
            {
                case CMMPASVarsT.SERCOSLightPowerLevelEnum.Entry0:
                case CMMPASVarsT.SERCOSLightPowerLevelEnum.Entry1:
                case CMMPASVarsT.SERCOSLightPowerLevelEnum.Entry2:
                case CMMPASVarsT.SERCOSLightPowerLevelEnum.Entry3:
                case CMMPASVarsT.SERCOSLightPowerLevelEnum.Entry4:
                case CMMPASVarsT.SERCOSLightPowerLevelEnum.Entry5:
                case CMMPASVarsT.SERCOSLightPowerLevelEnum.Entry6:
                case CMMPASVarsT.SERCOSLightPowerLevelEnum.Entry7:
                case CMMPASVarsT.SERCOSLightPowerLevelEnum.Entry8:
                case CMMPASVarsT.SERCOSLightPowerLevelEnum.Entry9:
                case CMMPASVarsT.SERCOSLightPowerLevelEnum.Entry10:
                case CMMPASVarsT.SERCOSLightPowerLevelEnum.Entry11:
                    return true;
            }

            // Any value not listed above falls through to here and is hidden, including an integer
            // that matches no named enum member after the cast.
            return false;
        }
    }
}
