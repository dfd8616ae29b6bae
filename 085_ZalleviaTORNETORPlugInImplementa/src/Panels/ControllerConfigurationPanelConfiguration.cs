/*
 * Extends the drives main page configuration with a controller image that is passed in once at
 * construction and can be read but not replaced from outside.
 */
using System.Drawing;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Panels
{
    public class ControllerConfigurationPanelConfiguration : DrivesMainPageConfiguration
    {
        public ControllerConfigurationPanelConfiguration(Image controllerPicture)
        {
            ControllerPicture = controllerPicture;
        }

        public Image ControllerPicture { get; private set; }
    }
}
