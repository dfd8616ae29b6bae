/*
 * Limits a digital input combo box to digital inputs 8 and 9, and shows the not-assigned entry
 * only when the constructor flag allows it.
 */
using Zallevia.Common.Parameter;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Filters
{
    public class StaticDigitalInputsFilter : CmmpAsComboBoxFilter
    {
        private bool allowNotAssigned = true;

        public StaticDigitalInputsFilter(bool allowNotAssigned)
        {
            this.allowNotAssigned = allowNotAssigned;
        }

        public override bool EnumEntryVisible(ParaEnumEntry enumEntry)
        {
            switch ((CMMPASVarsT.DigitalInputsEnum)enumEntry.Value)
            {
                case CMMPASVarsT.DigitalInputsEnum.NotAssigned:
                    // NotAssigned follows the flag passed in, and every other unlisted input is
                    // hidden below.
                    return allowNotAssigned;
                case CMMPASVarsT.DigitalInputsEnum.DigitalInput8:
                case CMMPASVarsT.DigitalInputsEnum.DigitalInput9:
                    return true;
            }
            return false;
        }
    }
}
