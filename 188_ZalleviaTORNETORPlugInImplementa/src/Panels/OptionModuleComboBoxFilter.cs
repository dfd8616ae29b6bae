/*
 * Filters option-card choices in a combo box by casting each entry's value to the card-type enum
 * and hiding the None, InvalidEnumEntry and C2G1 entries.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Panels
{
    using Zallevia.Common.Parameter;
    using EditorSDK.Forms;
    using Database;

    internal class OptionModuleComboBoxFilter : ComboBoxFilter
    {
        public override bool EnumEntryVisible(ParaEnumEntry enumEntry)
        {
            switch ((CMXRC2VarsT.OptionCardTypeEnum)enumEntry.Value)
            {
            case CMXRC2VarsT.OptionCardTypeEnum.None:
            case CMXRC2VarsT.OptionCardTypeEnum.InvalidEnumEntry:
            case CMXRC2VarsT.OptionCardTypeEnum.C2G1:
                // the object module C2G1 not supported, not available since CMXR-C2 release (R2012) => return false
                return false;
            // Every other value is shown, including one with no named member.
            default:
                return true;
            }
        }
    }
}
