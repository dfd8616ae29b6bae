using Zallevia.Common.Parameter;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Filters;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.UI.Filters
{
    /// <summary>
    /// The modules the substituting M3 controller takes in its slot Ext3: the switch, STO, safe-move and MOV modules
    /// (not the CAMC-G-F1, CAMC-DS-M1 and CAMC-G-F3 modules of the replaced controller).
    /// </summary>
    public class CompatibleDeviceSubstitutionOptionSlotExt3Filter : CmmpAsComboBoxFilter
    {
        public override bool EnumEntryVisible(ParaEnumEntry enumEntry)
        {
            switch ((CMMPASVarsT.ConfigurationOptionSlotSafetyEnum)enumEntry.Value)
            {
                case CMMPASVarsT.ConfigurationOptionSlotSafetyEnum.SwitchModule:
                case CMMPASVarsT.ConfigurationOptionSlotSafetyEnum.StoModule:
                case CMMPASVarsT.ConfigurationOptionSlotSafetyEnum.SafeMoveModule:
                case CMMPASVarsT.ConfigurationOptionSlotSafetyEnum.MovModule:
                    return true;
            }
            return false;
        }
    }
}
