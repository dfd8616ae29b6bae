using System.Windows;
using System.Windows.Controls.Primitives;

namespace Zallevia.CustomControls
{
    /// <summary>
    /// Pop-over: a popup shown beside its target (left, right or centred as the owner places it) that
    /// closes when it loses the mouse capture outside (StaysOpen false) and lets its content fade in.
    /// </summary>
    public class PopOver : Popup
    {
        public PopOver()
        {
            AllowsTransparency = true;
            PopupAnimation = PopupAnimation.Fade;
            Placement = PlacementMode.Right;
        }
    }
}
