using Zallevia.Common.Parameter;
using Zallevia.EditorSDK.Forms;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Panels
{
    /// <summary>
    /// filters the options tgantry
    /// </summary>
    class HandlingTypeComboBoxFilter : ComboBoxFilter
    {
        /// <summary>
        /// returns false for tgantry
        /// </summary>
        /// <param name="enumEntry"></param>
        /// <returns></returns>
        public override bool EnumEntryVisible(ParaEnumEntry enumEntry)
        {
            // The entry's Value is cast to the handling-type enum, so this filter is meant only
            // for a combo box bound to that enum.
            CMXRC2VarsT.HandlingTypeEnum type = (CMXRC2VarsT.HandlingTypeEnum)enumEntry.Value;
            switch (type)
            {
                // Only Tgantry is hidden; every other value, including unnamed ones, stays
                // visible.
                case CMXRC2VarsT.HandlingTypeEnum.Tgantry:
                    return false;
            }
            return true;
        }
    }
}
