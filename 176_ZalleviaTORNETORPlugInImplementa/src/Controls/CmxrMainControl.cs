/*
 * Plugs the CMXR command user control into the main control by overriding its command-control
 * factory method.
 */
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Controls
{
	public class CmxrMainControl : MainControl
	{
		protected override CommandUserControl CreateCommandControl()
		{
			return new CmxrCommandUserControl();
		}
	}
}
