using System.Windows.Controls.Ribbon;

namespace Zallevia.Commissioning.Common.UI.WPF.Controls.Ribbon
{
    // Declared nowhere in the checkout; written from RibbonToolBarButtonExtensions, whose attached image properties render into the
    // large and small images of this ribbon button.

    public class RibbonToolBarButton : RibbonButton
    {
    }
}
