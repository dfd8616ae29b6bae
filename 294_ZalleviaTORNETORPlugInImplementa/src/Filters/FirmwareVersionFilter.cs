/*
 * Offers every firmware version except NotConfigured; the choice depends only on the entry itself,
 * so no variable dependencies are registered.
 */
using Zallevia.Common.Parameter;
using Zallevia.EditorSDK.Forms;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Filters
{
    public class FirmwareVersionFilter : ComboBoxFilter
    {
        #region ComboBoxFilter Members
        #region public override bool EnumEntryVisible(ParaEnumEntry enumEntry)
        public override bool EnumEntryVisible(ParaEnumEntry enumEntry)
        {
            switch ((CMAXVarsT.FirmwareVersionEnum)enumEntry.Value)
            {
                case (CMAXVarsT.FirmwareVersionEnum.NotConfigured):
                    return false;
                // Values not named above, unknown ones included, stay visible.
                default:
                    return true;
            }
        }
        #endregion
        #endregion ComboBoxFilter Members
    }
}
