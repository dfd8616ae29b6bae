/*
 * Restricts a SERCOS baud rate combo box to the four entries 2M, 4M, 8M and 16M. Any other value,
 * including an integer with no named enum member, is hidden.
 */
using System.Windows.Forms;
using Zallevia.Common.Parameter;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Filters
{
    public class SercosBaudrateFilter : CmmpAsComboBoxFilter
    {
        public override bool EnumEntryVisible(ParaEnumEntry enumEntry)
        {
            var value = (CMMPASVarsT.SERCOSBaudrateEnum)enumEntry.Value;
            switch (value)
            {
                case CMMPASVarsT.SERCOSBaudrateEnum.Entry2M:
                case CMMPASVarsT.SERCOSBaudrateEnum.Entry4M:
                case CMMPASVarsT.SERCOSBaudrateEnum.Entry8M:
                case CMMPASVarsT.SERCOSBaudrateEnum.Entry16M:
                    return true;
            }

            return false;
        }
    }
}
