/*
 * Carries the CmmxBasePlugIn instance handed to output pages; it is set once in the constructor
 * and has no public setter.
 */
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.OutputPages
{
    public class AxisOutputTabPageConfiguration : DrivesOutputTabPageConfiguration
    {
        public AxisOutputTabPageConfiguration(CmmxBasePlugIn plugin)
        {
            Plugin = plugin;
        }

        public CmmxBasePlugIn Plugin { get; private set; }
    }
}
