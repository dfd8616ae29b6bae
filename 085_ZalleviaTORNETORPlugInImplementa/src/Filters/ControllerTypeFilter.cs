/*
 * Filter that shows every controller type entry; it never inspects the entry, so even null passes.
 */
using Zallevia.Common.Parameter;
using Zallevia.EditorSDK.Forms;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Filters
{
    public class ControllerTypeFilter : ComboBoxFilter
    {
        public override bool EnumEntryVisible(ParaEnumEntry enumEntry)
        {
            return true;
        }
    }
}
