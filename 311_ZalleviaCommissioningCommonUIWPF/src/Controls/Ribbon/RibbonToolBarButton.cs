using System.Windows.Controls.Ribbon;

namespace Zallevia.Commissioning.Common.UI.WPF.Controls.Ribbon
{
    // The attached image properties of RibbonToolBarButtonExtensions render into the large and small images of this ribbon
    // button.

    public class RibbonToolBarButton : RibbonButton
    {
    }
}
