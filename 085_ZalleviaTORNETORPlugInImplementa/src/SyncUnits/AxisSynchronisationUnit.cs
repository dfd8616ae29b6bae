/*
 * Base for synchronisation units of one axis: it forwards the translation key and exposes an axis
 * index that is always zero.
 */
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.SyncUnits
{
    public class AxisSynchronisationUnit : SynchronisationUnit
    {
        public AxisSynchronisationUnit(string translationKey) : base(translationKey)
        {
        }
        

        protected int AxisIndex
        {
            get { return 0; }
        }
    }
}
