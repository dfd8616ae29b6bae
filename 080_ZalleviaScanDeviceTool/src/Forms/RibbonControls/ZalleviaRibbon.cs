/*
 * Top-level ribbon that holds an editor service provider and, whenever one is assigned, pushes the
 * same provider down to every page among its child controls.
 */
using Zallevia.EditorSDK;
using Qios.DevSuite.Components;
using Qios.DevSuite.Components.Ribbon;


namespace Zallevia.Scan.DeviceTool.Forms.RibbonControls
{
    class ZalleviaRibbon : QRibbon, IEditorService
    {
        private IEditorServiceProvider serviceProvider;
        
        [System.ComponentModel.Browsable(false)]
        public IEditorServiceProvider ServiceProvider
        {
            get
            {
                return serviceProvider;
            }
            set
            {                
                // The field is stored before the loop, and pages receive the value even when it is
                // null.
                serviceProvider = value;

                // Every child control must be an ZalleviaRibbonPage, or the cast throws.
                foreach (ZalleviaRibbonPage page in this.Controls)
                {
                    page.ServiceProvider = serviceProvider;
                }
            }
        }
    }
}
