/*
 * Hides the kCurrentSourceSymmetrical entry from a valve-type combo box. Any other value, cast to
 * ValveTypeEnum, stays visible.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Filters
{
    public class ValveTypeFilter : Zallevia.EditorSDK.Forms.ComboBoxFilter
    {
        public override bool EnumEntryVisible(Zallevia.Common.Parameter.ParaEnumEntry enumEntry)
        {
            CMAXVarsT.ValveTypeEnum enumType = (CMAXVarsT.ValveTypeEnum)enumEntry.Value;

            switch (enumType)
            {
                case CMAXVarsT.ValveTypeEnum.kCurrentSourceSymmetrical:
                    return false;
                default:
                    return true;
            }
        }
    }
}
