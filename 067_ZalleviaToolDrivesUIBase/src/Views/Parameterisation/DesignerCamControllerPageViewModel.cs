using System.Collections.Generic;
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation;

namespace Zallevia.Tool.Drives.UIBase.Views.Parameterisation
{
    /// <summary>
    /// Provides a customized cam controller page view model for display in DesignerShell
    /// </summary>
    public class DesignerCamControllerPageViewModel : CamControllerPageViewModel
    {
        /// <summary>
        /// Gets the categories for links to the parameters contained in the page.
        /// </summary>
        /// <value>
        /// The categories for links to the parameters contained in the page.
        /// </value>
        public override List<LinkCategory> LinkCategories
        {
            get
            {
                // The base list is extended in place rather than copied, so any duplicate-category
                // guard must live in the base getter.
                var linkCategories = base.LinkCategories;

                // This category is appended after the base categories on every read, and it is
                // built from the page's current parameter addresses each time.
                linkCategories.Add(new LinkCategory("PageCamPath", new List<Link>
                {
                    new Link("CurrentCamPosition",
                        CurrentCamPositionParameterAddress.Index,
                        CurrentCamPositionParameterAddress.Subindex),
                    new Link("ConfigCamModulo",
                        "Positioning drive.Cam controller.Configuration.Modulo value",
                        ModuloValueParameterAddress.Index,
                        ModuloValueParameterAddress.Subindex),
                    new Link("ConfigCamPositionSourceModulo",
                        "Positioning drive.Cam controller.Configuration.Position source (modulo)",
                        ConfigCamPositionSourceToolParameterAddress.Index,
                        ConfigCamPositionSourceToolParameterAddress.Subindex),
                    new Link("ConfiguredConnector",
                        "Positioning drive.Cam controller.Configuration.Configured connector",
                        ConfiguredConnectorDictionaryEntryInternalParameterAddress.Index,
                        ConfiguredConnectorDictionaryEntryInternalParameterAddress.Subindex)
                }));

                // Each get returns the base list with one more "PageCamPath" entry, so callers
                // that read the property twice see that category twice unless the base builds a
                // fresh list per call.
                return linkCategories;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DesignerCamControllerPageViewModel"/> class.
        /// </summary>
        public DesignerCamControllerPageViewModel()
        {
        }
    }
}
