/*
 * Synchronisation unit over a combo panel whose device value is simply its display value for the
 * given plugin, with no conversion between the two.
 */
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes
{
    public class SyncUnitDiffEnums : SynchronisationUnit
    {        
        public SyncUnitDiffEnums(ComboPanel comboPanel)
            : base(comboPanel)
        {
        }

        public override string GetDeviceValue(DrivesPlugin plugin)
        {
            return this.GetDisplayValue(plugin);
        }
    }
}
