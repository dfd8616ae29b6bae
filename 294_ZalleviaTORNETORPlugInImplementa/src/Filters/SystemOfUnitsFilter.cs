/*
 * Hides the kUSSystemOfUnits entry from a system-of-units combo box. Every other value, once cast
 * to SystemOfUnitsEnum, stays visible.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Filters
{
    public class SystemOfUnitsFilter : Zallevia.EditorSDK.Forms.ComboBoxFilter
    {
        public override bool EnumEntryVisible(Zallevia.Common.Parameter.ParaEnumEntry enumEntry)
        {
            CMAXVarsT.SystemOfUnitsEnum enumType = (CMAXVarsT.SystemOfUnitsEnum)enumEntry.Value;

            switch (enumType)
            {
                case CMAXVarsT.SystemOfUnitsEnum.kUSSystemOfUnits:
                    return false;
                default:
                    return true;
            }
        }
    }
}
