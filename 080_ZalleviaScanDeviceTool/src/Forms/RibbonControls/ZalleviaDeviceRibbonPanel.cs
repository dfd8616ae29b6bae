/*
 * A panel type that adds nothing to ZalleviaRibbonPanel; its empty constructor runs only the base
 * setup.
 */
using Qios.DevSuite.Components;
using Qios.DevSuite.Components.Ribbon;

namespace Zallevia.Scan.DeviceTool.Forms.RibbonControls
{
    class ZalleviaDeviceRibbonPanel : ZalleviaRibbonPanel
    {
        public ZalleviaDeviceRibbonPanel()
        {
        }
    }
}
