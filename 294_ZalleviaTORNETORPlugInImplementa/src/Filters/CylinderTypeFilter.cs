/*
 * Shows every cylinder type except NotConfigured. It needs no axis or parameter access, so it
 * derives from ComboBoxFilter directly and registers no dependencies.
 */
using Zallevia.Common.Parameter;
using Zallevia.EditorSDK.Forms;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Filters
{
    public class CylinderTypeFilter : ComboBoxFilter
    {
        #region ComboBoxFilter Members
        #region public override bool EnumEntryVisible(ParaEnumEntry enumEntry)
        public override bool EnumEntryVisible(ParaEnumEntry enumEntry)
        {
            CMAXVarsT.CylinderTypeEnum cylinderType = (CMAXVarsT.CylinderTypeEnum) enumEntry.Value;
            switch (cylinderType)
            {
                case CMAXVarsT.CylinderTypeEnum.NotConfigured:
                    return false;
                // Values outside the named case, including unknown ones, stay visible.
                default:
                    return true;
            }
        }
        #endregion
        #endregion ComboBoxFilter Members
    }
}
