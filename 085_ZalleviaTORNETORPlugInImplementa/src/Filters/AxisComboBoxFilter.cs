/*
 * Base for combo box filters bound to one axis: derived filters pass the axis index to the
 * constructor and read it back through AxisIndex.
 */
using System.Diagnostics.CodeAnalysis;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Filters
{
    public abstract class AxisComboBoxFilter : CmmxBaseComboBoxFilter
    {
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        protected AxisComboBoxFilter(int axisIndex)
        {
            AxisIndex = axisIndex;
        }

        protected int AxisIndex { get; private set; }
    }
}
