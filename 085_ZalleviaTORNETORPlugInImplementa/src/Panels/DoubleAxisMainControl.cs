/*
 * Makes the main page host the double-axis command column by returning a new
 * DoublAxisCommandControl from the command-control factory override.
 */
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Panels
{
    public class DoubleAxisMainControl : MainControl
    {
        protected override CommandUserControl CreateCommandControl()
        {
            return new DoublAxisCommandControl();
        }
    }
}
