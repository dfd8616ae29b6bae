/*
 * Supplies the CMXR command button panel by overriding the factory method that the base main
 * control uses.
 */
using System.Windows.Forms;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Controls {
	public class CmxrMainControl : MainControl 
	{
        protected override CommandUserControl CreateCommandControl() {
            return new CmxrCommandUserControl();
        }
    }
}
